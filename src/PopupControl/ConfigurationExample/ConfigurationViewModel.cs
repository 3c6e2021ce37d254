/*
 * Holds the settings the example's popup is bound to, each as a property whose setter goes through
 * ViewModelBase's UpdateValue. The fields' starting values are what the popup first opens with:
 * not modal, a transparent outside colour, centred placement, a fade animation of duration 300
 * with linear easing, and both offsets at 0.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ConfigurationExample
{
    /// <summary>
    /// The settings the example's popup opens with: modal or not, the colour that dims the screen
    /// around it, its placement, its animation with the animation's duration and easing, and its
    /// offsets.
    /// </summary>
    public class ConfigurationViewModel : ViewModelBase
    {
        private bool isModal;
        /// <summary>
        /// Transparent is also the first entry in NameToColorConverter's list, so the starting
        /// colour converts to a name the picker can show.
        /// </summary>
        private Color outsideBackgroundColor = Color.Transparent;
        private PlacementMode placement = PlacementMode.Center;
        private PopupAnimationType animationType = PopupAnimationType.Fade;
        private double animationDuration = 300;
        private Easing animationEasing = Easing.Linear;
        private double horizontalOffset;
        private double verticalOffset;

        public bool IsModal
        {
            get { return this.isModal; }
            set { this.UpdateValue(ref this.isModal, value); }
        }

        public Color OutsideBackgroundColor
        {
            get { return this.outsideBackgroundColor; }
            set { this.UpdateValue(ref this.outsideBackgroundColor, value); }
        }

        public PlacementMode Placement
        {
            get { return this.placement; }
            set { this.UpdateValue(ref this.placement, value); }
        }

        public PopupAnimationType AnimationType
        {
            get { return this.animationType; }
            set { this.UpdateValue(ref this.animationType, value); }
        }

        public double AnimationDuration
        {
            get { return this.animationDuration; }
            set { this.UpdateValue(ref this.animationDuration, value); }
        }

        public Easing AnimationEasing
        {
            get { return this.animationEasing; }
            set { this.UpdateValue(ref this.animationEasing, value); }
        }

        public double HorizontalOffset
        {
            get { return this.horizontalOffset; }
            set { this.UpdateValue(ref this.horizontalOffset, value); }
        }

        public double VerticalOffset
        {
            get { return this.verticalOffset; }
            set { this.UpdateValue(ref this.verticalOffset, value); }
        }
    }
}
