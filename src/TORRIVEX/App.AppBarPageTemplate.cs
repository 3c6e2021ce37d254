/*
 * Builds a control template that stacks an app bar in an auto-sized top row over the templated
 * page's own content in the star row below. The bar's title and both button commands bind through
 * the templated page's BindingContext, while the button glyphs come from application resources.
 */
using TORRIVEX.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        private ControlTemplate CreateAppBarPageTemplate()
        {
            // The lambda builds a new grid each time the template is applied, so pages never share
            // one bar.
            return new ControlTemplate(() =>
            {
                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                var appBar = new AppBar();
                appBar.SetBinding(AppBar.TitleProperty, new TemplateBinding("BindingContext.Title"));
                appBar.SetValue(AppBar.TitleHorizontalOptionsProperty, LayoutOptions.Start);
                appBar.LeftButtonText = this.GetStringResource("BackButtonIcon");
                appBar.RightButtonText = this.GetStringResource("CrossIcon");
                appBar.SetBinding(AppBar.LeftButtonCommandProperty, new TemplateBinding("BindingContext.AppBarLeftButtonCommand"));
                appBar.SetBinding(AppBar.RightButtonCommandProperty, new TemplateBinding("BindingContext.AppBarRightButtonCommand"));
                grid.Children.Add(appBar);

                var contentPresenter = new ContentPresenter();
                // Row 1 is the star row, so the content fills whatever height the bar leaves.
                Grid.SetRow(contentPresenter, 1);
                grid.Children.Add(contentPresenter);

                return grid;
            });
        }

        private string GetStringResource(string key)
        {
            object value;
            // Gives null when the key is absent or its value is not a string.
            return this.Resources.TryGetValue(key, out value) ? value as string : null;
        }
    }
}
