using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
    /// <summary>
    /// The commands of a row's context menu. Each receives the status text to show: it closes the
    /// menu and tells the user what was done.
    /// </summary>
    public class PopupViewModel
    {
        private readonly ItemViewModel item;

        public PopupViewModel(ItemViewModel item)
        {
            this.item = item;
            this.AddPeople = new Command<string>(this.ShowStatus);
            this.LinkShare = new Command<string>(this.ShowStatus);
            this.CopyLink = new Command<string>(this.ShowStatus);
            this.Rename = new Command<string>(this.ShowStatus);
            this.Remove = new Command<string>(this.ShowStatus);
        }

        public ICommand AddPeople { get; }

        public ICommand LinkShare { get; }

        public ICommand CopyLink { get; }

        public ICommand Rename { get; }

        public ICommand Remove { get; }

        private async void ShowStatus(string status)
        {
            this.item.IsPopupOpen = false;
            await Application.Current.MainPage.DisplayAlert(this.item.Name, status, "OK");
        }
    }
}
