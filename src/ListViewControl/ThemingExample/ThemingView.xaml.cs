/*
 * Code-behind for a XAML-defined view; its constructor just loads the markup.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace TORRIVEX.Examples.ListViewControl.ThemingExample
{
	public partial class ThemingView : ContentView
	{
		public ThemingView ()
		{
			// Builds the child elements declared in the paired XAML file.
			InitializeComponent ();
		}
	}
}
