/*
 * Two option types for the picker's popup, each holding a name and a selected flag. Their
 * appearance properties are computed from the flag on every read, so the IsSelected setters
 * announce those computed names rather than IsSelected itself. The view model flips the flags, and
 * the bound views restyle themselves. The setters raise their events even when the flag is
 * unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TemplatedPickerControl.FirstLookExample
{
    /// <summary>
    /// A size circle of the picker's popup; the chosen one is filled.
    /// </summary>
    public class SizeOption : INotifyPropertyChanged
    {
        private bool isSelected;

        public SizeOption(string name)
        {
            this.Name = name;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;
                this.OnPropertyChanged(nameof(this.TextColor));
                this.OnPropertyChanged(nameof(this.BackgroundColor));
            }
        }

        /// <summary>
        /// Both colours follow isSelected and change only together with it, through the setter
        /// above.
        /// </summary>
        public Color TextColor => this.isSelected ? Color.White : Color.Black;

        public Color BackgroundColor => this.isSelected ? Color.FromHex("#007AFF") : Color.FromHex("#F7F7F7");

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A colour swatch of the picker's popup; the chosen one gets a border.
    /// </summary>
    public class ColorOption : INotifyPropertyChanged
    {
        private bool isSelected;

        public ColorOption(string name, Color color)
        {
            this.Name = name;
            this.Color = color;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public Color Color { get; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;
                // BorderColor is the only property that depends on the flag, so it is the one name
                // raised.
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.BorderColor)));
            }
        }

        public Color BorderColor => this.isSelected ? Color.FromHex("#007AFF") : Color.Transparent;
    }
}
