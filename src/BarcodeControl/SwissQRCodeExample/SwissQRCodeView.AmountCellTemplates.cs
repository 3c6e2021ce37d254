/*
 * Builds the cell templates for the price and total grid columns. Each template creates a Label
 * bound to a numeric property, shows it with two decimals and applies the shared grid label style;
 * only the total column also sets its alignment per platform.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.BarcodeControl.SwissQRCodeExample
{
    public partial class SwissQRCodeView : ContentView
    {
        /// <summary>
        /// This is the resource key passed to FindStyle, so both columns share one label style.
        /// </summary>
        private const string GridContentLabelStyleKey = "gridContentLabelStyle";

        // The constructor and FindStyle, which this piece repeated, are built from
        // SwissQRCodeView.xaml.cs and SwissQRCodeView.GridTemplates.cs.

        private DataTemplate CreatePriceCellTemplate()
        {
            // The factory runs for each cell that is created, so every cell gets its own Label.
            return new DataTemplate(() =>
            {
                var label = new Label();
                // "0.00" always shows two decimals, so 3.5 displays as 3.50.
                label.SetBinding(Label.TextProperty, new Binding("Price", stringFormat: "{0:0.00}"));
                label.Style = this.FindStyle(GridContentLabelStyleKey);
                return label;
            });
        }

        private DataTemplate CreateTotalCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding("Total", stringFormat: "{0:0.00}"));
                label.Style = this.FindStyle(GridContentLabelStyleKey);

                // Other platforms get no explicit alignment, so the style's or the default
                // alignment applies.
                switch (Device.RuntimePlatform)
                {
                    case Device.Android:
                    case Device.iOS:
                        label.HorizontalTextAlignment = TextAlignment.Center;
                        break;
                    case Device.UWP:
                        label.HorizontalTextAlignment = TextAlignment.End;
                        break;
                }

                return label;
            });
        }
    }
}
