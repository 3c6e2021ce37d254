using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
	public partial class ContextMenuView : ContentView
	{
		/// <summary>
		/// Code-behind for the context menu example; layout lives in the XAML file.
		/// </summary>
		public ContextMenuView()
		{
			// Builds the controls declared in XAML; must run before touching named elements.
			InitializeComponent();

			// The rows with their menu button and the menu itself are built in code
			// (ContextMenuView.ItemTemplate.cs and .ContextMenuTemplate.cs): the tree's descriptors
			// and the rows' popups take them.
			this.Resources["popupContent"] = new DataTemplate(new ContextMenuTemplate(this).LoadDataTemplate);
			var itemTemplate = this.CreateItemTemplate();
			foreach (var descriptor in treeView.Descriptors)
			{
				descriptor.ItemTemplate = itemTemplate;
			}
		}
	}
}
