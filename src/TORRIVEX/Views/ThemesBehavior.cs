using Xamarin.Forms;

namespace TORRIVEX.Views
{
    /// <summary>
    /// Marks the controls that follow the theme the user picks: StyleClass="TelerikTheme".
    /// </summary>
    public static class ThemesBehavior
    {
        public static readonly BindableProperty StyleClassProperty =
            BindableProperty.CreateAttached("StyleClass", typeof(string), typeof(ThemesBehavior), null);

        public static string GetStyleClass(BindableObject view)
        {
            return (string)view.GetValue(StyleClassProperty);
        }

        public static void SetStyleClass(BindableObject view, string value)
        {
            view.SetValue(StyleClassProperty, value);
        }
    }
}
