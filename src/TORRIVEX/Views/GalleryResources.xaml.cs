/*
 * Code-behind for a XAML-defined Xamarin.Forms resource dictionary.
 */
using Xamarin.Forms;

namespace TORRIVEX.Views
{
    public partial class GalleryResources : ResourceDictionary
    {
        public GalleryResources()
        {
            // Fills this dictionary with the entries declared in its XAML.
            InitializeComponent();
        }
    }
}
