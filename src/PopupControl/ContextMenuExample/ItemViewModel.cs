using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
    /// <summary>
    /// What a folder and a file of the drive share: the name and icon a row shows, and the row's
    /// context menu: whether it is open, the command that opens it and the menu's own commands.
    /// </summary>
    public class ItemViewModel : ViewModelBase
    {
        private bool isPopupOpen;

        public ItemViewModel()
        {
            this.OpenContextMenuCommand = new Command(() => this.IsPopupOpen = true);
            this.PopupViewModel = new PopupViewModel(this);
        }

        public string Name { get; set; }

        public string Icon { get; set; }

        public bool IsPopupOpen
        {
            get { return this.isPopupOpen; }
            set { this.UpdateValue(ref this.isPopupOpen, value); }
        }

        public ICommand OpenContextMenuCommand { get; }

        public PopupViewModel PopupViewModel { get; }
    }
}
