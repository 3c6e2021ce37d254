/*
 * Backs the time span picker configuration page with four sample movies, a three-hour longest
 * duration for the picker, and the chosen MaximumDuration. Setting MaximumDuration walks every
 * movie and sets its IsVisible. The list therefore filters itself through each movie's own change
 * event, without building a new collection.
 */
using System;
using System.Collections.Generic;
using TORRIVEX.Examples.Common;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimeSpanPickerControl.ConfigurationExample
{
    public class ConfigurationViewModel : PickerConfigurationViewModel
    {
        private TimeSpan? maximumDuration;

        public ConfigurationViewModel()
        {
            // The two drama movies share this one Genre instance.
            var drama = new Genre { Name = "Drama", Color = Color.FromHex("#B73562") };
            var comedy = new Genre { Name = "Comedy", Color = Color.FromHex("#FFAC3E") };
            var action = new Genre { Name = "Action", Color = Color.FromHex("#007AFF") };
            this.Movies = new List<Movie>
            {
                new Movie { Title = "The Long Winter", Actors = "Ann Lee, Mark Dunn", Description = "A village waits out the cold.", Genre = drama, Duration = new TimeSpan(2, 35, 0) },
                new Movie { Title = "Office Hours", Actors = "Tom Berg", Description = "Nine to five goes wrong.", Genre = comedy, Duration = new TimeSpan(1, 28, 0) },
                new Movie { Title = "Night Run", Actors = "Sara Kim, Leo Hart", Description = "One night, one city, one chase.", Genre = action, Duration = new TimeSpan(1, 55, 0) },
                new Movie { Title = "Short Stories", Actors = "Various", Description = "Four short films.", Genre = drama, Duration = new TimeSpan(1, 10, 0) }
            };
            this.LongestDuration = new TimeSpan(3, 0, 0);
            this.IsLoopingPickerVisible = true;
        }

        public List<Movie> Movies { get; }

        public TimeSpan LongestDuration { get; }

        /// <summary>
        /// The chosen time span: only the movies no longer than it stay visible.
        /// </summary>
        public TimeSpan? MaximumDuration
        {
            get { return this.maximumDuration; }
            set
            {
                // The filter runs only when UpdateValue returns true; otherwise every movie keeps
                // its current visibility.
                if (this.UpdateValue(ref this.maximumDuration, value))
                {
                    foreach (var movie in this.Movies)
                    {
                        // Null shows every movie. The bound is inclusive: 1:30 keeps the 1:28 and
                        // 1:10 movies, and 1:55 also keeps the 1:55 one.
                        movie.IsVisible = !value.HasValue || movie.Duration <= value.Value;
                    }
                }
            }
        }
    }
}
