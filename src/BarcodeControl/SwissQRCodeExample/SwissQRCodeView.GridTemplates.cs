/*
 * Builds the DataTemplates for grid header and content cells, each producing a Label whose Style
 * is looked up by key every time the template creates a cell. Content templates bind the label
 * text to a property path and can fix a height, while header templates may add a
 * platform-dependent alignment. The style search runs through this view's own resources, then its
 * ancestors, then the application's resources, so ancestor styles are found only once the view has
 * a Parent.
 */
using Telerik.XamarinForms.Barcode;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BarcodeControl.SwissQRCodeExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SwissQRCodeView : ContentView
    {
        private DataTemplate CreateHeaderLabelTemplate()
        {
            // FindStyle runs inside the factory, so the key is resolved again for each label
            // created, not once when the template is built.
            return new DataTemplate(() => new Label
            {
                Style = this.FindStyle("gridLabelStyle")
            });
        }

        private DataTemplate CreateAlignedHeaderLabelTemplate()
        {
            return new DataTemplate(() => new Label
            {
                Style = this.FindStyle("gridLabelStyle"),
                HorizontalTextAlignment = GetHeaderTextAlignment()
            });
        }

        private DataTemplate CreateNoCellTemplate()
        {
            return this.CreateContentLabelTemplate("No", null);
        }

        private DataTemplate CreateNameCellTemplate()
        {
            // Name cells get a fixed HeightRequest of 30, while the other cell templates pass null
            // and keep the default height.
            return this.CreateContentLabelTemplate("Name", 30d);
        }

        private DataTemplate CreateQuantityTypeCellTemplate()
        {
            return this.CreateContentLabelTemplate("QuantityType", null);
        }

        private DataTemplate CreateQuantityCellTemplate()
        {
            return this.CreateContentLabelTemplate("Quantity", null);
        }

        private DataTemplate CreateContentLabelTemplate(string path, double? heightRequest)
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding(path));
                label.Style = this.FindStyle(GridContentLabelStyleKey);
                // A null height leaves HeightRequest unset instead of forcing a value.
                if (heightRequest.HasValue)
                {
                    label.HeightRequest = heightRequest.Value;
                }

                return label;
            });
        }

        /// <summary>
        /// Android and iOS center header text and UWP uses End; any other platform gets
        /// default(TextAlignment), which is Start.
        /// </summary>
        private static TextAlignment GetHeaderTextAlignment()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                case Device.iOS:
                    return TextAlignment.Center;
                case Device.UWP:
                    return TextAlignment.End;
                default:
                    return default(TextAlignment);
            }
        }

        private Style FindStyle(string key)
        {
            object value;
            // A matching key stops the search even when its value is not a Style, and the result
            // is then null.
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            Element parent = this.Parent;
            while (parent != null)
            {
                // Ancestors that are not VisualElements are skipped, but the walk still continues
                // through their Parent.
                var visualParent = parent as VisualElement;
                if (visualParent != null && visualParent.Resources != null && visualParent.Resources.TryGetValue(key, out value))
                {
                    return value as Style;
                }

                parent = parent.Parent;
            }

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            // The key was found nowhere, so the label keeps its default styling.
            return null;
        }
    }
}
