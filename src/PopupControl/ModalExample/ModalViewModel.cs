using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ModalExample
{
    /// <summary>
    /// The contacts to invite: a tap chooses or drops a contact; Send Invites asks the view to show
    /// the modal popup with the first two chosen avatars and the count of the others, and the
    /// popup's button asks it to close.
    /// </summary>
    public class ModalViewModel : ViewModelBase
    {
        private string firstSelectedPersonImage;
        private string secondSelectedPersonImage;
        private bool isSecondSelectedPersonVisible;
        private bool isAdditionalSelectedPersonsCountVisible;
        private int additionalSelectedPersonsCount;

        public ModalViewModel()
        {
            this.Contacts = new ObservableCollection<Contact>
            {
                new Contact { Name = "Ava Johnson", Image = "Popup_Contact_1.png" },
                new Contact { Name = "Noah Williams", Image = "Popup_Contact_2.png" },
                new Contact { Name = "Mia Brown", Image = "Popup_Contact_3.png" },
                new Contact { Name = "Liam Garcia", Image = "Popup_Contact_4.png" },
                new Contact { Name = "Emma Davis", Image = "Popup_Contact_5.png" },
                new Contact { Name = "Lucas Miller", Image = "Popup_Contact_6.png" }
            };
            // A tap toggles the choice. A null contact would throw.
            this.ItemTapCommand = new Command<Contact>(contact => contact.IsSelected = !contact.IsSelected);
            this.SendInvitesCommand = new Command(this.SendInvites);
            // The message names must match the ones the view subscribes to.
            this.ClosePopupCommand = new Command(() => MessagingCenter.Send(this, "CloseModal"));
        }

        public ObservableCollection<Contact> Contacts { get; }

        public ICommand ItemTapCommand { get; }

        public ICommand SendInvitesCommand { get; }

        public ICommand ClosePopupCommand { get; }

        public string FirstSelectedPersonImage
        {
            get { return this.firstSelectedPersonImage; }
            set { this.UpdateValue(ref this.firstSelectedPersonImage, value); }
        }

        public string SecondSelectedPersonImage
        {
            get { return this.secondSelectedPersonImage; }
            set { this.UpdateValue(ref this.secondSelectedPersonImage, value); }
        }

        public bool IsSecondSelectedPersonVisible
        {
            get { return this.isSecondSelectedPersonVisible; }
            set { this.UpdateValue(ref this.isSecondSelectedPersonVisible, value); }
        }

        public bool IsAdditionalSelectedPersonsCountVisible
        {
            get { return this.isAdditionalSelectedPersonsCountVisible; }
            set { this.UpdateValue(ref this.isAdditionalSelectedPersonsCountVisible, value); }
        }

        public int AdditionalSelectedPersonsCount
        {
            get { return this.additionalSelectedPersonsCount; }
            set { this.UpdateValue(ref this.additionalSelectedPersonsCount, value); }
        }

        private void SendInvites()
        {
            // The chosen contacts come in list order, not in the order they were tapped.
            var selected = this.Contacts.Where(contact => contact.IsSelected).ToList();
            // With no one chosen, both images are null.
            this.FirstSelectedPersonImage = selected.FirstOrDefault()?.Image;
            this.SecondSelectedPersonImage = selected.Skip(1).FirstOrDefault()?.Image;
            this.IsSecondSelectedPersonVisible = selected.Count > 1;
            // The count can be negative, -2 with no one chosen, but it shows only when more than
            // two are chosen. With five chosen it reads 3.
            this.AdditionalSelectedPersonsCount = selected.Count - 2;
            this.IsAdditionalSelectedPersonsCountVisible = selected.Count > 2;
            // The message is sent only after every property is set, so the popup opens with them
            // filled in.
            MessagingCenter.Send(this, "ShowModal");
        }
    }
}
