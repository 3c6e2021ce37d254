// Stand-in for the controls' library (which cannot be had): a number input with decrease and
// increase commands that step its value within Minimum and Maximum. Its ControlTemplate's parts
// bind to these; it draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadNumericInput : TemplatedView
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(RadNumericInput), 0d, BindingMode.TwoWay, coerceValue: CoerceValue);

        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double), typeof(RadNumericInput), double.MinValue, propertyChanged: OnRangeChanged);

        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(double), typeof(RadNumericInput), double.MaxValue, propertyChanged: OnRangeChanged);

        public static readonly BindableProperty StepProperty =
            BindableProperty.Create(nameof(Step), typeof(double), typeof(RadNumericInput), 1d);

        public static readonly BindableProperty IsReadOnlyProperty =
            BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RadNumericInput), false);

        public RadNumericInput()
        {
            this.IncreaseCommand = new Command(() => this.Value += this.Step, () => this.Value < this.Maximum);
            this.DecreaseCommand = new Command(() => this.Value -= this.Step, () => this.Value > this.Minimum);
        }

        public double Value
        {
            get { return (double)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public double Minimum
        {
            get { return (double)this.GetValue(MinimumProperty); }
            set { this.SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)this.GetValue(MaximumProperty); }
            set { this.SetValue(MaximumProperty, value); }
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

        public Command IncreaseCommand { get; }

        public Command DecreaseCommand { get; }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == ValueProperty.PropertyName)
            {
                this.IncreaseCommand?.ChangeCanExecute();
                this.DecreaseCommand?.ChangeCanExecute();
            }
        }

        private static object CoerceValue(BindableObject bindable, object value)
        {
            var input = (RadNumericInput)bindable;
            var number = (double)value;
            return number < input.Minimum ? input.Minimum : number > input.Maximum ? input.Maximum : number;
        }

        private static void OnRangeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            bindable.CoerceValue(ValueProperty);
        }
    }
}
