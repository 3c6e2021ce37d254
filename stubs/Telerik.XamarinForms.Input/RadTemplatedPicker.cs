// Stand-in for the controls' library (which cannot be had): a picker whose popup shows the app's
// SelectorTemplate; the app's own accept command turns what the template selected into SelectedValue,
// which the closed picker shows.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadTemplatedPicker : RadPickerBase
    {
        public static readonly BindableProperty SelectedValueProperty =
            BindableProperty.Create(nameof(SelectedValue), typeof(object), typeof(RadTemplatedPicker), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadTemplatedPicker)b).UpdateDisplay());

        public static readonly BindableProperty SelectorTemplateProperty =
            BindableProperty.Create(nameof(SelectorTemplate), typeof(DataTemplate), typeof(RadTemplatedPicker));

        public object SelectedValue
        {
            get { return this.GetValue(SelectedValueProperty); }
            set { this.SetValue(SelectedValueProperty, value); }
        }

        public DataTemplate SelectorTemplate
        {
            get { return (DataTemplate)this.GetValue(SelectorTemplateProperty); }
            set { this.SetValue(SelectorTemplateProperty, value); }
        }

        protected override bool HasValue => this.SelectedValue != null;

        protected override string FormatValue()
        {
            return string.Format(this.DisplayStringFormat ?? "{0}", this.SelectedValue);
        }

        protected override View CreateSelector()
        {
            return this.SelectorTemplate?.CreateContent() as View ?? new ContentView();
        }

        protected override void Commit()
        {
        }
    }
}
