/*
 * Supplies eight sales people for a grid whose look is customised, each with a picture file name,
 * location and sales figure. The list is built once in the constructor and exposed through a
 * get-only observable collection. The people split over three countries, with regions nested
 * inside countries, so the data can show both an outer and an inner level of grouping.
 */
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.DataGridControl.CustomizationExample
{
    public class CustomizationViewModel : ViewModelBase
    {
        public CustomizationViewModel()
        {
            // Worked grouping: Germany and the USA have three people each, France two. Bavaria and
            // California are the only regions with two people. Sales add up to 14700 for Germany,
            // 15000 for the USA and 9000 for France, 38700 in all.
            this.SalesPeople = new ObservableCollection<SalesPerson>
            {
                new SalesPerson { Image = "DataGrid_Person1.png", FullName = "Anna Bauer", City = "Munich", CountryName = "Germany", Region = "Bavaria", Sales = 5400 },
                new SalesPerson { Image = "DataGrid_Person2.png", FullName = "Max Keller", City = "Nuremberg", CountryName = "Germany", Region = "Bavaria", Sales = 3200 },
                new SalesPerson { Image = "DataGrid_Person3.png", FullName = "Lena Vogel", City = "Hamburg", CountryName = "Germany", Region = "Hamburg", Sales = 6100 },
                new SalesPerson { Image = "DataGrid_Person4.png", FullName = "John Carter", City = "Seattle", CountryName = "USA", Region = "Washington", Sales = 7300 },
                new SalesPerson { Image = "DataGrid_Person5.png", FullName = "Mia Lopez", City = "Los Angeles", CountryName = "USA", Region = "California", Sales = 4800 },
                new SalesPerson { Image = "DataGrid_Person6.png", FullName = "Sam Reed", City = "San Diego", CountryName = "USA", Region = "California", Sales = 2900 },
                new SalesPerson { Image = "DataGrid_Person7.png", FullName = "Chloé Martin", City = "Lyon", CountryName = "France", Region = "Auvergne-Rhône-Alpes", Sales = 3900 },
                new SalesPerson { Image = "DataGrid_Person8.png", FullName = "Hugo Petit", City = "Paris", CountryName = "France", Region = "Île-de-France", Sales = 5100 },
            };
        }

        /// <summary>
        /// Get-only, so bindings only ever see changes inside this one collection.
        /// </summary>
        public ObservableCollection<SalesPerson> SalesPeople { get; }
    }
}
