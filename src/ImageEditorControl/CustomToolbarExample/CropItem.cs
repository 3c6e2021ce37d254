using Xamarin.Forms.Shapes;

namespace TORRIVEX.Examples.ImageEditorControl.CustomToolbarExample
{
    /// <summary>
    /// A crop choice: its icon and name, and the shape and width to height it crops to.
    /// </summary>
    public class CropItem : ViewModelBase
    {
        private bool isSelected;

        public string Icon { get; set; }

        public string Text { get; set; }

        public Geometry Geometry { get; set; }

        public double AspectRatio { get; set; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.UpdateValue(ref this.isSelected, value); }
        }
    }
}
