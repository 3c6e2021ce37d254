// Stand-in for the controls' library (which cannot be had): a row of segments, one of them
// selected; a tap on a segment selects it. It draws nothing.
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadSegmentedControl : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadSegmentedControl));

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadSegmentedControl), -1, BindingMode.TwoWay);

        public static readonly BindableProperty SelectedSegmentBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedSegmentBackgroundColor), typeof(Color), typeof(RadSegmentedControl), Color.Default);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)this.GetValue(SelectedIndexProperty); }
            set { this.SetValue(SelectedIndexProperty, value); }
        }

        public Color SelectedSegmentBackgroundColor
        {
            get { return (Color)this.GetValue(SelectedSegmentBackgroundColorProperty); }
            set { this.SetValue(SelectedSegmentBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The segment at SelectedIndex.
        /// </summary>
        public object SelectedItem => this.ItemsSource?.Cast<object>().ElementAtOrDefault(this.SelectedIndex);

        /// <summary>
        /// This stub has no tap handling of its own, unlike the library, where tapping a segment
        /// selects it; TapItem sets SelectedIndex as such a tap would, or to -1 when the item is
        /// absent.
        /// </summary>
        public void TapItem(object item)
        {
            this.SelectedIndex = this.ItemsSource.Cast<object>().ToList().IndexOf(item);
        }
    }
}
