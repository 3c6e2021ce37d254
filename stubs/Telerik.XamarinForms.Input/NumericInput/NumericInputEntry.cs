// Stand-in for the controls' library (which cannot be had): the entry in a numeric input's
// template. In a numeric input's template it shows the input's Value with NumericInputStyle's
// separators and sets the Value, within the input's range, from the number typed into it.
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input.NumericInput
{
    public class NumericInputEntry : RadEntry
    {
        private static readonly BindableProperty InputProperty =
            BindableProperty.Create("Input", typeof(RadNumericInput), typeof(NumericInputEntry), propertyChanged: OnInputChanged);

        public NumericInputEntry()
        {
            this.SetBinding(InputProperty, new TemplateBinding("."));
        }

        private RadNumericInput Input => this.GetValue(InputProperty) as RadNumericInput;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == TextProperty.PropertyName && this.Input != null && this.Text != null
                && double.TryParse(this.Text.Replace(NumericInputStyle.GroupSeparator, "").Replace(NumericInputStyle.DecimalSeparator, "."),
                    NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                this.Input.Value = number;
                if (this.Input.Value != number)
                {
                    this.Show();
                }
            }
        }

        private static void OnInputChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var entry = (NumericInputEntry)bindable;
            if (oldValue is RadNumericInput old)
            {
                old.PropertyChanged -= entry.OnValueChanged;
            }

            if (newValue is RadNumericInput input)
            {
                input.PropertyChanged += entry.OnValueChanged;
                entry.Show();
            }
        }

        private void OnValueChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == RadNumericInput.ValueProperty.PropertyName)
            {
                this.Show();
            }
        }

        // The value with "," grouping and "." before the decimals, each shown as NumericInputStyle says.
        private void Show()
        {
            var shown = this.Input.Value.ToString("#,0.##########", CultureInfo.InvariantCulture);
            this.Text = string.Concat(shown.Select(c => c == ',' ? NumericInputStyle.GroupSeparator : c == '.' ? NumericInputStyle.DecimalSeparator : c.ToString()));
        }
    }
}
