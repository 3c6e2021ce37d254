// Stand-in for the controls' library (which cannot be had): the crop item of an image editor's
// toolbar. A tap opens its own items (cancel, apply, crop choices); apply crops the picture to its
// tool's shape. It draws nothing.
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Telerik.XamarinForms.ImageEditor
{
    /// <summary>
    /// A tap here only sets IsOpen to true. Close(true) records a named crop edit on the editor of
    /// the toolbar the item is in, and the editor applies that crop to pixels only when the picture
    /// is saved. Telerik's editor, by contrast, crops interactively on screen.
    /// </summary>
    [ContentProperty(nameof(Items))]
    public class CropToolbarItem : ImageEditorToolbarItem
    {
        public static readonly BindableProperty ToolProperty =
            BindableProperty.Create(nameof(Tool), typeof(CropTool), typeof(CropToolbarItem), null, BindingMode.OneWayToSource, defaultValueCreator: b => new CropTool());

        public static readonly BindableProperty AutoGenerateItemsProperty =
            BindableProperty.Create(nameof(AutoGenerateItems), typeof(bool), typeof(CropToolbarItem), true);

        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(CropToolbarItem), false);

        private readonly StackLayout tools = new StackLayout();

        public CropToolbarItem()
        {
            this.Text = "Crop";
            this.Items = new ObservableCollection<ImageEditorToolbarItem>();
            this.Items.CollectionChanged += (sender, e) =>
            {
                foreach (ImageEditorToolbarItem item in e.NewItems)
                {
                    this.tools.Children.Add(item);
                }
            };
            Telerik.XamarinForms.Common.StandInContent.Adopt(this, null, this.tools);
            this.Command = new Command(() => this.IsOpen = true);
        }

        public CropTool Tool
        {
            get { return (CropTool)this.GetValue(ToolProperty); }
            set { this.SetValue(ToolProperty, value); }
        }

        public bool AutoGenerateItems
        {
            get { return (bool)this.GetValue(AutoGenerateItemsProperty); }
            set { this.SetValue(AutoGenerateItemsProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)this.GetValue(IsOpenProperty); }
            set { this.SetValue(IsOpenProperty, value); }
        }

        public ObservableCollection<ImageEditorToolbarItem> Items { get; }

        /// <summary>
        /// The crop's own items, shown while it is open.
        /// </summary>
        public View ToolsView => this.tools;

        /// <summary>
        /// Closes the crop, first cropping the picture to the tool's shape when applied.
        /// </summary>
        public void Close(bool apply)
        {
            if (apply)
            {
                var shape = this.Tool.Geometry is EllipseGeometry ? "ellipse" : "rectangle";
                var ratio = double.IsNaN(this.Tool.AspectRatio) ? "free" : this.Tool.AspectRatio.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
                var aspectRatio = this.Tool.AspectRatio;
                var ellipse = shape == "ellipse";
                this.Editor?.Edit($"Crop to {shape}, ratio {ratio}", picture => RadImageEditor.Crop(picture, aspectRatio, ellipse));
            }

            this.IsOpen = false;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            Telerik.XamarinForms.Common.StandInContent.Inherit(this, this.tools);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (this.AutoGenerateItems && this.Items.Count == 0)
            {
                this.Items.Add(new CancelToolbarItem());
                this.Items.Add(new ApplyToolbarItem());
            }
        }
    }
}
