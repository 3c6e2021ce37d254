/*
 * Lets the user pick a music genre and play it, moving one of its songs to the top of a recently
 * played list. Songs holds two fixed song instances per genre. PlayGenreCommand is enabled only
 * while a genre is picked, and GenreKind's setter refreshes that state. Because every listed song
 * is one of those shared instances, the list never holds a song twice and holds at most ten.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListPickerControl.FirstLookExample
{
    public enum Genre
    {
        Pop,
        Rock,
        Jazz,
        Classical,
        Electronic
    }

    public class FirstLookViewModel : ViewModelBase
    {
        private static readonly Dictionary<Genre, PlayedSong[]> Songs = new Dictionary<Genre, PlayedSong[]>
        {
            [Genre.Pop] = new[] { new PlayedSong("Mina Vale", "Paper Hearts", "#F85446"), new PlayedSong("The Daylights", "Summer Again", "#F85446") },
            [Genre.Rock] = new[] { new PlayedSong("Iron Orchard", "Thunder Road Home", "#0E88F2"), new PlayedSong("Static Kings", "Loud Quiet Loud", "#0E88F2") },
            [Genre.Jazz] = new[] { new PlayedSong("Lou Barnes Trio", "Blue at Midnight", "#FFAC3E"), new PlayedSong("Ada Rey", "Slow Rain", "#FFAC3E") },
            [Genre.Classical] = new[] { new PlayedSong("City Chamber Orchestra", "Spring Sonata", "#8660C5"), new PlayedSong("Elena Moss", "Nocturne in C", "#8660C5") },
            [Genre.Electronic] = new[] { new PlayedSong("Pulse Field", "Neon Tide", "#3CB735"), new PlayedSong("KVR", "Signal Lost", "#3CB735") }
        };

        private Genre? genreKind;

        public FirstLookViewModel()
        {
            // Genres follow the enum's declaration order, with Pop first.
            this.Genres = Enum.GetValues(typeof(Genre)).Cast<Genre>().ToList();
            // The list starts with Slow Rain above Paper Hearts. Both are taken from the same
            // arrays that PlayGenre searches, so Contains finds them.
            this.RecentlyPlayed = new ObservableCollection<PlayedSong> { Songs[Genre.Jazz][1], Songs[Genre.Pop][0] };
            this.PlayGenreCommand = new Command(this.PlayGenre, () => this.GenreKind.HasValue);
        }

        public List<Genre> Genres { get; }

        public Genre? GenreKind
        {
            get { return this.genreKind; }
            set
            {
                // ChangeCanExecute is raised only when UpdateValue returns true, so the play
                // button enables or disables itself when a genre is picked or cleared.
                if (this.UpdateValue(ref this.genreKind, value))
                {
                    ((Command)this.PlayGenreCommand).ChangeCanExecute();
                }
            }
        }

        public ObservableCollection<PlayedSong> RecentlyPlayed { get; }

        public ICommand PlayGenreCommand { get; }

        // Plays the genre's next song: it goes to the top of Recently Played.
        private void PlayGenre()
        {
            var songs = Songs[this.GenreKind.Value];
            // Example: picking Jazz at the start chooses Blue at Midnight, because it is not yet
            // listed. Once both Jazz songs are listed, songs[0] is played again.
            var next = songs.FirstOrDefault(song => !this.RecentlyPlayed.Contains(song)) ?? songs[0];
            // Removing before inserting moves a listed song instead of duplicating it; Remove does
            // nothing when the song is absent.
            this.RecentlyPlayed.Remove(next);
            this.RecentlyPlayed.Insert(0, next);
        }
    }

    /// <summary>
    /// A song of the Recently Played list.
    /// </summary>
    public class PlayedSong
    {
        public PlayedSong(string artist, string song, string iconColor)
        {
            this.Artist = artist;
            this.Song = song;
            this.IconColor = Color.FromHex(iconColor);
        }

        public string Artist { get; }

        public string Song { get; }

        public Color IconColor { get; }
    }
}
