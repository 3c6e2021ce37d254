// Stand-in for the controls' library (which cannot be had): the spinners in a time or time-span
// picker's popup, holding the time they are turned to until the user accepts or cancels.
using System;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class TimeSelectorView : View
    {
        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create(nameof(Time), typeof(TimeSpan?), typeof(TimeSelectorView));

        public TimeSpan? Time
        {
            get { return (TimeSpan?)this.GetValue(TimeProperty); }
            set { this.SetValue(TimeProperty, value); }
        }
    }
}
