/*
 * A resource dictionary that fills itself from its paired XAML markup when constructed.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.DataGridControl.CRUDOperationsExample
{
    public partial class Resources : ResourceDictionary
    {
        public Resources()
        {
            this.InitializeComponent();
        }
    }
}
