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
		}
	}
}
