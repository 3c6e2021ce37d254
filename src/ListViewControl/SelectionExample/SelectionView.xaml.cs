/*
 * Builds a list view item template that shows each item as a bold, centered blue label inside a
 * transparent, centered grid wrapped in a template cell.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.ListViewControl.SelectionExample
{
    public partial class SelectionView : ContentView
    {
        private static DataTemplate CreateItemTemplate()
        {
            // The factory runs for each cell created, so no label or grid is shared between cells.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    TextColor = Color.FromHex("#0E88F2"),
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.Center
                };
                // An empty Binding targets the cell's BindingContext itself, so the label shows
                // the item's own text form.
                label.SetBinding(Label.TextProperty, new Binding());

                var grid = new Grid
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Transparent
                };
                grid.Children.Add(label);

                return new ListViewTemplateCell
                {
                    View = grid
                };
            });
        }
    }
}
