using TORRIVEX.Views;

using Telerik.XamarinForms.Common;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
	public partial class ContextMenuView : ContentView
	{
	}
}
