/*
 * Feeds a grid an unending list of generated sales people, ten at a time. The constructor creates
 * the collection with NextBatch as its loader and then adds the first batch itself. Later batches
 * come from the collection calling the loader. Each batch starts numbering at the current item
 * count, so new people continue where the list ends.
 */
using System.Collections.Generic;
using System.Threading;
using Telerik.XamarinForms.DataGrid;

namespace TORRIVEX.Examples.DataGridControl.LoadOnDemandExample
{
    public class LoadOnDemandViewModel : ViewModelBase
    {
        private const int BatchSize = 10;
        private static readonly string[] FirstNames = { "Anna", "Ben", "Clara", "David", "Emma", "Felix", "Grace", "Henry", "Iris", "Jack" };
        private static readonly string[] LastNames = { "Adams", "Brown", "Clark", "Davis", "Evans", "Foster", "Green", "Hughes", "Irwin", "Jones" };

        public LoadOnDemandViewModel()
        {
            this.Items = new LoadOnDemandCollection<SalesPerson>(token => this.NextBatch());
            foreach (var person in this.NextBatch())
            {
                this.Items.Add(person);
            }
        }

        public LoadOnDemandCollection<SalesPerson> Items { get; }

        /// <summary>
        /// The next sales people after those already in Items.
        /// </summary>
        private IEnumerable<SalesPerson> NextBatch()
        {
            // The current count is the first index of the new batch. After ten items, i runs from
            // 10 to 19.
            var start = this.Items.Count;
            var batch = new List<SalesPerson>();
            for (var i = start; i < start + BatchSize; i++)
            {
                // Worked example for i = 13: first name FirstNames[3] "David", last name
                // LastNames[1] "Brown"; sales 1000 + (481 % 90) * 100 = 1000 + 31 * 100 = 4100.
                // Names repeat every hundred items, and sales stay between 1000 and 9900.
                batch.Add(new SalesPerson
                {
                    FullName = FirstNames[i % FirstNames.Length] + " " + LastNames[(i / FirstNames.Length) % LastNames.Length],
                    Sales = 1000 + (i * 37 % 90) * 100
                });
            }

            return batch;
        }
    }
}
