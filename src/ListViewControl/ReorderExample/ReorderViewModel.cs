/*
 * Holds five to-do items for a list and two actions that take the item as the command parameter.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListViewControl.ReorderExample
{
    public class ReorderViewModel : ViewModelBase
    {
        public ReorderViewModel()
        {
            this.Items = new ObservableCollection<TodoItem>
            {
                new TodoItem { Header = "Buy groceries" },
                new TodoItem { Header = "Call the plumber" },
                new TodoItem { Header = "Pay the rent" },
                new TodoItem { Header = "Book flights" },
                new TodoItem { Header = "Water the plants" },
            };
            // Done only ever sets IsDone to true; nothing here clears it again.
            this.DoneCommand = new Command<TodoItem>(item => item.IsDone = true);
            // Removing an item that is no longer in Items returns false and changes nothing.
            this.DeleteCommand = new Command<TodoItem>(item => this.Items.Remove(item));
        }

        public ObservableCollection<TodoItem> Items { get; }

        public ICommand DoneCommand { get; }

        public ICommand DeleteCommand { get; }
    }
}
