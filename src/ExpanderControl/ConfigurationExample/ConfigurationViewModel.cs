/*
 * Backs an expander with three bindable settings and two fixed texts. The expander starts
 * collapsed with animation on. Header and Content are expression-bodied read-only values, so they
 * never raise change notifications.
 */
namespace TORRIVEX.Examples.ExpanderControl.ConfigurationExample
{
    /// <summary>
    /// The expander's settings: whether it is expanded, and whether and how long it animates.
    /// </summary>
    public class ConfigurationViewModel : ViewModelBase
    {
        private bool isExpanded;
        private bool isAnimationEnabled = true;
        /// <summary>
        /// This is the starting animation length; the setter passes any int through unchanged.
        /// </summary>
        private int animationDuration = 300;

        public string Header => "Tap to expand or collapse";

        public string Content => "The content shows while the expander is expanded.";

        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set { this.UpdateValue(ref this.isExpanded, value); }
        }

        public bool IsAnimationEnabled
        {
            get { return this.isAnimationEnabled; }
            set { this.UpdateValue(ref this.isAnimationEnabled, value); }
        }

        public int AnimationDuration
        {
            get { return this.animationDuration; }
            set { this.UpdateValue(ref this.animationDuration, value); }
        }
    }
}
