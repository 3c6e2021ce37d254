/*
 * Provides eight city names as plain strings for a list; the collection is filled once and not
 * changed here.
 */
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.ListViewControl.ThemingExample
{
    public class ThemingViewModel : ViewModelBase
    {
        public ThemingViewModel()
        {
            this.Items = new ObservableCollection<string>
            {
                "Amsterdam", "Berlin", "Copenhagen", "Dublin", "Edinburgh", "Florence", "Geneva", "Helsinki"
            };
        }

        public ObservableCollection<string> Items { get; }
    }
}
