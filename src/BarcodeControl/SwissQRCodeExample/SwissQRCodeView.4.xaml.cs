using Xamarin.Forms;

namespace TORRIVEX.Examples.BarcodeControl.SwissQRCodeExample
{
    public partial class SwissQRCodeView : ContentView
    {
        private const string GridContentLabelStyleKey = "gridContentLabelStyle";

        public SwissQRCodeView()
        {
            InitializeComponent();
        }

        private DataTemplate CreatePriceCellTemplate()
        {
            // The factory runs per cell, so each cell gets its own label.
            return new DataTemplate(() =>
            {
                var label = new Label();
                // Always two decimals in the current culture, so 12.5 shows as 12.50.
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

                // Other platforms keep the label's default alignment.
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

        /// <summary>
        /// The view's own resources win over application resources with the same key. Null leaves
        /// the label unstyled, and a non-Style value under the key throws on the cast.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                return (Style)value;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return (Style)value;
            }

            return null;
        }
    }
}
