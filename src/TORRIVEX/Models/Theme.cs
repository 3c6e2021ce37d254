/*
 * A selectable colour theme with three colours. IsSelected is a bindable property so bound views
 * follow the selection.
 */
using Xamarin.Forms;

namespace TORRIVEX.Models
{
    public class Theme : BindableObject
    {
        /// <summary>
        /// Being bindable, a change to IsSelected notifies bound views; it starts false.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(Theme), false);

        public string Name { get; set; }

        public Color Color1 { get; set; }

        public Color Color2 { get; set; }

        public Color Color3 { get; set; }

        public bool IsSelected
        {
            get { return (bool)this.GetValue(IsSelectedProperty); }
            set { this.SetValue(IsSelectedProperty, value); }
        }

        public override string ToString() => this.Name;
    }
}
