/*
 * One person's name and sales amount, listed in the collection source.
 */
namespace TORRIVEX.Examples.DataGridControl.VariousDataSourcesExample
{
    public class SalesPerson
    {
        public string FullName { get; set; }

        public double Sales { get; set; }
    }
}
