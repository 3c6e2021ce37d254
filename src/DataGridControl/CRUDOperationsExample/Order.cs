/*
 * Holds one order's seven fields for the add and edit example. Every setter goes through
 * UpdateValue, so a bound row or form field learns of each change. The view model relies on this
 * when Save copies edited values onto an order already in the list, because the grid keeps the
 * same instance and must be told its fields changed. No field is validated, so any id, date, text
 * or number is accepted as given.
 */
using System;

namespace TORRIVEX.Examples.DataGridControl.CRUDOperationsExample
{
    /// <summary>
    /// An order of the grid; it tells when it is edited, so that its row follows.
    /// </summary>
    public class Order : ViewModelBase
    {
        private int orderID;
        private string customerID;
        private DateTime orderDate;
        private DateTime shippedDate;
        private string shipName;
        private int shipVia;
        private double freight;

        /// <summary>
        /// Ids are chosen by the view model as one above the highest present; this setter itself
        /// accepts any value, duplicates included.
        /// </summary>
        public int OrderID
        {
            get { return this.orderID; }
            set { this.UpdateValue(ref this.orderID, value); }
        }

        public string CustomerID
        {
            get { return this.customerID; }
            set { this.UpdateValue(ref this.customerID, value); }
        }

        public DateTime OrderDate
        {
            get { return this.orderDate; }
            set { this.UpdateValue(ref this.orderDate, value); }
        }

        public DateTime ShippedDate
        {
            get { return this.shippedDate; }
            set { this.UpdateValue(ref this.shippedDate, value); }
        }

        public string ShipName
        {
            get { return this.shipName; }
            set { this.UpdateValue(ref this.shipName, value); }
        }

        public int ShipVia
        {
            get { return this.shipVia; }
            set { this.UpdateValue(ref this.shipVia, value); }
        }

        public double Freight
        {
            get { return this.freight; }
            set { this.UpdateValue(ref this.freight, value); }
        }
    }
}
