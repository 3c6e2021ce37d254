// Stand-in for the controls' library (which cannot be had): the spinners in a date or date-time
// picker's popup, holding the date they are turned to until the user accepts or cancels.
using System;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class DateSelectorView : View
    {
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(DateSelectorView));

        public DateTime? Date
        {
            get { return (DateTime?)this.GetValue(DateProperty); }
            set { this.SetValue(DateProperty, value); }
        }
    }
}
