using System.Collections.Generic;
using Telerik.XamarinForms.Primitives.ProgressBar;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ProgressBarControl.ConfigurationExample
{
    /// <summary>
    /// The progress bar's settings: colours, easing, what its label shows and the label's colour.
    /// </summary>
    public class ConfigurationViewModel : ViewModelBase
    {
        private Color trackColor = Color.LightGray;
        private Color progressColor = Color.Green;
        private Easing animationEasing = Easing.Linear;
        private ValueDisplayMode valueDisplayMode = ValueDisplayMode.Percent;
        /// <summary>
        /// This colour is held as a name string, unlike the other colours here.
        /// </summary>
        private string textColor = "Black";

        /// <summary>
        /// The track and progress colours are both picked from this one list.
        /// </summary>
        public IList<Color> TrackProgressColors { get; } = new List<Color>
        {
            Color.LightGray, Color.Green, Color.Blue, Color.Orange, Color.Red, Color.Purple
        };

        public Color TrackColor
        {
            get { return this.trackColor; }
            set { this.UpdateValue(ref this.trackColor, value); }
        }

        public Color ProgressColor
        {
            get { return this.progressColor; }
            set { this.UpdateValue(ref this.progressColor, value); }
        }

        public Easing AnimationEasing
        {
            get { return this.animationEasing; }
            set { this.UpdateValue(ref this.animationEasing, value); }
        }

        public ValueDisplayMode ValueDisplayMode
        {
            get
            {
                return this.valueDisplayMode;
            }

            set
            {
                // IsVisible depends on this mode, so it is raised whenever UpdateValue reports a
                // change.
                if (this.UpdateValue(ref this.valueDisplayMode, value))
                {
                    this.OnPropertyChanged(nameof(this.IsVisible));
                }
            }
        }

        /// <summary>
        /// The custom text's entry shows only while the label shows the custom text.
        /// </summary>
        public bool IsVisible => this.valueDisplayMode == ValueDisplayMode.Text;

        public string TextColor
        {
            get { return this.textColor; }
            set { this.UpdateValue(ref this.textColor, value); }
        }
    }
}
