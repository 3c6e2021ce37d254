/*
 * Data for the movie list. Genre is a plain name and colour, while Movie raises PropertyChanged
 * only for IsVisible, the one property the filter changes after the list is built.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimeSpanPickerControl.ConfigurationExample
{
    public class Genre
    {
        public string Name { get; set; }

        public Color Color { get; set; }
    }

    /// <summary>
    /// A movie of the list; IsVisible says whether it fits the chosen time span.
    /// </summary>
    public class Movie : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts true so every movie shows before any duration is chosen; the setter raises
        /// nothing when the value is unchanged.
        /// </summary>
        private bool isVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title { get; set; }

        public string Actors { get; set; }

        public string Description { get; set; }

        public Genre Genre { get; set; }

        public TimeSpan Duration { get; set; }

        public bool IsVisible
        {
            get { return this.isVisible; }
            set
            {
                if (this.isVisible != value)
                {
                    this.isVisible = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.IsVisible)));
                }
            }
        }
    }
}
