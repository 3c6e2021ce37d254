/*
 * Builds, in code, the item template for the search results list. Each result becomes a two-row
 * grid with a theme-aware background, a header label bound to ControlDisplayName and a description
 * label whose formatted text comes from a converter. The constructor loads the XAML first and only
 * then installs the template.
 */
using FFImageLoading;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchView : ContentPage
    {
        void LoadDataTemplate()
        {
            // The factory runs for each cell the list creates, so every row gets its own grid and
            // labels, and resource keys are looked up at that time.
            resultsListView.ItemTemplate = new DataTemplate(() =>
            {
                Grid layoutGrid = new Grid();

                // The background switches between the two resource colors when the app theme
                // changes between light and dark.
                layoutGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                    (Color)Application.Current.Resources["DarkBackgroundColorLight"],
                    (Color)Application.Current.Resources["DarkBackgroundColorDark"]);

                // Both rows size to their content, with the header in row 0 and the description in
                // row 1.
                layoutGrid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
                });

                layoutGrid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
                });

                Label headerLabel = new Label()
                {
                    FontSize = 15,
                    Style = (Style)Application.Current.Resources["BodyLabelStyle"]
                };

                headerLabel.SetBinding(Label.TextProperty, new Binding("ControlDisplayName"));
                headerLabel.SetValue(Label.FontFamilyProperty, Application.Current.Resources["MediumFont"]);
                headerLabel.AutomationId = "ControlDesriptionNameLabel";

                // No Grid.Row is set, so the header takes the default row 0.
                layoutGrid.Children.Add(headerLabel);

                Label descrLabel = new Label()
                {
                    Margin = new Thickness(0, 0, 0, 12),
                    Style = (Style)Application.Current.Resources["BodyLabelStyle"]
                };

                // If the converter resource is not an IValueConverter, the as cast yields null and
                // the binding runs without a converter.
                descrLabel.SetBinding(Label.FormattedTextProperty, new Binding("HighlightedTextInfo", converter: (Application.Current.Resources["hightllightedTextConverter"] as IValueConverter), converterParameter: Application.Current.Resources["hightlitedTextConverterParameter"]));
                descrLabel.SetValue(Grid.RowProperty, 1);
                descrLabel.AutomationId = "ControlDesriptionLabel";

                layoutGrid.Children.Add(descrLabel);

                var cell = new ListViewTemplateCell();
                cell.View = layoutGrid;

                return cell;
            }
        );
        }


        public SearchView()
        { 
            InitializeComponent();

            // This must follow InitializeComponent, which assigns resultsListView from the XAML.
            LoadDataTemplate();

        }


    }
}
