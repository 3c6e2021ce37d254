/*
 * Shows today's cinema program and finds the screenings that start after a chosen time. The five
 * screenings sit in a fixed private list. FindMoviesCommand filters that list by SelectedTime, and
 * ShowMovies publishes the result as a new Movies collection with a matching SearchLabelText. The
 * constructor calls ShowMovies with the whole program, so the page opens with every screening
 * listed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimeSpanPickerControl.CustomizationExample
{
    public class CustomizationViewModel : ViewModelBase
    {
        private readonly List<Movie> program;
        private TimeSpan? selectedTime;
        private string searchLabelText;
        private ObservableCollection<Movie> movies;

        public CustomizationViewModel()
        {
            this.program = new List<Movie>
            {
                new Movie { Title = "Morning Tales", Description = "10:30, Hall 1, 95 min", StartTime = new TimeSpan(10, 30, 0) },
                new Movie { Title = "The Last Harbour", Description = "13:15, Hall 2, 120 min", StartTime = new TimeSpan(13, 15, 0) },
                new Movie { Title = "City Lights Again", Description = "16:00, Hall 1, 105 min", StartTime = new TimeSpan(16, 0, 0) },
                new Movie { Title = "Night Run", Description = "19:45, Hall 3, 115 min", StartTime = new TimeSpan(19, 45, 0) },
                new Movie { Title = "Midnight Garden", Description = "22:30, Hall 2, 100 min", StartTime = new TimeSpan(22, 30, 0) }
            };
            // Formatted with the current culture's month names.
            this.TodayCinemaProgram = DateTime.Today.ToString("d MMMM");
            this.MaximumTime = new TimeSpan(23, 45, 0);
            this.FindMoviesCommand = new Command(this.FindMovies);
            this.ShowMovies(this.program, "All movies today:");
        }

        public string TodayCinemaProgram { get; }

        public TimeSpan MaximumTime { get; }

        public TimeSpan? SelectedTime
        {
            get { return this.selectedTime; }
            set { this.UpdateValue(ref this.selectedTime, value); }
        }

        public string SearchLabelText
        {
            get { return this.searchLabelText; }
            private set { this.UpdateValue(ref this.searchLabelText, value); }
        }

        public ObservableCollection<Movie> Movies
        {
            get { return this.movies; }
            private set { this.UpdateValue(ref this.movies, value); }
        }

        public ICommand FindMoviesCommand { get; }

        private void FindMovies()
        {
            // No chosen time counts as midnight, and every screening starts later than that, so
            // all five are found.
            var after = this.SelectedTime ?? TimeSpan.Zero;
            // The comparison is strictly later: choosing 16:00 leaves only the 19:45 and 22:30
            // screenings, and choosing 22:30 finds none, giving "No movies playing after 22:30."
            var found = this.program.Where(movie => movie.StartTime > after).ToList();
            this.ShowMovies(found, found.Count == 0
                ? string.Format("No movies playing after {0:hh\\:mm}.", after)
                : string.Format("Movies playing after {0:hh\\:mm}:", after));
        }

        private void ShowMovies(List<Movie> found, string label)
        {
            // Movie raises no change events, so each flag is set before the new collection is
            // built; only the final item ends up true.
            for (int i = 0; i < found.Count; i++)
            {
                found[i].IsLastItem = i == found.Count - 1;
            }

            this.Movies = new ObservableCollection<Movie>(found);
            this.SearchLabelText = label;
        }
    }
}
