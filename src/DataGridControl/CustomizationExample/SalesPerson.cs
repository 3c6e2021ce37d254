/*
 * One sales person's picture, name, city, country, region and sales amount.
 */
namespace TORRIVEX.Examples.DataGridControl.CustomizationExample
{
    public class SalesPerson
    {
        /// <summary>
        /// A file name of a bundled picture, such as "DataGrid_Person1.png", not image data.
        /// </summary>
        public string Image { get; set; }

        public string FullName { get; set; }

        public string City { get; set; }

        public string CountryName { get; set; }

        public string Region { get; set; }

        public double Sales { get; set; }
    }
}
