/*
 * Builds, once, a fixed list of ten contacts that the recipient fields take their suggestions
 * from. Each contact carries a name, an email address and a colour parsed from a hex string.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.AutoCompleteViewControl.FirstLookExample
{
    /// <summary>
    /// The contacts the recipient fields suggest.
    /// </summary>
    public class FirstLookViewModel : ViewModelBase
    {
        public FirstLookViewModel()
        {
            // Color.FromHex reads each "#RRGGBB" string as red, green and blue with full opacity.
            this.Source = new List<Contact>
            {
                new Contact { Name = "Adam Smith", Email = "adam.smith@example.com", Color = Color.FromHex("#F2C94C") },
                new Contact { Name = "Alice Johnson", Email = "alice.johnson@example.com", Color = Color.FromHex("#56CCF2") },
                new Contact { Name = "Andrew Brown", Email = "andrew.brown@example.com", Color = Color.FromHex("#6FCF97") },
                new Contact { Name = "Bella Martin", Email = "bella.martin@example.com", Color = Color.FromHex("#EB5757") },
                new Contact { Name = "Chris Wilson", Email = "chris.wilson@example.com", Color = Color.FromHex("#BB6BD9") },
                new Contact { Name = "Diana Moore", Email = "diana.moore@example.com", Color = Color.FromHex("#F2994A") },
                new Contact { Name = "Edward Taylor", Email = "edward.taylor@example.com", Color = Color.FromHex("#2F80ED") },
                new Contact { Name = "Fiona Clark", Email = "fiona.clark@example.com", Color = Color.FromHex("#27AE60") },
                new Contact { Name = "George Lewis", Email = "george.lewis@example.com", Color = Color.FromHex("#9B51E0") },
                new Contact { Name = "Hannah Walker", Email = "hannah.walker@example.com", Color = Color.FromHex("#219653") },
            };
        }

        /// <summary>
        /// Get-only and a plain List, so the reference never changes and changes to its contents
        /// send no notices.
        /// </summary>
        public List<Contact> Source { get; }
    }
}
