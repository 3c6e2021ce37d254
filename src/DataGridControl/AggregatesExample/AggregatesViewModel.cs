/*
 * Supplies a fixed list of eighteen orders for a grid that shows totals and other aggregates over
 * its columns. The data is built once in the constructor and exposed through a get-only observable
 * collection. A bound view therefore sees one collection instance for the life of the view model
 * and hears of any items added or removed later. The orders span ten countries with repeated ship
 * names and cities, so grouping by country, city or ship name yields groups of differing sizes for
 * the aggregates to summarise.
 */
using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.DataGridControl.AggregatesExample
{
    public class AggregatesViewModel : ViewModelBase
    {
        public AggregatesViewModel()
        {
            // Worked figures for this data: the freight of all eighteen orders adds up to 983.02,
            // from a low of 3.05 (order 10261) to a high of 148.33 (order 10255). Brazil has four
            // orders (10250, 10253, 10256 and 10261) totalling 141.02, and France has three.
            // Hanari Carnes and Ernst Handel each appear twice.
            this.Orders = new ObservableCollection<Order>
            {
                new Order { OrderID = 10248, ShipCity = "Reims", ShipName = "Vins et alcools Chevalier", ShipCountry = "France", Freight = 32.38 },
                new Order { OrderID = 10249, ShipCity = "Münster", ShipName = "Toms Spezialitäten", ShipCountry = "Germany", Freight = 11.61 },
                new Order { OrderID = 10250, ShipCity = "Rio de Janeiro", ShipName = "Hanari Carnes", ShipCountry = "Brazil", Freight = 65.83 },
                new Order { OrderID = 10251, ShipCity = "Lyon", ShipName = "Victuailles en stock", ShipCountry = "France", Freight = 41.34 },
                new Order { OrderID = 10252, ShipCity = "Charleroi", ShipName = "Suprêmes délices", ShipCountry = "Belgium", Freight = 51.30 },
                new Order { OrderID = 10253, ShipCity = "Rio de Janeiro", ShipName = "Hanari Carnes", ShipCountry = "Brazil", Freight = 58.17 },
                new Order { OrderID = 10254, ShipCity = "Bern", ShipName = "Chop-suey Chinese", ShipCountry = "Switzerland", Freight = 22.98 },
                new Order { OrderID = 10255, ShipCity = "Genève", ShipName = "Richter Supermarkt", ShipCountry = "Switzerland", Freight = 148.33 },
                new Order { OrderID = 10256, ShipCity = "Resende", ShipName = "Wellington Importadora", ShipCountry = "Brazil", Freight = 13.97 },
                new Order { OrderID = 10257, ShipCity = "San Cristóbal", ShipName = "HILARIÓN-Abastos", ShipCountry = "Venezuela", Freight = 81.91 },
                new Order { OrderID = 10258, ShipCity = "Graz", ShipName = "Ernst Handel", ShipCountry = "Austria", Freight = 140.51 },
                new Order { OrderID = 10259, ShipCity = "México D.F.", ShipName = "Centro comercial Moctezuma", ShipCountry = "Mexico", Freight = 3.25 },
                new Order { OrderID = 10260, ShipCity = "Köln", ShipName = "Ottilies Käseladen", ShipCountry = "Germany", Freight = 55.09 },
                new Order { OrderID = 10261, ShipCity = "Rio de Janeiro", ShipName = "Que Delícia", ShipCountry = "Brazil", Freight = 3.05 },
                new Order { OrderID = 10262, ShipCity = "Albuquerque", ShipName = "Rattlesnake Canyon Grocery", ShipCountry = "USA", Freight = 48.29 },
                new Order { OrderID = 10263, ShipCity = "Graz", ShipName = "Ernst Handel", ShipCountry = "Austria", Freight = 146.06 },
                new Order { OrderID = 10264, ShipCity = "Bräcke", ShipName = "Folk och fä HB", ShipCountry = "Sweden", Freight = 3.67 },
                new Order { OrderID = 10265, ShipCity = "Strasbourg", ShipName = "Blondel père et fils", ShipCountry = "France", Freight = 55.28 },
            };
        }

        /// <summary>
        /// Get-only, so bindings never need to pick up a replaced collection, only changes inside
        /// it.
        /// </summary>
        public ObservableCollection<Order> Orders { get; }
    }
}
