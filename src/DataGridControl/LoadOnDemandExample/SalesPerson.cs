/*
 * One generated person's name and sales amount, shown by the load-on-demand grid.
 */
namespace TORRIVEX.Examples.DataGridControl.LoadOnDemandExample
{
    public class SalesPerson
    {
        public string FullName { get; set; }

        public double Sales { get; set; }
    }
}
