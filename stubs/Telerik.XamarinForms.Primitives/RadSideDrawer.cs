// Stand-in for the controls' library (which cannot be had): a side drawer that holds its main
// content and its drawer content and whether the drawer is open. It draws nothing.
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum SideDrawerLocation
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public enum SideDrawerTransitionType
    {
        Push,
        Reveal,
        ReverseSlideOut,
        SlideAlong,
        SlideInOnTop,
        ScaleUp,
        FadeIn
    }

    [ContentProperty(nameof(MainContent))]
    public class RadSideDrawer : View
    {
        public static readonly BindableProperty MainContentProperty =
            BindableProperty.Create(nameof(MainContent), typeof(View), typeof(RadSideDrawer), propertyChanged: OnContentChanged);

        public static readonly BindableProperty DrawerContentProperty =
            BindableProperty.Create(nameof(DrawerContent), typeof(View), typeof(RadSideDrawer), propertyChanged: OnContentChanged);

        /// <summary>
        /// IsOpen, DrawerLength, DrawerLocation and DrawerTransitionType are only stored: nothing
        /// in this stub reads them, so opening the drawer shows, moves and animates nothing, unlike
        /// the library's drawer, which slides its drawer content in by these values.
        /// </summary>
        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadSideDrawer), false, BindingMode.TwoWay);

        public static readonly BindableProperty DrawerLengthProperty =
            BindableProperty.Create(nameof(DrawerLength), typeof(double), typeof(RadSideDrawer), 0d);

        public static readonly BindableProperty DrawerLocationProperty =
            BindableProperty.Create(nameof(DrawerLocation), typeof(SideDrawerLocation), typeof(RadSideDrawer), SideDrawerLocation.Left);

        public static readonly BindableProperty DrawerTransitionTypeProperty =
            BindableProperty.Create(nameof(DrawerTransitionType), typeof(SideDrawerTransitionType), typeof(RadSideDrawer), SideDrawerTransitionType.SlideInOnTop);

        public View MainContent
        {
            get { return (View)this.GetValue(MainContentProperty); }
            set { this.SetValue(MainContentProperty, value); }
        }

        public View DrawerContent
        {
            get { return (View)this.GetValue(DrawerContentProperty); }
            set { this.SetValue(DrawerContentProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)this.GetValue(IsOpenProperty); }
            set { this.SetValue(IsOpenProperty, value); }
        }

        public double DrawerLength
        {
            get { return (double)this.GetValue(DrawerLengthProperty); }
            set { this.SetValue(DrawerLengthProperty, value); }
        }

        public SideDrawerLocation DrawerLocation
        {
            get { return (SideDrawerLocation)this.GetValue(DrawerLocationProperty); }
            set { this.SetValue(DrawerLocationProperty, value); }
        }

        public SideDrawerTransitionType DrawerTransitionType
        {
            get { return (SideDrawerTransitionType)this.GetValue(DrawerTransitionTypeProperty); }
            set { this.SetValue(DrawerTransitionTypeProperty, value); }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.MainContent, this.DrawerContent);
        }

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StandInContent.Adopt((Element)bindable, oldValue, newValue);
        }
    }
}
