/*
 * Backs the drawer's settings page: a list of every transition type to pick from, the side the
 * drawer opens from, set by four commands, and the fixed item names the drawer lists. The selected
 * transition and location start as SlideInOnTop and Left, and each change goes through UpdateValue
 * so bound controls see it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace TORRIVEX.Examples.SideDrawerControl.SettingsExample
{
    /// <summary>
    /// The drawer's settings: the transition it opens with and the side it opens from, and the items
    /// it lists.
    /// </summary>
    public class SettingsViewModel : ViewModelBase
    {
        private SideDrawerTransitionType selectedTransition = SideDrawerTransitionType.SlideInOnTop;
        private SideDrawerLocation selectedLocation = SideDrawerLocation.Left;

        public SettingsViewModel()
        {
            // Enum.GetValues returns every member of SideDrawerTransitionType, so a new transition
            // type shows up in the picker with no change here.
            this.Transitions = new ObservableCollection<SideDrawerTransitionType>(Enum.GetValues(typeof(SideDrawerTransitionType)).Cast<SideDrawerTransitionType>());
            this.Items = new ObservableCollection<string> { "Inbox", "Starred", "Sent", "Drafts", "Trash" };
            // Each command only sets SelectedLocation, so a binding to that property sees the
            // change the same way as a direct set.
            this.TopCommand = new Command(() => this.SelectedLocation = SideDrawerLocation.Top);
            this.LeftCommand = new Command(() => this.SelectedLocation = SideDrawerLocation.Left);
            this.RightCommand = new Command(() => this.SelectedLocation = SideDrawerLocation.Right);
            this.BottomCommand = new Command(() => this.SelectedLocation = SideDrawerLocation.Bottom);
        }

        public ObservableCollection<SideDrawerTransitionType> Transitions { get; }

        public ObservableCollection<string> Items { get; }

        public SideDrawerTransitionType SelectedTransition
        {
            get { return this.selectedTransition; }
            set { this.UpdateValue(ref this.selectedTransition, value); }
        }

        public SideDrawerLocation SelectedLocation
        {
            get { return this.selectedLocation; }
            set { this.UpdateValue(ref this.selectedLocation, value); }
        }

        public ICommand TopCommand { get; }

        public ICommand LeftCommand { get; }

        public ICommand RightCommand { get; }

        public ICommand BottomCommand { get; }
    }
}
