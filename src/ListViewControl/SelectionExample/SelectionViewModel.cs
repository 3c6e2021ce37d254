/*
 * Drives a notes list and a details page that shares this view model. Choosing a note sets
 * SelectedItem, which pushes DetailsView. The details commands then act on SelectedItem, and each
 * way out of the page sets it back to null. The per-note commands act on whichever note is passed
 * in.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX.Examples.ListViewControl.SelectionExample
{
    public class SelectionViewModel : ViewModelBase
    {
        private Note selectedItem;

        public SelectionViewModel()
        {
            this.Items = new ObservableCollection<Note>
            {
                new Note { Title = "Shopping", Content = "Milk, eggs, bread and coffee beans.", IsFavorite = true },
                new Note { Title = "Meeting", Content = "Project review on Monday at 10:00 in room 4." },
                new Note { Title = "Ideas", Content = "A weekend trip to the mountains in spring." },
                new Note { Title = "Books", Content = "Finish the novel and return the library books." },
            };
            // These two commands take the note as the command parameter, so they work without
            // opening the details page.
            this.FavoriteItemCommand = new Command<Note>(note => note.IsFavorite = !note.IsFavorite);
            this.DeleteItemCommand = new Command<Note>(note => this.Items.Remove(note));
            // This reads SelectedItem, so it relies on the details page being open with a note
            // picked.
            this.FavoriteCommand = new Command(() => this.SelectedItem.IsFavorite = !this.SelectedItem.IsFavorite);
            this.DeleteCommand = new Command(async () =>
            {
                // The note is removed while SelectedItem still refers to it; GoBack clears the
                // selection afterwards.
                this.Items.Remove(this.SelectedItem);
                await this.GoBack();
            });
            this.BackCommand = new Command(async () => await this.GoBack());
        }

        public ObservableCollection<Note> Items { get; }

        /// <summary>
        /// The note picked in the list; picking one opens its details.
        /// </summary>
        public Note SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                // Setting null, or setting the same note again, opens nothing.
                if (this.UpdateValue(ref this.selectedItem, value) && value != null)
                {
                    var details = new DetailsView { BindingContext = this };
                    // However the details go (their buttons or the phone's back), no note stays
                    // picked, so picking the same note opens it again.
                    details.Disappearing += (sender, e) => this.SelectedItem = null;
                    // A property setter cannot await, so the navigation is started without waiting
                    // for it.
                    Navigation.NavigateToAsync(details);
                }
            }
        }

        public ICommand FavoriteItemCommand { get; }

        public ICommand DeleteItemCommand { get; }

        public ICommand FavoriteCommand { get; }

        public ICommand DeleteCommand { get; }

        public ICommand BackCommand { get; }

        /// <summary>
        /// Returns to the list, with no note picked.
        /// </summary>
        private async Task GoBack()
        {
            await Navigation.NavigateBackAsync();
            // The selection is cleared after the page is gone. The Disappearing handler may
            // already have cleared it, and setting null again opens nothing.
            this.SelectedItem = null;
        }
    }
}
