/*
 * Covers the DataGrid, ListView and TreeView examples through the scripted phone. Open taps the
 * control and then the example from the main menu; ViewModel casts the current page's
 * BindingContext to the type a test names, and Content takes the ExamplePage's content. Each test
 * changes data with taps and sets, then asserts on the view model's collections and on the render,
 * whose lines show rows as "a | b | c" cells and nest children by indentation. FindList walks the
 * logical tree to reach a RadListView nested inside an example.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Phone;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using TORRIVEX.Views;
using Xamarin.Forms;
using Xunit;
using DataGridExamples = TORRIVEX.Examples.DataGridControl;
using ListViewExamples = TORRIVEX.Examples.ListViewControl;
using TreeViewExamples = TORRIVEX.Examples.TreeViewControl;

namespace TORRIVEX.Tests
{
    public class DataTests
    {
        private static Screen Open(string control, string example) => PhoneStart.App().Do("tap " + control, "tap " + example);

        /// <summary>
        /// Assert.IsType demands the exact type, so a test fails at once when another page or view
        /// model is current.
        /// </summary>
        private static T ViewModel<T>(Screen screen) => Assert.IsType<T>(screen.CurrentPage.BindingContext);

        private static View Content(Screen screen) => Assert.IsType<ExamplePage>(screen.CurrentPage).Content;

        // ---- DataGrid ----

        [Fact]
        public void AggregatesGroupOrdersByCountryWithTheirCountAndFreight()
        {
            var text = Open("DataGrid", "Aggregates").Render();

            // Germany's header shows its 2 orders and $66.70 of freight; with 10260 at $55.09, the
            // other German order carries $11.61.
            Assert.Contains("\u25BE Germany  Orders: 2  Total: $66.70", text);
            Assert.Contains("10260 | Köln | $55.09 | Ottilies Käseladen | Germany", text);
            Assert.Contains("Orders: 18  Total: $983.02", text);
        }

        [Fact]
        public void CrudAddsEditsAndDeletesOrders()
        {
            var screen = Open("DataGrid", "CRUD Operations");
            var crud = ViewModel<DataGridExamples.CRUDOperationsExample.CRUDOperationsViewModel>(screen);

            // The new order gets OrderID 10254, and Save closes the form, which leaves the
            // ExamplePage current.
            screen.Do("tap addButton", "set Ship Name = Alfreds Futterkiste", "set Freight = 12.5", "tap Save");
            Assert.IsType<ExamplePage>(screen.CurrentPage);
            var added = crud.OrderDetails.Last();
            Assert.Equal(("Alfreds Futterkiste", 12.5, 10254), (added.ShipName, added.Freight, added.OrderID));

            // Editing changes the very object added, so its ShipName reads the new name.
            screen.Do("tap Alfreds Futterkiste", "tap editButton", "set Ship Name = Bólido Comidas", "tap Save");
            Assert.Equal("Bólido Comidas", added.ShipName);
            Assert.Contains("10254 | ", screen.Render());
            Assert.Contains("| Bólido Comidas", screen.Render());

            // The edited order is still selected: Delete removes it with the two tapped now.
            screen.Do("tap Toms Spezialitäten", "tap Hanari Carnes", "tap deleteButton");
            Assert.Equal(new[] { 10248, 10251, 10252, 10253 }, crud.OrderDetails.Select(order => order.OrderID));
            Assert.Empty(crud.SelectedItems);
        }

        [Fact]
        public void CrudEditWithNothingSelectedOpensNoForm()
        {
            var screen = Open("DataGrid", "CRUD Operations").Do("tap editButton");

            Assert.IsType<ExamplePage>(screen.CurrentPage);
        }

        [Fact]
        public void CustomizationGroupsByCountryThenRegionAndGroupsCollapse()
        {
            var screen = Open("DataGrid", "Customization");
            // Bavaria sits under Germany and Anna Bauer under Bavaria, with ▾ marking expanded
            // groups; after a tap, the selected row gains a leading *.
            Assert.Contains("\u25BE Germany\"\n    RowText \"\u25BE Bavaria\"\n    RowText \"Anna Bauer | $ 5400 | Munich\"", screen.Render());

            screen.Do("tap Anna Bauer");
            Assert.Contains("* RowText \"Anna Bauer", screen.Render());

            // Tapping a group header collapses it to ▸ and hides its rows; the second tap opens it
            // again.
            screen.Do("tap Germany");
            Assert.Contains("\u25B8 Germany", screen.Render());
            Assert.DoesNotContain("Anna Bauer", screen.Render());

            screen.Do("tap Germany");
            Assert.Contains("Anna Bauer", screen.Render());
        }

        [Fact]
        public void LoadOnDemandAppendsTheNextBatchWhileShowingTheIndicator()
        {
            var screen = Open("DataGrid", "Load On Demand");
            var items = ViewModel<DataGridExamples.LoadOnDemandExample.LoadOnDemandViewModel>(screen).Items;
            // The handler records IsLoading at each change, so [true, false] shows the indicator
            // was on during the load and off after it.
            var loading = new List<bool>();
            ((System.ComponentModel.INotifyPropertyChanged)items).PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "IsLoading")
                {
                    loading.Add(items.IsLoading);
                }
            };
            // Ten rows at first; Load more adds ten, so the first new row is at index 10.
            Assert.Equal(10, items.Count);

            screen.Do("tap Load more");

            Assert.Equal(new[] { true, false }, loading);
            Assert.Equal(20, items.Count);
            Assert.Equal("Anna Brown", items[10].FullName);
            Assert.Contains("Anna Brown | $ 2000", screen.Render());
        }

        [Fact]
        public void VariousDataSourcesShowTheSamePeopleFromATableOrACollection()
        {
            var screen = Open("DataGrid", "Various Data Sources");
            var sources = ViewModel<DataGridExamples.VariousDataSourcesExample.VariousDataSourcesViewModel>(screen);
            // The table source comes first; after the switch to Collection, the RowText lines must
            // match the table's line for line.
            Assert.IsType<DataTable>(sources.Items);
            var fromTable = screen.Render();
            Assert.Contains("Anna Bauer | $ 5400", fromTable);

            screen.Do("set RadComboBox = Collection");

            Assert.Equal("Collection", sources.DatasourceType);
            Assert.IsAssignableFrom<IEnumerable<DataGridExamples.VariousDataSourcesExample.SalesPerson>>(sources.Items);
            var rows = fromTable.Split('\n').Where(line => line.Contains("RowText"));
            Assert.Equal(rows, screen.Render().Split('\n').Where(line => line.Contains("RowText")));
        }

        // ---- ListView ----

        [Fact]
        public void HeaderFooterTicksBillsAndPaysTheTickedOnes()
        {
            // A tapped bill is ticked or unticked, and the button shows the ticked sum: Music and
            // Phone give $34.99 and Phone alone $25.00, so Music is $9.99.
            var screen = Open("ListView", "Header Footer").Do("tap Music", "tap Phone");
            var bills = ViewModel<ListViewExamples.HeaderFooterExample.HeaderFooterViewModel>(screen);
            Assert.Contains("RadButton [Pay $34.99]", screen.Render());

            screen.Do("tap Music");
            Assert.Contains("RadButton [Pay $25.00]", screen.Render());

            // Paying removes only the ticked bills: Phone goes, the unticked Music stays, and the
            // sum drops to $0.00.
            screen.Do("tap PayBillsBtn");
            Assert.DoesNotContain(bills.Items, bill => bill.Name == "Phone");
            Assert.Contains(bills.Items, bill => bill.Name == "Music");
            Assert.Contains("RadButton [Pay $0.00]", screen.Render());
        }

        [Fact]
        public void LayoutsSwitchBetweenGridAndLinearAndGroupsCollapse()
        {
            var screen = Open("ListView", "Layouts");
            var list = FindList(Content(screen), l => l.GroupDescriptors.Count > 0);

            // Grid gives a two-column ListViewGridLayout; Linear puts a ListViewLinearLayout on
            // the same list.
            screen.Do("tap Grid");
            Assert.Equal(2, Assert.IsType<ListViewGridLayout>(list.LayoutDefinition).SpanCount);

            screen.Do("tap Linear");
            Assert.IsType<ListViewLinearLayout>(list.LayoutDefinition);

            // Lunch is a group header: collapsing it hides Tomato Soup, while Herb Omelette,
            // outside that group, stays.
            screen.Do("tap Lunch");
            Assert.DoesNotContain("Tomato Soup", screen.Render());
            Assert.Contains("Herb Omelette", screen.Render());

            screen.Do("tap Lunch");
            Assert.Contains("Tomato Soup", screen.Render());
        }

        [Fact]
        public void ReorderMovesAnItemAndDoneStrikesItAndDeleteRemovesIt()
        {
            var screen = Open("ListView", "Reorder");
            var todo = ViewModel<ListViewExamples.ReorderExample.ReorderViewModel>(screen);

            // After tapping Pay the rent and then Buy groceries, they must be the first and second
            // items.
            screen.Do("tap Pay the rent", "tap Buy groceries");
            Assert.Equal("Pay the rent", todo.Items[0].Header);
            Assert.Equal("Buy groceries", todo.Items[1].Header);

            // DoneButton marks the tapped item done, and the check mark button leaves the render.
            screen.Do("tap Book flights", "tap DoneButton");
            var done = todo.Items.Single(item => item.Header == "Book flights");
            Assert.True(done.IsDone);
            Assert.DoesNotContain("Button [\u2714]", screen.Render());
            // The strike-through is read from a row built by hand: the ItemTemplate's ViewCell
            // View, bound to the done item, must strike its header label.
            var row = ((ViewCell)FindList(Content(screen), l => l.IsItemsReorderEnabled).ItemTemplate.CreateContent()).View;
            row.BindingContext = done;
            Assert.Equal(TextDecorations.Strikethrough, ((Grid)row).Children.OfType<Label>().Single(label => label.Text == "Book flights").TextDecorations);

            screen.Do("tap Call the plumber", "tap DeleteButton");
            Assert.DoesNotContain(todo.Items, item => item.Header == "Call the plumber");
            Assert.Equal(4, todo.Items.Count);
        }

        [Fact]
        public void SelectionOpensANoteWhoseStarAndDeleteWorkAndBackReturns()
        {
            var screen = Open("ListView", "Selection");
            var notes = ViewModel<ListViewExamples.SelectionExample.SelectionViewModel>(screen);

            // Tapping a note opens DetailsView, whose TopFavoriteButton stars the note in the same
            // Items the list shows.
            screen.Do("tap Meeting");
            Assert.IsType<ListViewExamples.SelectionExample.DetailsView>(screen.CurrentPage);
            screen.Do("tap TopFavoriteButton");
            Assert.True(notes.Items.Single(note => note.Title == "Meeting").IsFavorite);

            screen.Do("tap BackButton");
            Assert.IsType<ExamplePage>(screen.CurrentPage);

            // The tapped note is also swiped open: its swipe buttons star and delete too.
            screen.Do("tap FavoriteButton");
            // The swipe star turns IsFavorite back to false, so starring toggles.
            Assert.False(notes.Items.Single(note => note.Title == "Meeting").IsFavorite);

            // After the phone's back, the same note opens again.
            screen.Do("tap Meeting", "back", "tap Meeting");
            Assert.IsType<ListViewExamples.SelectionExample.DetailsView>(screen.CurrentPage);

            // TopDeleteButton removes the note and returns to the list page, where the note no
            // longer renders.
            screen.Do("tap TopDeleteButton");
            Assert.IsType<ExamplePage>(screen.CurrentPage);
            Assert.DoesNotContain(notes.Items, note => note.Title == "Meeting");
            Assert.DoesNotContain("Meeting", screen.Render());
        }

        [Fact]
        public void ThemingShowsTheItemsInAThemedList()
        {
            var screen = Open("ListView", "Theming");

            // The theme chosen last in this run (the app keeps it) is the background on the line under the list.
            var text = screen.Render();
            Assert.Contains("  RadListView\n    (BackgroundColor: ", text);
            Assert.Contains(")\n    Amsterdam\n    Berlin", text);
            // The list is the direct Content of the ContentView that forms the page content, and
            // its ThemesBehavior style class is TelerikTheme.
            var list = Assert.IsType<RadListView>(((ContentView)Content(screen)).Content);
            Assert.Equal("TelerikTheme", ThemesBehavior.GetStyleClass(list));
        }

        // ---- TreeView ----

        [Fact]
        public void TreeCustomizationExpandsAndCollapsesNodes()
        {
            var screen = Open("TreeView", "Customization").Do("tap Europe", "tap Italy");
            // Tapping Europe and then Italy expands both, so Rome is listed right under Italy;
            // tapping Europe again hides its whole branch, while Asia stays.
            Assert.Contains("ItemText \"Italy\"\n    ItemText \"Rome\"", screen.Render());

            screen.Do("tap Europe");
            Assert.DoesNotContain("Italy", screen.Render());
            Assert.Contains("ItemText \"Asia\"", screen.Render());
        }

        [Fact]
        public void FirstLookActivatesRemovesAndOpensFolders()
        {
            var screen = Open("TreeView", "First Look").Do("tap Inbox", "tap Work");
            var mail = ViewModel<TreeViewExamples.FirstLookExample.FirstLookViewModel>(screen);
            var inbox = mail.Account.Folders[0];
            // After Inbox and then Work, Inbox's first subfolder is active and Inbox no longer is;
            // the ✖ remove button renders on the line under Work.
            Assert.True(inbox.Folders[0].IsActive);
            Assert.False(inbox.IsActive);
            Assert.Contains("Label \"Work\"\n    RadButton [\u2716]", screen.Render());

            screen.Do("tap Family", "tap \u2716");
            Assert.DoesNotContain(inbox.Folders, folder => folder.Name == "Family");

            // After two taps on Work, its DetailsView opens and shows Quarterly report; ← returns
            // to the ExamplePage.
            screen.Do("tap Work", "tap Work");
            Assert.IsType<TreeViewExamples.FirstLookExample.DetailsView>(screen.CurrentPage);
            Assert.Contains("Quarterly report", screen.Render());

            screen.Do("tap \u2190");
            Assert.IsType<ExamplePage>(screen.CurrentPage);
        }

        [Fact]
        public void LoadOnDemandLoadsAFoldersChildrenWhenItExpands()
        {
            var screen = Open("TreeView", "Load On Demand");
            // The tree's view model sits on the layout inside the ContentView, not on the page;
            // Source[0] is Documents, whose Children stay empty until it is expanded.
            var drive = (TreeViewExamples.LoadOnDemandExample.ExampleViewModel)((Layout<View>)((ContentView)Content(screen)).Content).BindingContext;
            var documents = (TreeViewExamples.LoadOnDemandExample.FolderViewModel)drive.Source[0];
            Assert.Empty(documents.Children);
            Assert.DoesNotContain("Resume.docx", screen.Render());

            screen.Do("tap Documents");

            // Expanding fills Children in order, a Work folder and then two files; each name is
            // read from FolderViewModel or FileViewModel, by type.
            Assert.Equal(new[] { "Work", "Resume.docx", "Budget.xlsx" }, documents.Children.Select(child => (child as TreeViewExamples.LoadOnDemandExample.FolderViewModel)?.Name ?? ((TreeViewExamples.LoadOnDemandExample.FileViewModel)child).Name));
            Assert.Contains("ItemText \"Documents\"\n    RadBusyIndicator not busy", screen.Render());
            Assert.Contains("ItemText \"Resume.docx\"", screen.Render());
        }

        /// <summary>
        /// Depth-first over logical children: returns the element when it is a matching
        /// RadListView, otherwise the first match among its children in order, or null when none
        /// matches.
        /// </summary>
        private static RadListView FindList(Element element, System.Func<RadListView, bool> which)
        {
            if (element is RadListView list && which(list))
            {
                return list;
            }

            return ((IElementController)element).LogicalChildren.Select(child => FindList(child, which)).FirstOrDefault(found => found != null);
        }
    }
}
