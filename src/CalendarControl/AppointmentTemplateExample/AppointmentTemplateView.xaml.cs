/*
 * Builds a content view that can also create a data template in code, one grid per item: a
 * fixed-width image column bound to Source and a text column stacking labels bound to Title and
 * Detail. The label styles are resolved by key, first up this view's parent chain and then in the
 * application resources.
 */
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppointmentTemplateView : ContentView
    {
        public AppointmentTemplateView()
        {
            this.InitializeComponent();
        }

        private DataTemplate CreateLeftAlignImageTemplate()
        {
            // The factory runs each time the template is instantiated, so every item gets its own
            // fresh grid and bindings.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // The first column is fixed at 60 units, and the second keeps the default star
                // width, so it takes the remaining space.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                var image = new Image
                {
                    Margin = new Thickness(10, 0, 10, 0)
                };
                image.SetBinding(Image.SourceProperty, "Source");
                // With no column set, the image stays in column 0.
                grid.Children.Add(image);

                var textLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 5, 0, 5)
                };
                Grid.SetColumn(textLayout, 1);

                var titleLabel = new Label
                {
                    Style = this.FindStyle("TitleLabel")
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                textLayout.Children.Add(titleLabel);

                var detailLabel = new Label
                {
                    Style = this.FindStyle("DetailLabel")
                };
                detailLabel.SetBinding(Label.TextProperty, "Detail");
                textLayout.Children.Add(detailLabel);

                grid.Children.Add(textLayout);

                return grid;
            });
        }

        private Style FindStyle(string key)
        {
            // The walk starts at this view, so the nearest ancestor's resource overrides farther
            // ones and the application-level one.
            Element element = this;
            while (element != null)
            {
                var visualElement = element as VisualElement;
                if (visualElement != null && visualElement.Resources != null &&
                    visualElement.Resources.TryGetValue(key, out object resource))
                {
                    // If the key matches a non-Style resource, the search stops here and returns
                    // null instead of looking further up.
                    return resource as Style;
                }

                element = element.Parent;
            }

            if (Application.Current != null && Application.Current.Resources != null &&
                Application.Current.Resources.TryGetValue(key, out object appResource))
            {
                return appResource as Style;
            }

            // A null Style leaves the label with its default appearance.
            return null;
        }
    }
}
