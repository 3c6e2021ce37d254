/*
 * A plain movie record: title, actors, description and genre for the details.
 */
namespace TORRIVEX.Examples.AutoCompleteViewControl.RemoteSearchExample
{
    public class Movie
    {
        public string Title { get; set; }

        public string Actors { get; set; }

        public string Description { get; set; }

        public Genre Genre { get; set; }
    }
}
