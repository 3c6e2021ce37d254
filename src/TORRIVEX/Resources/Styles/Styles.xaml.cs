using Xamarin.Forms;

namespace TORRIVEX.Resources.Styles
{
    /// <summary>
    /// The app's fonts, icons, converters and styles.
    /// </summary>
    public partial class Styles : ResourceDictionary
    {
        public Styles()
        {
            InitializeComponent();
        }
    }
}
