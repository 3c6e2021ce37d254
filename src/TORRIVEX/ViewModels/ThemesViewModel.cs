/*
 * Holds the colour themes and applies the chosen one by setting its first colour as the background
 * of the views it is given. The theme list and its IsSelected flags are static, so the choice is
 * shared by every instance and carried into each example opened later through ApplyChosen.
 */
using System.Collections.Generic;
using System.Linq;
using TORRIVEX.Models;
using Xamarin.Forms;

namespace TORRIVEX.ViewModels
{
    /// <summary>
    /// The themes the example's themed controls can take: the chosen theme's first colour becomes
    /// their background.
    /// </summary>
    public class ThemesViewModel : ViewModelBase
    {
        /// <summary>
        /// Exactly one theme is meant to have IsSelected set; SelectedTheme and ApplyChosen call
        /// First on it, which throws if none is.
        /// </summary>
        private static readonly List<Theme> AllThemes = new List<Theme>
        {
            new Theme { Name = "Light", Color1 = Color.White, Color2 = Color.FromHex("#0E88F2"), Color3 = Color.FromHex("#4A4E52"), IsSelected = true },
            new Theme { Name = "Dark", Color1 = Color.FromHex("#1E1E1E"), Color2 = Color.FromHex("#5AB0FF"), Color3 = Color.FromHex("#E0E0E0") },
            new Theme { Name = "Ocean", Color1 = Color.FromHex("#E3F4F9"), Color2 = Color.FromHex("#0097A7"), Color3 = Color.FromHex("#004D61") },
            new Theme { Name = "Forest", Color1 = Color.FromHex("#EEF5E9"), Color2 = Color.FromHex("#558B2F"), Color3 = Color.FromHex("#33691E") }
        };

        private readonly IReadOnlyList<VisualElement> themedViews;

        public ThemesViewModel(IReadOnlyList<VisualElement> themedViews)
        {
            this.themedViews = themedViews;
            this.Title = "Themes";
        }

        public IReadOnlyList<Theme> Themes => AllThemes;

        public Theme SelectedTheme
        {
            get { return AllThemes.First(theme => theme.IsSelected); }
            set
            {
                // Picking the theme already chosen, or null, does nothing, so the views are not
                // repainted without need.
                if (value == null || value.IsSelected)
                {
                    return;
                }

                foreach (var theme in AllThemes)
                {
                    theme.IsSelected = theme == value;
                }

                Paint(this.themedViews, value);
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gives a newly opened example's views the theme chosen before; the first theme is their
        /// own look.
        /// </summary>
        public static void ApplyChosen(IEnumerable<VisualElement> views)
        {
            var chosen = AllThemes.First(theme => theme.IsSelected);
            // When the first theme is chosen, a new example's views keep the backgrounds they
            // declare.
            if (chosen != AllThemes[0])
            {
                Paint(views, chosen);
            }
        }

        private static void Paint(IEnumerable<VisualElement> views, Theme theme)
        {
            foreach (var view in views)
            {
                // Only the background changes; the theme's second and third colours are not
                // applied here.
                view.BackgroundColor = theme.Color1;
            }
        }
    }
}
