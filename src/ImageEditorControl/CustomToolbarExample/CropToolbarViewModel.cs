/*
 * Lists five crop choices and applies the one the user picks to the crop tool. Select marks only
 * the chosen item as selected and copies its geometry and aspect ratio onto SelectedTool, so
 * SelectedTool has to be assigned before any choice is made. Free starts selected, and it is the
 * only choice whose ratio is NaN.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Telerik.XamarinForms.ImageEditor;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace TORRIVEX.Examples.ImageEditorControl.CustomToolbarExample
{
    /// <summary>
    /// The crop choices of the custom toolbar. Choosing one gives its shape and width to height to
    /// the crop tool, which the toolbar hands over as SelectedTool.
    /// </summary>
    public class CropToolbarViewModel
    {
        public CropToolbarViewModel()
        {
            // One unit-square rectangle is shared by the four rectangular choices. The circle's
            // ellipse, centred at 0.5 with radius 0.5, fills the same square.
            var rectangle = new RectangleGeometry(new Rect(0, 0, 1, 1));
            this.Items = new List<CropItem>
            {
                new CropItem { Icon = "\u2B1A", Text = "Free", Geometry = rectangle, AspectRatio = double.NaN, IsSelected = true },
                new CropItem { Icon = "\u25A1", Text = "Square", Geometry = rectangle, AspectRatio = 1 },
                new CropItem { Icon = "\u25AD", Text = "4:3", Geometry = rectangle, AspectRatio = 4.0 / 3 },
                new CropItem { Icon = "\u25AD", Text = "16:9", Geometry = rectangle, AspectRatio = 16.0 / 9 },
                new CropItem { Icon = "\u25CB", Text = "Circle", Geometry = new EllipseGeometry(new Point(0.5, 0.5), 0.5, 0.5), AspectRatio = 1 },
            };
            this.SelectCommand = new Command<CropItem>(this.Select);
        }

        public List<CropItem> Items { get; }

        public CropTool SelectedTool { get; set; }

        public ICommand SelectCommand { get; }

        private void Select(CropItem choice)
        {
            foreach (var item in this.Items)
            {
                // Items are compared by reference, so a choice that did not come from Items would
                // leave every item unselected.
                item.IsSelected = item == choice;
            }

            this.SelectedTool.Geometry = choice.Geometry;
            this.SelectedTool.AspectRatio = choice.AspectRatio;
        }
    }
}
