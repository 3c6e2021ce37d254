// Stand-in for the controls' library (which cannot be had): a layout that docks each child to a
// side of the space left by the children before it; the last child fills the rest. It draws
// nothing and measures nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public enum Dock
    {
        Left,
        Top,
        Right,
        Bottom
    }

    public class RadDockLayout : Layout<View>
    {
        public static readonly BindableProperty DockProperty =
            BindableProperty.CreateAttached("Dock", typeof(Dock), typeof(RadDockLayout), Dock.Left);

        public static Dock GetDock(BindableObject view)
        {
            return (Dock)view.GetValue(DockProperty);
        }

        public static void SetDock(BindableObject view, Dock value)
        {
            view.SetValue(DockProperty, value);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }
    }
}
