// Stand-in for the controls' library (which cannot be had): a column showing one property of the
// item, in its cell format.
using System;
using System.Globalization;
using Telerik.XamarinForms.Common.Data;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public abstract class DataGridTypedColumn : DataGridColumn
    {
        public static readonly BindableProperty CellContentStyleProperty =
            BindableProperty.Create(nameof(CellContentStyle), typeof(DataGridTextCellStyle), typeof(DataGridTypedColumn));

        public static readonly BindableProperty PropertyNameProperty =
            BindableProperty.Create(nameof(PropertyName), typeof(string), typeof(DataGridTypedColumn));

        public string PropertyName
        {
            get { return (string)this.GetValue(PropertyNameProperty); }
            set { this.SetValue(PropertyNameProperty, value); }
        }

        public string CellContentFormat { get; set; }

        public DataGridTextCellStyle CellContentStyle
        {
            get { return (DataGridTextCellStyle)this.GetValue(CellContentStyleProperty); }
            set { this.SetValue(CellContentStyleProperty, value); }
        }

        public override string CellText(object item)
        {
            var value = PropertyValue.Of(item, this.PropertyName);
            if (value == null || value is DBNull)
            {
                return "";
            }

            return string.IsNullOrEmpty(this.CellContentFormat)
                ? Convert.ToString(value, CultureInfo.CurrentCulture)
                : string.Format(CultureInfo.CurrentCulture, this.CellContentFormat, value);
        }
    }

    public class DataGridTextColumn : DataGridTypedColumn
    {
    }

    public class DataGridNumericalColumn : DataGridTypedColumn
    {
    }
}
