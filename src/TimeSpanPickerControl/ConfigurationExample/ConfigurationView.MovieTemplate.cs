/*
 * Builds a list-view cell in code: a separator border wraps a movie border whose colour is bound
 * to the item's genre, and inside it a stack of title, actors and description labels, each bound
 * to an item property. Styles are resolved by key, first from the parent elements' resources and
 * then from the application's, and an error is thrown if neither has the key.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TimeSpanPickerControl.ConfigurationExample {
    public partial class ConfigurationView : ContentView {
        private sealed partial class MovieTemplateLoader {
            /// <summary>
            /// Searched in array order by FindResource, so the first matching element wins; when
            /// null, only application resources are consulted.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Bindings use path strings against each item, so "Genre.Color" reads the Color of the
            /// item's Genre.
            /// </summary>
            internal object LoadDataTemplate() {
                var separatorBorder = new RadBorder();
                separatorBorder.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
                separatorBorder.Style = (Style)FindResource("DefaultMovieSeparatorStyle");
                // Thickness order is left, top, right, bottom: 16, 10, 40, 0.
                separatorBorder.Margin = new Thickness(16, 10, 40, 0);

                var movieBorder = new RadBorder();
                movieBorder.Style = (Style)FindResource("DefaultMovieBorder");
                movieBorder.SetBinding(RadBorder.BorderColorProperty, "Genre.Color");

                var content = new StackLayout();

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, "Title");
                titleLabel.Style = (Style)FindResource("DefaultMovieTitleStyle");
                content.Children.Add(titleLabel);

                var actorsLabel = new Label();
                actorsLabel.SetBinding(Label.TextProperty, "Actors");
                content.Children.Add(actorsLabel);

                var descriptionLabel = new Label();
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                descriptionLabel.Style = (Style)FindResource("DefaultMovieDescriptionStyle");
                content.Children.Add(descriptionLabel);

                movieBorder.Content = content;
                separatorBorder.Content = movieBorder;

                var cell = new ListViewTemplateCell();
                cell.View = separatorBorder;
                return cell;
            }

            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (var parent in parentValues) {
                        // Entries that are not VisualElements, or have no Resources, are skipped.
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value)) {
                            return value;
                        }
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue)) {
                    return appValue;
                }

                // Any missing style key makes LoadDataTemplate throw.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
