using Telerik.XamarinForms.DataGrid;
using Xamarin.Forms;

namespace TORRIVEX.Examples.DataGridControl.CustomizationExample
{
    /// <summary>
    /// Styles the group headers: the outer (country) groups darker than the inner (region) ones,
    /// each in the app's light or dark theme.
    /// </summary>
    public class GridStyleSelector : DataGridStyleSelector
    {
        public DataGridGroupHeaderStyle OuterGroupStyleLight { get; set; }

        public DataGridGroupHeaderStyle OuterGroupStyleDark { get; set; }

        public DataGridGroupHeaderStyle InnerGroupStyleLight { get; set; }

        public DataGridGroupHeaderStyle InnerGroupStyleDark { get; set; }

        public override DataGridStyle SelectStyle(object item, BindableObject container)
        {
            var dark = Application.Current?.RequestedTheme == OSAppTheme.Dark;
            var outer = !(item is DataGridGroup group) || group.Level == 0;
            if (outer)
            {
                return dark ? this.OuterGroupStyleDark : this.OuterGroupStyleLight;
            }

            return dark ? this.InnerGroupStyleDark : this.InnerGroupStyleLight;
        }
    }
}
