/*
 * A plain contact record: the name, email and colour that a suggestion shows.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.AutoCompleteViewControl.FirstLookExample
{
    public class Contact
    {
        public string Name { get; set; }

        public string Email { get; set; }

        public Color Color { get; set; }
    }
}
