// Stand-in for the controls' library (which cannot be had): an axis of dates, marked each step.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Chart
{
    public class DateTimeContinuousAxis : Axis
    {
        public static readonly BindableProperty MajorStepProperty =
            BindableProperty.Create(nameof(MajorStep), typeof(double), typeof(DateTimeContinuousAxis));

        public static readonly BindableProperty MajorStepUnitProperty =
            BindableProperty.Create(nameof(MajorStepUnit), typeof(TimeInterval), typeof(DateTimeContinuousAxis));

        public static readonly BindableProperty GapLengthProperty =
            BindableProperty.Create(nameof(GapLength), typeof(double), typeof(DateTimeContinuousAxis));

        public double MajorStep
        {
            get { return (double)this.GetValue(MajorStepProperty); }
            set { this.SetValue(MajorStepProperty, value); }
        }

        public TimeInterval MajorStepUnit
        {
            get { return (TimeInterval)this.GetValue(MajorStepUnitProperty); }
            set { this.SetValue(MajorStepUnitProperty, value); }
        }

        public double GapLength
        {
            get { return (double)this.GetValue(GapLengthProperty); }
            set { this.SetValue(GapLengthProperty, value); }
        }
    }
}
