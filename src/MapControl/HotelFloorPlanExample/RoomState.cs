using Xamarin.Forms;

namespace TORRIVEX.Examples.MapControl.HotelFloorPlanExample
{
    /// <summary>
    /// A state a room can be in and the colour the floor plan fills such a room with.
    /// </summary>
    public class RoomState
    {
        public string State { get; set; }

        public Color StateColor { get; set; }

        public override string ToString() => this.State;
    }
}
