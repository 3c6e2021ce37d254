/*
 * Builds one borderless fill style for each room state up front, then for each map shape reads the
 * shape's state attribute and returns the style for that state. A shape that isn't an IShape, has
 * no state attribute, or names an unknown state gets null.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.XamarinForms.Map;
using Telerik.XamarinForms.ShapefileReader;
using Xamarin.Forms;

namespace TORRIVEX.Examples.MapControl.HotelFloorPlanExample
{
    /// <summary>
    /// Fills each room with the colour of the state its State attribute names.
    /// </summary>
    public class RoomStyleSelector : MapShapeStyleSelector
    {
        private readonly Dictionary<string, MapShapeStyle> styles;

        public RoomStyleSelector(IEnumerable<RoomState> roomStates)
        {
            // ToDictionary throws if two room states share the same State name.
            this.styles = roomStates.ToDictionary(s => s.State, s => new MapShapeStyle { FillColor = s.StateColor, StrokeWidth = 0 });
        }

        public override MapShapeStyle SelectStyle(object shape, BindableObject container)
        {
            var state = (shape as IShape)?.GetAttribute(HotelFloorPlanViewModel.StateAttribute) as string;
            return state != null && this.styles.TryGetValue(state, out var style) ? style : null;
        }
    }
}
