/*
 * Holds the five text fields of a sign-up form and a command that checks them. Each property
 * stores its value through UpdateValue. RegisterCommand reads all five fields only when it runs,
 * so nothing is checked while the user types. If any field is missing, the command shows a prompt
 * and stops; otherwise it shows a welcome message built from four of the fields.
 */
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.EntryControl.FirstLookExample
{
    /// <summary>
    /// A new account's details. Register creates the account from them and says so, or asks for
    /// what is missing.
    /// </summary>
    public class FirstLookViewModel : ViewModelBase
    {
        private string firstName;
        private string username;
        private string emailAddress;
        private string phone;
        private string password;

        public FirstLookViewModel()
        {
            this.RegisterCommand = new Command(async () =>
            {
                // Password is checked here but left out of the welcome message below.
                var details = new[] { this.FirstName, this.Username, this.EmailAddress, this.Phone, this.Password };
                // A field the user never touched is still null, and IsNullOrWhiteSpace counts it
                // as missing, just as it does empty or blank text.
                if (details.Any(string.IsNullOrWhiteSpace))
                {
                    await Application.Current.MainPage.DisplayAlert("Register", "Please fill in every field.", "OK");
                    return;
                }

                await Application.Current.MainPage.DisplayAlert("Register", $"Welcome, {this.FirstName}! The account {this.Username} ({this.EmailAddress}, {this.Phone}) is created.", "OK");
            });
        }

        public string FirstName
        {
            get { return this.firstName; }
            set { this.UpdateValue(ref this.firstName, value); }
        }

        public string Username
        {
            get { return this.username; }
            set { this.UpdateValue(ref this.username, value); }
        }

        public string EmailAddress
        {
            get { return this.emailAddress; }
            set { this.UpdateValue(ref this.emailAddress, value); }
        }

        public string Phone
        {
            get { return this.phone; }
            set { this.UpdateValue(ref this.phone, value); }
        }

        public string Password
        {
            get { return this.password; }
            set { this.UpdateValue(ref this.password, value); }
        }

        public ICommand RegisterCommand { get; }
    }
}
