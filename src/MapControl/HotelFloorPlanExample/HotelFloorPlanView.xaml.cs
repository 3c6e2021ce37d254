/*
 * Builds the floor-plan map, binds a new view model, then sets the map view to the rooms layer's
 * best view, with corners shifted on Android.
 */
using System.CodeDom.Compiler;
using Telerik.XamarinForms.ShapefileReader;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.MapControl.HotelFloorPlanExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HotelFloorPlanView : ContentView
	{
		public HotelFloorPlanView()
		{
			InitializeComponent();

			this.BindingContext = new HotelFloorPlanViewModel();

			// Android moves latitude outward and longitude inward by 0.01 at each corner;
			// elsewhere zero keeps the best view unchanged.
			double adjustment = Device.RuntimePlatform == "Android" ? 0.01 : 0;

			// roomsLayer exists only after InitializeComponent has run.
			var bestView = this.roomsLayer.GetBestView();

			Location northwest = new Location(bestView.Northwest.Latitude + adjustment, bestView.Northwest.Longitude + adjustment);
			Location southeast = new Location(bestView.Southeast.Latitude - adjustment, bestView.Southeast.Longitude - adjustment);

			this.map.SetView(new LocationRect(northwest, southeast));
		}
	}
}
