/*
 * Keeps, as text, the side each of three panels docks to, and on/off flags for four panels. These
 * are ready for pickers and switches to bind to two-way. The dock names are the same words
 * StringToDockConverter parses into Dock values, so each one chosen here reaches the layout as the
 * matching side. All panels start visible, with the title on top, the list on the left and
 * navigation at the bottom.
 */
using System.Collections.Generic;

namespace TORRIVEX.Examples.DockLayoutControl.FirstLookExample
{
    /// <summary>
    /// Where the title, list and navigation panels dock, and which panels show.
    /// </summary>
    public class FirstLookViewModel : ViewModelBase
    {
        /// <summary>
        /// The initial sides must be among DockPickerOptions, or the pickers would start with no
        /// matching entry.
        /// </summary>
        private string titlePanelDock = "Top";
        private string listPanelDock = "Left";
        private string navigationPanelDock = "Bottom";
        private bool isTitlePanelVisible = true;
        private bool isListPanelVisible = true;
        private bool isNavigationPanelVisible = true;
        /// <summary>
        /// The content panel has only a visibility flag here, no dock side.
        /// </summary>
        private bool isContentPanelVisible = true;

        /// <summary>
        /// Each entry is parsed as a Dock member name by the converter, so a name that is not a
        /// Dock member would throw there.
        /// </summary>
        public IList<string> DockPickerOptions { get; } = new List<string> { "Left", "Top", "Right", "Bottom" };

        public string TitlePanelDock
        {
            get { return this.titlePanelDock; }
            set { this.UpdateValue(ref this.titlePanelDock, value); }
        }

        public string ListPanelDock
        {
            get { return this.listPanelDock; }
            set { this.UpdateValue(ref this.listPanelDock, value); }
        }

        public string NavigationPanelDock
        {
            get { return this.navigationPanelDock; }
            set { this.UpdateValue(ref this.navigationPanelDock, value); }
        }

        public bool IsTitlePanelVisible
        {
            get { return this.isTitlePanelVisible; }
            set { this.UpdateValue(ref this.isTitlePanelVisible, value); }
        }

        public bool IsListPanelVisible
        {
            get { return this.isListPanelVisible; }
            set { this.UpdateValue(ref this.isListPanelVisible, value); }
        }

        public bool IsNavigationPanelVisible
        {
            get { return this.isNavigationPanelVisible; }
            set { this.UpdateValue(ref this.isNavigationPanelVisible, value); }
        }

        public bool IsContentPanelVisible
        {
            get { return this.isContentPanelVisible; }
            set { this.UpdateValue(ref this.isContentPanelVisible, value); }
        }
    }
}
