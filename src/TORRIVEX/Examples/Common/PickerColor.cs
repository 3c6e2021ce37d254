using Xamarin.Forms;

namespace TORRIVEX.Examples.Common
{
    /// <summary>
    /// A colour the picker settings offer: listed by Name, and usable wherever a Color is bound.
    /// </summary>
    public class PickerColor
    {
        public PickerColor(string name, Color color)
        {
            this.Name = name;
            this.Color = color;
        }

        public string Name { get; }

        public Color Color { get; }

        public static implicit operator Color(PickerColor pickerColor)
        {
            return pickerColor?.Color ?? Color.Default;
        }

        public override string ToString() => this.Name;
    }
}
