namespace TORRIVEX.Examples.ShadowControl.ConfigurationExample
{
    /// <summary>
    /// The shadow's settings that the form edits and the preview's shadow shows.
    /// </summary>
    public class ConfigurationViewModel : ViewModelBase
    {
        /// <summary>
        /// The defaults show a visible shadow at first: half opacity, dropped 5 units straight down
        /// and blurred by 10.
        /// </summary>
        private string color = "Black";
        private double shadowOpacity = 0.5;
        private double offsetX;
        private double offsetY = 5;
        private double blurRadius = 10;
        private double cornerRadius = 4;

        /// <summary>
        /// The shadow colour's name, as the combo box lists it.
        /// </summary>
        public string Color
        {
            get { return this.color; }
            set { this.UpdateValue(ref this.color, value); }
        }

        /// <summary>
        /// No range is enforced here, so the values come as the form's controls send them.
        /// </summary>
        public double ShadowOpacity
        {
            get { return this.shadowOpacity; }
            set { this.UpdateValue(ref this.shadowOpacity, value); }
        }

        public double OffsetX
        {
            get { return this.offsetX; }
            set { this.UpdateValue(ref this.offsetX, value); }
        }

        public double OffsetY
        {
            get { return this.offsetY; }
            set { this.UpdateValue(ref this.offsetY, value); }
        }

        public double BlurRadius
        {
            get { return this.blurRadius; }
            set { this.UpdateValue(ref this.blurRadius, value); }
        }

        public double CornerRadius
        {
            get { return this.cornerRadius; }
            set { this.UpdateValue(ref this.cornerRadius, value); }
        }
    }
}
