/*
 * A plain genre record: a name and its colour.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.AutoCompleteViewControl.RemoteSearchExample
{
    public class Genre
    {
        public string Name { get; set; }

        public Color Color { get; set; }
    }
}
