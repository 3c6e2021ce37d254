// Stand-in for the controls' library (which cannot be had): the footer of a picker's popup when the
// app gives it a template; the template binds to its accept and cancel commands.
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class PickerPopupFooterView : TemplatedView
    {
        public static readonly BindableProperty AcceptCommandProperty =
            BindableProperty.Create(nameof(AcceptCommand), typeof(ICommand), typeof(PickerPopupFooterView));

        public static readonly BindableProperty CancelCommandProperty =
            BindableProperty.Create(nameof(CancelCommand), typeof(ICommand), typeof(PickerPopupFooterView));

        public ICommand AcceptCommand
        {
            get { return (ICommand)this.GetValue(AcceptCommandProperty); }
            set { this.SetValue(AcceptCommandProperty, value); }
        }

        public ICommand CancelCommand
        {
            get { return (ICommand)this.GetValue(CancelCommandProperty); }
            set { this.SetValue(CancelCommandProperty, value); }
        }
    }
}
