/*
 * Gives a grid the same five people either as a DataTable or as a List, depending on
 * DatasourceType. Changing the type rebuilds Items, which is typed as object so it can hold either
 * source. The constructor selects "Data Table", so Items is a table from the start.
 */
using System.Collections.Generic;
using System.Data;

namespace TORRIVEX.Examples.DataGridControl.VariousDataSourcesExample
{
    public class VariousDataSourcesViewModel : ViewModelBase
    {
        private const string DataTableType = "Data Table";
        private static readonly SalesPerson[] People =
        {
            new SalesPerson { FullName = "Anna Bauer", Sales = 5400 },
            new SalesPerson { FullName = "John Carter", Sales = 7300 },
            new SalesPerson { FullName = "Chloé Martin", Sales = 3900 },
            new SalesPerson { FullName = "Hugo Petit", Sales = 5100 },
            new SalesPerson { FullName = "Mia Lopez", Sales = 4800 },
        };

        private string datasourceType;
        private object items;

        public VariousDataSourcesViewModel()
        {
            // Goes through the property, not the field, so the setter also builds Items.
            this.DatasourceType = DataTableType;
        }

        /// <summary>
        /// "Data Table" or "Collection": what kind of source the grid is given.
        /// </summary>
        public string DatasourceType
        {
            get { return this.datasourceType; }
            set
            {
                if (this.UpdateValue(ref this.datasourceType, value))
                {
                    // Only the exact text "Data Table" gives a table; any other value,
                    // "Collection" or null included, gives a new List over the shared People
                    // objects. Setting the type it already has leaves Items untouched.
                    this.Items = value == DataTableType ? (object)CreateDataTable() : new List<SalesPerson>(People);
                }
            }
        }

        public object Items
        {
            get { return this.items; }
            private set { this.UpdateValue(ref this.items, value); }
        }

        private static DataTable CreateDataTable()
        {
            var table = new DataTable();
            // The column names and types match SalesPerson's two properties, so both sources carry
            // the same fields under the same names.
            table.Columns.Add("FullName", typeof(string));
            table.Columns.Add("Sales", typeof(double));
            foreach (var person in People)
            {
                table.Rows.Add(person.FullName, person.Sales);
            }

            return table;
        }
    }
}
