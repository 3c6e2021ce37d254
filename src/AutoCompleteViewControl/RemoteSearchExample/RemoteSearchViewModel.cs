/*
 * Builds a fixed list of six movies, two in each of three genres, and keeps the movie chosen from
 * the suggestions. SelectedMovie is the only state that changes after construction, and it is set
 * through UpdateValue.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.AutoCompleteViewControl.RemoteSearchExample
{
    /// <summary>
    /// The movies the search box looks through by title, and the movie chosen from its
    /// suggestions, whose details DetailsView shows.
    /// </summary>
    public class RemoteSearchViewModel : ViewModelBase
    {
        /// <summary>
        /// Stays null until a suggestion is chosen, so the details have nothing to show before
        /// then.
        /// </summary>
        private Movie selectedMovie;

        public RemoteSearchViewModel()
        {
            // Each Genre object is shared by two movies, so changing one genre's Name or Color
            // affects both of them.
            var drama = new Genre { Name = "Drama", Color = Color.FromHex("#F2994A") };
            var comedy = new Genre { Name = "Comedy", Color = Color.FromHex("#6FCF97") };
            var scienceFiction = new Genre { Name = "Science Fiction", Color = Color.FromHex("#2F80ED") };
            this.Movies = new List<Movie>
            {
                new Movie { Title = "The Silent Harbour", Actors = "Mara Ellis, Tom Reyes", Description = "A lighthouse keeper finds a message that changes a fishing town.", Genre = drama },
                new Movie { Title = "Summer of Small Things", Actors = "June Park, Ola Berg", Description = "Two neighbours start a garden and end up starting over.", Genre = drama },
                new Movie { Title = "Double Booked", Actors = "Rick Stone, Ana Lima", Description = "Two weddings, one venue, and nobody willing to move the date.", Genre = comedy },
                new Movie { Title = "The Office Plant", Actors = "Sam Hale, Ivy Chen", Description = "A fern becomes the most popular member of a failing start-up.", Genre = comedy },
                new Movie { Title = "Orbit of Glass", Actors = "Lena Novak, Idris Vale", Description = "The crew of a mining station hears a signal from inside the asteroid.", Genre = scienceFiction },
                new Movie { Title = "Second Sun", Actors = "Noah Grant, Kei Mori", Description = "When a second sun rises, one astronomer knows how long it will stay.", Genre = scienceFiction },
            };
        }

        public List<Movie> Movies { get; }

        /// <summary>
        /// Can go back to null, and whatever binds to it has to handle that.
        /// </summary>
        public Movie SelectedMovie
        {
            get { return this.selectedMovie; }
            set { this.UpdateValue(ref this.selectedMovie, value); }
        }
    }
}
