/*
 * Keeps a list of orders and the set of selected rows, and drives adding, editing and deleting
 * them through commands. Adding and editing both fill EditedItem and open ItemView with this same
 * view model as its binding context. The originalItem field remembers which listed order, if any,
 * the form is changing. Save then either appends the new order or copies the edited values back
 * onto that original, and navigates back. Cancel only navigates back. Because the form always
 * works on a new or copied Order, the list is unaffected until Save runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX.Examples.DataGridControl.CRUDOperationsExample
{
    public class CRUDOperationsViewModel : ViewModelBase
    {
        private Order editedItem;
        /// <summary>
        /// Null means the form adds a new order. Otherwise this is the instance inside OrderDetails
        /// that Save overwrites.
        /// </summary>
        private Order originalItem;

        public CRUDOperationsViewModel()
        {
            this.OrderDetails = new ObservableCollection<Order>
            {
                new Order { OrderID = 10248, CustomerID = "VINET", OrderDate = new DateTime(1996, 7, 4), ShippedDate = new DateTime(1996, 7, 16), ShipName = "Vins et alcools Chevalier", ShipVia = 3, Freight = 32.38 },
                new Order { OrderID = 10249, CustomerID = "TOMSP", OrderDate = new DateTime(1996, 7, 5), ShippedDate = new DateTime(1996, 7, 10), ShipName = "Toms Spezialitäten", ShipVia = 1, Freight = 11.61 },
                new Order { OrderID = 10250, CustomerID = "HANAR", OrderDate = new DateTime(1996, 7, 8), ShippedDate = new DateTime(1996, 7, 12), ShipName = "Hanari Carnes", ShipVia = 2, Freight = 65.83 },
                new Order { OrderID = 10251, CustomerID = "VICTE", OrderDate = new DateTime(1996, 7, 8), ShippedDate = new DateTime(1996, 7, 15), ShipName = "Victuailles en stock", ShipVia = 1, Freight = 41.34 },
                new Order { OrderID = 10252, CustomerID = "SUPRD", OrderDate = new DateTime(1996, 7, 9), ShippedDate = new DateTime(1996, 7, 11), ShipName = "Suprêmes délices", ShipVia = 2, Freight = 51.30 },
                new Order { OrderID = 10253, CustomerID = "HANAR", OrderDate = new DateTime(1996, 7, 10), ShippedDate = new DateTime(1996, 7, 16), ShipName = "Hanari Carnes", ShipVia = 2, Freight = 58.17 },
            };
            // Holds plain objects, so every command filters it with OfType<Order> and ignores
            // anything that is not an Order.
            this.SelectedItems = new ObservableCollection<object>();
            this.GoToAddItemCommand = new Command(this.GoToAddItem);
            this.GoToEditItemCommand = new Command(this.GoToEditItem);
            this.DeleteItemsCommand = new Command(this.DeleteItems);
            this.SaveCommand = new Command(this.Save);
            // No cleanup is needed here. EditedItem is either a copy or an order not yet in
            // OrderDetails, so leaving the form discards it.
            this.CancelCommand = new Command(async () => await Navigation.NavigateBackAsync());
        }

        public ObservableCollection<Order> OrderDetails { get; }

        public ObservableCollection<object> SelectedItems { get; }

        /// <summary>
        /// The order on the add or edit form: a new one, or a copy of the selected one.
        /// </summary>
        public Order EditedItem
        {
            get { return this.editedItem; }
            private set { this.UpdateValue(ref this.editedItem, value); }
        }

        public ICommand GoToAddItemCommand { get; }

        public ICommand GoToEditItemCommand { get; }

        public ICommand DeleteItemsCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand CancelCommand { get; }

        private async void GoToAddItem()
        {
            // Clearing this makes Save append rather than overwrite.
            this.originalItem = null;
            // The new id is one above the highest present. With orders 10248 to 10253 it becomes
            // 10254, and an empty list starts at 1. Using Max rather than Count keeps ids unique
            // after deletions leave gaps. Both dates default to today.
            this.EditedItem = new Order
            {
                OrderID = this.OrderDetails.Count == 0 ? 1 : this.OrderDetails.Max(o => o.OrderID) + 1,
                OrderDate = DateTime.Today,
                ShippedDate = DateTime.Today
            };
            // The form gets this view model as its context, so its bindings resolve against
            // EditedItem and the commands here.
            await Navigation.NavigateToAsync(new ItemView { Title = "Add Order", BindingContext = this });
        }

        private async void GoToEditItem()
        {
            // With several rows selected, only the first Order found is edited. With none, the
            // command does nothing.
            this.originalItem = this.SelectedItems.OfType<Order>().FirstOrDefault();
            if (this.originalItem == null)
            {
                return;
            }

            // Editing a fresh copy keeps the listed row unchanged until Save writes the values
            // back.
            this.EditedItem = Copy(this.originalItem, new Order());
            await Navigation.NavigateToAsync(new ItemView { Title = "Edit Order", BindingContext = this });
        }

        private void DeleteItems()
        {
            // ToList copies the selected orders first, so the loop walks a fixed list while rows
            // leave OrderDetails.
            foreach (var order in this.SelectedItems.OfType<Order>().ToList())
            {
                this.OrderDetails.Remove(order);
            }

            // The removed orders would otherwise stay in the selection.
            this.SelectedItems.Clear();
        }

        private async void Save()
        {
            // Null here means the form was opened by GoToAddItem.
            if (this.originalItem == null)
            {
                this.OrderDetails.Add(this.EditedItem);
            }
            else
            {
                // The values are written onto the existing instance rather than replacing it in
                // the list. The row keeps the same object, and Order's change notifications update
                // what is shown.
                Copy(this.EditedItem, this.originalItem);
            }

            await Navigation.NavigateBackAsync();
        }

        /// <summary>
        /// Copies all seven order fields from one instance to another and returns the target. This
        /// serves both to make a copy (into a new Order) and to write edits back onto the original.
        /// </summary>
        private static Order Copy(Order from, Order to)
        {
            to.OrderID = from.OrderID;
            to.CustomerID = from.CustomerID;
            to.OrderDate = from.OrderDate;
            to.ShippedDate = from.ShippedDate;
            to.ShipName = from.ShipName;
            to.ShipVia = from.ShipVia;
            to.Freight = from.Freight;
            return to;
        }
    }
}
