using System.Collections.ObjectModel;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
    /// <summary>
    /// The ListView tab's data: the category tiles and the task cards.
    /// </summary>
    public class ListViewIntegrationViewModel : ViewModelBase
    {
        public ListViewIntegrationViewModel()
        {
            // Colours are hex strings, not Color values. Icons are single characters.
            this.Categories = new ObservableCollection<Category>
            {
                new Category { Icon = "\u2708", Color = "#F85880" },
                new Category { Icon = "\u2615", Color = "#F07D34" },
                new Category { Icon = "\u266B", Color = "#F7A546" },
                new Category { Icon = "\u2665", Color = "#0E88F2" },
                new Category { Icon = "\u2602", Color = "#00B294" }
            };
            // Each task reuses a category's colour in the same order. Abbreviation is the title's
            // initials, so "Design review" gives "DR".
            this.Tasks = new ObservableCollection<TaskItem>
            {
                new TaskItem { Color = "#F85880", Abbreviation = "DR", Title = "Design review", Subtitle = "Go through the new screens with the team", Date = "Mon, 14 Dec" },
                new TaskItem { Color = "#F07D34", Abbreviation = "BR", Title = "Budget report", Subtitle = "Send the quarter's figures to finance", Date = "Tue, 15 Dec" },
                new TaskItem { Color = "#F7A546", Abbreviation = "TP", Title = "Trip planning", Subtitle = "Book the flights and the hotel for the conference", Date = "Wed, 16 Dec" },
                new TaskItem { Color = "#0E88F2", Abbreviation = "CL", Title = "Client call", Subtitle = "Talk through the release notes", Date = "Thu, 17 Dec" }
            };
        }

        /// <summary>
        /// Both collections are filled once in the constructor and never reassigned.
        /// </summary>
        public ObservableCollection<Category> Categories { get; }

        public ObservableCollection<TaskItem> Tasks { get; }
    }
}
