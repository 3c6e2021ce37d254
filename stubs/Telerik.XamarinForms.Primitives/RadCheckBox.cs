// Stand-in for the controls' library (which cannot be had): a check box that holds its checked
// state; a tap toggles it. It draws nothing.
using System;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadCheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadCheckBox), false, BindingMode.TwoWay);

        public static readonly BindableProperty CheckedColorProperty =
            BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(RadCheckBox), Color.Default);

        public static readonly BindableProperty UncheckedColorProperty =
            BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(RadCheckBox), Color.Default);

        public RadCheckBox()
        {
            this.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => this.IsChecked = !this.IsChecked) });
        }

        public bool IsChecked
        {
            get { return (bool)this.GetValue(IsCheckedProperty); }
            set { this.SetValue(IsCheckedProperty, value); }
        }

        public Color CheckedColor
        {
            get { return (Color)this.GetValue(CheckedColorProperty); }
            set { this.SetValue(CheckedColorProperty, value); }
        }

        public Color UncheckedColor
        {
            get { return (Color)this.GetValue(UncheckedColorProperty); }
            set { this.SetValue(UncheckedColorProperty, value); }
        }
    }
}
