using Xamarin.Forms;

namespace TORRIVEX.Views
{
    /// <summary>
    /// The examples of one control.
    /// </summary>
    public partial class ExamplesView : ContentPage
    {
        public ExamplesView()
        {
            InitializeComponent();
        }
    }
}
