/*
 * Builds a Xamarin.Forms view whose layout InitializeComponent loads from its XAML.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListViewControl.SelectionExample
{
  public partial class SelectionView : ContentView
  {
    public SelectionView()
    {
      InitializeComponent();
    }
  }
}
