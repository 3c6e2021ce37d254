using Xamarin.Forms;

namespace TORRIVEX.Resources
{
    /// <summary>
    /// The app's colours, each in its light and dark variant.
    /// </summary>
    public partial class Colors : ResourceDictionary
    {
        public Colors()
        {
            InitializeComponent();
        }
    }
}
