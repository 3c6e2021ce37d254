/*
 * Builds in code a list view cell that shows a movie's title, actors and description, styled by
 * keys looked up first in this view's resources and then in the application's. The labels stack
 * inside a border whose color binds to the genre, and that border sits inside an outer border that
 * binds visibility and carries the cell.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TimeSpanPickerControl.CustomizationExample
{
    public partial class CustomizationView : ContentView
    {
        /// <summary>
        /// Bindings resolve against the item the list view assigns to the cell, so that item must
        /// expose Title, Actors, Description, Genre.Color and IsVisible.
        /// </summary>
        private ListViewTemplateCell CreateMovieItemCell()
        {
            var cell = new ListViewTemplateCell();

            var separator = new RadBorder();
            separator.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
            separator.Style = this.FindStyle("DefaultMovieSeparatorStyle");
            // Because this outer border wraps everything, toggling IsVisible shows or hides the
            // whole item.
            separator.Margin = new Thickness(16, 10, 40, 0);

            var border = new RadBorder();
            border.Style = this.FindStyle("DefaultMovieBorder");
            border.SetBinding(RadBorder.BorderColorProperty, "Genre.Color");

            var content = new StackLayout();

            var titleLabel = new Label();
            titleLabel.SetBinding(Label.TextProperty, "Title");
            titleLabel.Style = this.FindStyle("DefaultMovieTitleStyle");
            content.Children.Add(titleLabel);

            var actorsLabel = new Label();
            actorsLabel.SetBinding(Label.TextProperty, "Actors");
            content.Children.Add(actorsLabel);

            var descriptionLabel = new Label();
            descriptionLabel.SetBinding(Label.TextProperty, "Description");
            descriptionLabel.Style = this.FindStyle("DefaultMovieDescriptionStyle");
            content.Children.Add(descriptionLabel);

            border.Content = content;
            separator.Content = border;
            cell.View = separator;

            return cell;
        }

        /// <summary>
        /// A key found locally wins over the application one; a key found in neither returns null,
        /// leaving the element unstyled, while a found non-Style value throws on the cast.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (this.Resources != null && this.Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return (Style)value;
            }

            return null;
        }
    }
}
