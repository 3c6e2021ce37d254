// Stand-in for the controls' library (which cannot be had): the calendar's further scheduling
// dialogs (repeat, end of repeat, custom recurrence, summary), whose colours the app styles. They
// hold their colours; the stand-in calendar opens only AddAppointmentView.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RepeatAppointmentView : TemplatedView
    {
        public static readonly BindableProperty ButtonTextColorProperty =
            BindableProperty.Create("ButtonTextColor", typeof(Color), typeof(RepeatAppointmentView), Color.Default);
    }

    public class EndRepeatAppointmentView : TemplatedView
    {
        public static readonly BindableProperty ButtonTextColorProperty =
            BindableProperty.Create("ButtonTextColor", typeof(Color), typeof(EndRepeatAppointmentView), Color.Default);

        public static readonly BindableProperty SelectionSymbolColorProperty =
            BindableProperty.Create("SelectionSymbolColor", typeof(Color), typeof(EndRepeatAppointmentView), Color.Default);
    }

    public class CustomRecurrenceView : TemplatedView
    {
        public static readonly BindableProperty ButtonTextColorProperty =
            BindableProperty.Create("ButtonTextColor", typeof(Color), typeof(CustomRecurrenceView), Color.Default);
    }

    public class AppointmentSummaryView : TemplatedView
    {
        public static readonly BindableProperty ButtonTextColorProperty =
            BindableProperty.Create("ButtonTextColor", typeof(Color), typeof(AppointmentSummaryView), Color.Default);
    }
}
