/*
 * Code-behind for a ContentView whose XAML layout is compiled at build time; constructing it only
 * loads that markup.
 */
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample {
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class BorderIntegrationView : global::Xamarin.Forms.ContentView {
		public BorderIntegrationView () {
			// Builds the child elements declared in the XAML; without this call the view stays
			// empty.
			InitializeComponent ();
		}
	}
}
