/*
 * Code-behind for a XAML resource dictionary whose constructor fills it from the paired markup.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.TabViewControl.RestaurantMenuExample
{
	public partial class Resources : ResourceDictionary
	{
		public Resources()
		{
			InitializeComponent();
		}
	}
}
