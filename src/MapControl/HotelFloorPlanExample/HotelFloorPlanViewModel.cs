/*
 * Loads a hotel floor plan and lets the user register or release the selected room. Six map
 * sources come from embedded resources: five shapefile layers and the rooms' .dbf table. Selecting
 * a room runs UpdateRegistration, which sets the button text and whether it is enabled from the
 * room's State attribute. Register switches a room between Available and Occupied, reports the
 * change, swaps in a new style selector and runs UpdateRegistration again. IsRegisterEnabled
 * drives the command's CanExecute.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Telerik.XamarinForms.Map;
using Telerik.XamarinForms.ShapefileReader;
using Xamarin.Forms;

namespace TORRIVEX.Examples.MapControl.HotelFloorPlanExample
{
    /// <summary>
    /// The hotel's floor plan: its layers' shapefiles, the rooms' states from the rooms' table, and
    /// the registration of the selected room: an available room is registered (occupied), an
    /// occupied one released (available); rooms in other states cannot be.
    /// </summary>
    public class HotelFloorPlanViewModel : ViewModelBase
    {
        /// <summary>
        /// These are the attribute names that Register and UpdateRegistration read and write on
        /// room shapes.
        /// </summary>
        public const string NameAttribute = "Name";
        public const string StateAttribute = "State";
        /// <summary>
        /// These are compared with == as exact, case-sensitive strings. Cleaning and Out of Order
        /// match neither, so rooms in those states leave the button disabled.
        /// </summary>
        private const string Available = "Available";
        private const string Occupied = "Occupied";

        private MapShapeStyleSelector shapeStyleSelector;
        private object selectedRoom;
        private string registrationOperationText;
        private string registrationText = "REGISTER";
        /// <summary>
        /// This starts false, so RegisterCommand is disabled until an Available or Occupied room is
        /// selected.
        /// </summary>
        private bool isRegisterEnabled;

        public HotelFloorPlanViewModel()
        {
            // Each call throws if no embedded resource name ends with the expected suffix.
            this.BaseSource = FromShapes("base.shp");
            this.CorridorsSource = FromShapes("corridors.shp");
            this.ServiceRoomsSource = FromShapes("servicerooms.shp");
            this.LiftsAndLaddersSource = FromShapes("liftsandladders.shp");
            this.RoomsSource = FromShapes("rooms.shp");
            this.RoomsDataSource = FromShapes("rooms.dbf");
            this.RoomStates = new ObservableCollection<RoomState>
            {
                new RoomState { State = Available, StateColor = Color.FromHex("#7ED321") },
                new RoomState { State = Occupied, StateColor = Color.FromHex("#FE6078") },
                new RoomState { State = "Cleaning", StateColor = Color.FromHex("#F5A623") },
                new RoomState { State = "Out of Order", StateColor = Color.FromHex("#9B9B9B") },
            };
            this.shapeStyleSelector = new RoomStyleSelector(this.RoomStates);
            // This is set on the field because nothing can be bound yet while the constructor
            // runs.
            this.registrationOperationText = "Select a room to register or release it.";
            // IsRegisterEnabled's setter casts this command, so that property must not be set
            // before this line.
            this.RegisterCommand = new Command(this.Register, () => this.IsRegisterEnabled);
        }

        public MapSource BaseSource { get; }

        public MapSource CorridorsSource { get; }

        public MapSource ServiceRoomsSource { get; }

        public MapSource LiftsAndLaddersSource { get; }

        public MapSource RoomsSource { get; }

        public MapSource RoomsDataSource { get; }

        public ObservableCollection<RoomState> RoomStates { get; }

        public MapShapeStyleSelector ShapeStyleSelector
        {
            get { return this.shapeStyleSelector; }
            set { this.UpdateValue(ref this.shapeStyleSelector, value); }
        }

        public object SelectedRoom
        {
            get { return this.selectedRoom; }
            set
            {
                // Only a real change recomputes the registration; selecting the same object again
                // does nothing.
                if (this.UpdateValue(ref this.selectedRoom, value))
                {
                    this.UpdateRegistration();
                }
            }
        }

        public string RegistrationOperationText
        {
            get { return this.registrationOperationText; }
            set { this.UpdateValue(ref this.registrationOperationText, value); }
        }

        public string RegistrationText
        {
            get { return this.registrationText; }
            set { this.UpdateValue(ref this.registrationText, value); }
        }

        public bool IsRegisterEnabled
        {
            get { return this.isRegisterEnabled; }
            set
            {
                if (this.UpdateValue(ref this.isRegisterEnabled, value))
                {
                    ((Command)this.RegisterCommand).ChangeCanExecute();
                }
            }
        }

        public ICommand RegisterCommand { get; }

        private static MapSource FromShapes(string fileName)
        {
            var assembly = typeof(HotelFloorPlanViewModel).Assembly;
            // Example: rooms.dbf matches a name ending in .HotelFloorPlanExample.Shapes.rooms.dbf,
            // whatever namespace prefix comes before it.
            return MapSource.FromResource(assembly.GetManifestResourceNames().First(n => n.EndsWith(".HotelFloorPlanExample.Shapes." + fileName)), assembly);
        }

        private void Register()
        {
            // The direct cast relies on the command being enabled, which needs SelectedRoom to be
            // an IShape in the Available or Occupied state.
            var room = (IShape)this.SelectedRoom;
            var name = room.GetAttribute(NameAttribute);
            if ((string)room.GetAttribute(StateAttribute) == Available)
            {
                room.SetAttribute(StateAttribute, Occupied);
                this.RegistrationOperationText = $"{name} is registered.";
            }
            else
            {
                // This branch is reached for Occupied rooms, the only other state that enables the
                // command.
                room.SetAttribute(StateAttribute, Available);
                this.RegistrationOperationText = $"{name} is released.";
            }

            // A new selector makes the rooms layer fill the room with its new state's colour.
            this.ShapeStyleSelector = new RoomStyleSelector(this.RoomStates);
            // After registering, the room is Occupied, so the button now reads RELEASE and stays
            // enabled.
            this.UpdateRegistration();
        }

        private void UpdateRegistration()
        {
            // No room, or an object that is not an IShape, gives a null state: the text is
            // REGISTER and the button is disabled.
            var state = (this.SelectedRoom as IShape)?.GetAttribute(StateAttribute) as string;
            this.RegistrationText = state == Occupied ? "RELEASE" : "REGISTER";
            this.IsRegisterEnabled = state == Available || state == Occupied;
        }
    }
}
