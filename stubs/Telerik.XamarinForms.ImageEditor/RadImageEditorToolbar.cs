// Stand-in for the controls' library (which cannot be had): the toolbar of an image editor. It
// holds its items, or makes the usual ones (undo, redo, rotate, crop) when it is to generate
// them; it draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.ImageEditor
{
    public class RadImageEditorToolbar : Layout<View>
    {
        public static readonly BindableProperty ImageEditorProperty =
            BindableProperty.Create(nameof(ImageEditor), typeof(RadImageEditor), typeof(RadImageEditorToolbar));

        public static readonly BindableProperty AutoGenerateItemsProperty =
            BindableProperty.Create(nameof(AutoGenerateItems), typeof(bool), typeof(RadImageEditorToolbar), true);

        public static readonly BindableProperty IsMultiLineProperty =
            BindableProperty.Create(nameof(IsMultiLine), typeof(bool), typeof(RadImageEditorToolbar), false);

        public RadImageEditor ImageEditor
        {
            get { return (RadImageEditor)this.GetValue(ImageEditorProperty); }
            set { this.SetValue(ImageEditorProperty, value); }
        }

        public bool AutoGenerateItems
        {
            get { return (bool)this.GetValue(AutoGenerateItemsProperty); }
            set { this.SetValue(AutoGenerateItemsProperty, value); }
        }

        public bool IsMultiLine
        {
            get { return (bool)this.GetValue(IsMultiLineProperty); }
            set { this.SetValue(IsMultiLineProperty, value); }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (this.AutoGenerateItems && this.Children.Count == 0)
            {
                this.Children.Add(new UndoToolbarItem());
                this.Children.Add(new RedoToolbarItem());
                this.Children.Add(new RotateLeftToolbarItem());
                this.Children.Add(new CropToolbarItem());
            }
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }
    }
}
