// Stand-in for the controls' library (which cannot be had): a numeric input that holds its value
// and steps it up or down by its step through its commands; its template shows it.
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadNumericInput : TemplatedView
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double?), typeof(RadNumericInput), null, BindingMode.TwoWay);

        public static readonly BindableProperty StepProperty =
            BindableProperty.Create(nameof(Step), typeof(double), typeof(RadNumericInput), 1d);

        public static readonly BindableProperty IsReadOnlyProperty =
            BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RadNumericInput), false);

        public RadNumericInput()
        {
            this.IncreaseCommand = new Command(() => this.Value = (this.Value ?? 0) + this.Step);
            this.DecreaseCommand = new Command(() => this.Value = (this.Value ?? 0) - this.Step);
        }

        public double? Value
        {
            get { return (double?)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public double Step
        {
            get { return (double)this.GetValue(StepProperty); }
            set { this.SetValue(StepProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)this.GetValue(IsReadOnlyProperty); }
            set { this.SetValue(IsReadOnlyProperty, value); }
        }

        public ICommand IncreaseCommand { get; }

        public ICommand DecreaseCommand { get; }
    }
}
