// Stand-in for the controls' library (which cannot be had): an aggregate of a property's values
// over a group of items (count, sum ...), shown with its caption and format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common.Data
{
    public class PropertyAggregateDescriptor : BindableObject
    {
        public string PropertyName { get; set; }

        public KnownFunction Function { get; set; }

        public string Caption { get; set; }

        public string Format { get; set; }

        public object Compute(IEnumerable<object> items)
        {
            var values = items.Select(i => PropertyValue.Of(i, this.PropertyName)).Where(v => v != null).ToList();
            if (this.Function == KnownFunction.Count)
            {
                return values.Count;
            }

            var numbers = values.Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToList();
            switch (this.Function)
            {
                case KnownFunction.Sum: return numbers.Sum();
                case KnownFunction.Average: return numbers.Count == 0 ? 0 : numbers.Average();
                case KnownFunction.Min: return numbers.Count == 0 ? 0 : numbers.Min();
                default: return numbers.Count == 0 ? 0 : numbers.Max();
            }
        }

        /// <summary>
        /// The aggregate as shown: its caption, then its value in its format.
        /// </summary>
        public string Show(IEnumerable<object> items)
        {
            var value = this.Compute(items);
            var text = value is IFormattable formattable && !string.IsNullOrEmpty(this.Format)
                ? formattable.ToString(this.Format, CultureInfo.CurrentCulture)
                : Convert.ToString(value, CultureInfo.CurrentCulture);
            return string.IsNullOrEmpty(this.Caption) ? text : this.Caption + " " + text;
        }
    }
}
