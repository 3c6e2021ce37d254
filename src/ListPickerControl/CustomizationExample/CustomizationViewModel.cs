/*
 * Offers six sizes and five colours to two pickers and keeps the ones picked. Size and Color start
 * null, so nothing is picked until the user chooses.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListPickerControl.CustomizationExample
{
    public class CustomizationViewModel : ViewModelBase
    {
        private string size;
        private ColorItem color;

        public CustomizationViewModel()
        {
            this.Sizes = new List<string> { "XS", "S", "M", "L", "XL", "XXL" };
            // Inside this class, Color names the ColorItem property, so the Xamarin.Forms type has
            // to be written with its namespace to reach FromHex.
            this.Colors = new List<ColorItem>
            {
                new ColorItem { Name = "Blue", Color = Xamarin.Forms.Color.FromHex("#007AFF") },
                new ColorItem { Name = "Yellow", Color = Xamarin.Forms.Color.FromHex("#FFD000") },
                new ColorItem { Name = "Purple", Color = Xamarin.Forms.Color.FromHex("#8660C5") },
                new ColorItem { Name = "Orange", Color = Xamarin.Forms.Color.FromHex("#FFAC3E") },
                new ColorItem { Name = "Gray", Color = Xamarin.Forms.Color.FromHex("#919191") }
            };
        }

        public List<string> Sizes { get; }

        public List<ColorItem> Colors { get; }

        public string Size
        {
            get { return this.size; }
            set { this.UpdateValue(ref this.size, value); }
        }

        public ColorItem Color
        {
            get { return this.color; }
            set { this.UpdateValue(ref this.color, value); }
        }
    }

    /// <summary>
    /// A colour offered by the colour picker.
    /// </summary>
    public class ColorItem
    {
        public string Name { get; set; }

        /// <summary>
        /// Here the type and the property share the name Color, which C# resolves either way, so no
        /// namespace is needed.
        /// </summary>
        public Color Color { get; set; }
    }
}
