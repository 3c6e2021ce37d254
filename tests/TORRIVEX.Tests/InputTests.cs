/*
 * Drives the ComboBox, AutoCompleteView, Entry, NumericInput, Rating and ImageEditor examples
 * through the phone's text commands. It then checks the rendered screen text or the live controls
 * and view models taken from the current page. All collects controls of one type by walking
 * logical children from the page content. Suggestions reads the autocomplete's suggestion list
 * only while it is visible. SavedPath cuts a saved file's path out of the rendered alert. Tests
 * waiting for a banner to close sleep past it, and the image test feeds a photo path through
 * Console.In and restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Phone;
using SkiaSharp;
using Telerik.XamarinForms.ImageEditor;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using TORRIVEX.Views;
using Xamarin.Forms;
using Xunit;

namespace TORRIVEX.Tests
{
    public class InputTests
    {
        [Fact]
        public void ComboBoxConfigurationSettingsChangeTheComboAtOnce()
        {
            var screen = PhoneStart.App().Do("tap ComboBox", "tap Configuration");
            // Single also asserts that the example shows exactly one combo box.
            var combo = All<RadComboBox>(screen).Single();

            screen.Do("set Switch #4 = true", "set Picker #3 = Contains", "set Picker #4 = Country");
            // With the settings made editable, contains-matching and searching by country, typing
            // "garia" matches a country and selects its city.
            screen.Do("set RadComboBox = garia");
            Assert.True(combo.IsEditable);
            Assert.Equal("Sofia", ((dynamic)combo.SelectedItem).Name);

            // Multiple selection keeps the tap order, and the last switch is expected to open the
            // drop-down.
            screen.Do("set Picker #2 = Multiple", "tap Tokyo", "tap Paris", "set Switch = true");
            Assert.Equal(new[] { "Tokyo", "Paris" }, combo.SelectedItems.Cast<dynamic>().Select(c => (string)c.Name));
            Assert.True(combo.IsDropDownOpen);
        }

        [Fact]
        public void ComboBoxCustomizationSelectsAllStoresAndRemovesATokensStore()
        {
            var screen = PhoneStart.App().Do("tap ComboBox", "tap Customization", "tap Select All Stores");
            var viewModel = (Examples.ComboBoxControl.CustomizationExample.CustomizationViewModel)screen.CurrentPage.BindingContext;
            Assert.Equal(6, viewModel.SelectedStores.Count);
            Assert.True(viewModel.SelectAllChecked);

            // The filter marks the matched part of each store name in brackets. Tapping ✕ removes
            // the first store's token, leaving five selected.
            screen.Do("set Find Store = Lon", "tap \u2715");
            Assert.Equal(5, viewModel.SelectedStores.Count);
            Assert.DoesNotContain(viewModel.Stores[0], viewModel.SelectedStores);
            Assert.Contains("[Lon]don", screen.Render());

            // Select All toggles: with one store missing it selects all six again, and the next
            // tap clears them all.
            screen.Do("tap Select All Stores");
            Assert.Equal(6, viewModel.SelectedStores.Count);
            screen.Do("tap Select All Stores");
            Assert.Empty(viewModel.SelectedStores);
        }

        [Fact]
        public void ComboBoxFindJobsShowsTheNotificationAndClosesIt()
        {
            var screen = PhoneStart.App().Do("tap ComboBox", "tap First Look");
            var viewModel = (Examples.ComboBoxControl.FirstLookExample.FirstLookViewModel)screen.CurrentPage.BindingContext;
            screen.Do("tap Find Jobs");
            Assert.True(viewModel.IsJobSearchNotificationOpen);
            Assert.Contains("Job Search started", screen.Render());
            // While the notification is open, the search command must be disabled.
            Assert.False(viewModel.SearchJobButtonCommand.CanExecute(null));

            // Waits past the notification's display time. The next tap goes through Run, which
            // returns the phone's reply instead of the screen.
            Thread.Sleep(1700);
            screen.Run("tap Job Search");
            Assert.False(viewModel.IsJobSearchNotificationOpen);
            Assert.DoesNotContain("Job Search started", screen.Render());
            Assert.True(viewModel.SearchJobButtonCommand.CanExecute(null));
        }

        [Fact]
        public void AutoCompleteSuggestsCitiesAndShowsTheChosenOneByTheFormatter()
        {
            var screen = PhoneStart.App().Do("tap AutoCompleteView", "tap Configuration",
                "set DisplayTextFormatterPicker = Population", "set CompletionModePicker = Contains", "set RadAutoCompleteView = fi");
            var search = All<RadAutoCompleteView>(screen).Single();
            // Contains-matching on "fi" finds only one city. The Population formatter later
            // decides the text shown for the chosen one.
            Assert.Equal(new[] { "Sofia" }, Suggestions(search).Select(c => (string)c.Name));

            screen.Do("set RadAutoCompleteView = ai");
            Assert.Equal(new[] { "Shanghai", "Cairo", "Mumbai", "Buenos Aires" }, Suggestions(search).Select(c => (string)c.Name));

            screen.Do("tap Cairo");
            // The chosen city's population is shown with thousands separators, and the suggestion
            // list must close.
            Assert.Equal("20,076,000", search.Text);
            Assert.False(search.SuggestionView.IsVisible);
        }

        [Fact]
        public void AutoCompleteSendingShowsTheBannerThenEmptiesBothFieldsAndCancelEmptiesThemAtOnce()
        {
            var screen = PhoneStart.App().Do("tap AutoCompleteView", "tap First Look",
                "set To: = al", "tap Alice Johnson", "set Cc/Bcc: = ch", "tap Chris Wilson", "tap sendMailButton");
            var fields = All<RadAutoCompleteView>(screen);
            Assert.Contains("Email sent.", screen.Render());
            // Right after sending, both fields still hold their tokens; they empty only when the
            // banner goes away.
            Assert.Single(fields[0].Tokens);
            Assert.Single(fields[1].Tokens);

            // Sleeps longer than the banner lasts, then taps through Run, after which both fields
            // must be empty.
            Thread.Sleep(2200);
            screen.Run("tap Subject:");
            Assert.DoesNotContain("Email sent.", screen.Render());
            Assert.Empty(fields[0].Tokens);
            Assert.Empty(fields[1].Tokens);

            // Cancel must empty the field at once, without the banner delay.
            screen.Do("set To: = ad", "tap Adam Smith", "tap cancelMailButton");
            Assert.Empty(fields[0].Tokens);
        }

        [Fact]
        public void RemoteSearchShowsTheChosenMoviesDetails()
        {
            var screen = PhoneStart.App().Do("tap AutoCompleteView", "tap Remote Search", "set Search for a movie = orbit", "tap Orbit of Glass");

            var text = screen.Render();
            Assert.Contains("Lena Novak, Idris Vale", text);
            Assert.Contains("The crew of a mining station", text);
        }

        [Fact]
        public void EntrySettingsChangeTheTopEntry()
        {
            var screen = PhoneStart.App().Do("tap Entry", "tap Configuration",
                "set entry = Hello world", "set keyboardPicker = Email", "set textColorPicker = Red",
                "set fontSizePicker = Large", "set Enter WaterMarkText = Your name");
            var entry = All<RadEntry>(screen).First();
            // The entry starts with a length cap that keeps five characters: "Hello world" becomes
            // "Hello".
            Assert.Equal("Hello", entry.Text);
            Assert.Equal(Keyboard.Email, entry.Keyboard);
            Assert.Equal(Color.Red, entry.TextColor);
            // The font size is compared with the platform's named Large size, not a fixed number.
            Assert.Equal(Device.GetNamedSize(NamedSize.Large, typeof(RadEntry)), entry.FontSize);
            Assert.Equal("Your name", entry.WatermarkText);

            // Raising the cap to 8 and retyping keeps "Hello wo". The switch turns on password
            // masking.
            screen.Do("set maxLengthNumeric = 8", "set entry = Hello world", "set Switch = true");
            Assert.Equal("Hello wo", entry.Text);
            Assert.True(entry.IsPassword);
        }

        [Fact]
        public void EntryRegisterCreatesTheAccountOnceEveryFieldIsFilled()
        {
            var screen = PhoneStart.App().Do("tap Entry", "tap First Look", "set FirstNameEntry = Ann", "tap RadButton");
            Assert.Contains("Please fill in every field.", screen.Render());

            screen.Do("tap OK", "set UsernameEntry = ann_from_the_north", "set EmailAddressEntry = ann@example.com",
                "set PhoneEntry = 555 0100", "set PasswordEntry = secret", "tap RadButton");
            // The username appears cut to ten characters: "ann_from_the_north" shows as
            // "ann_from_t".
            Assert.Contains("Welcome, Ann! The account ann_from_t (ann@example.com, 555 0100) is created.", screen.Render());
        }

        [Fact]
        public void NumericInputCalculatesTheDailyCalories()
        {
            // The age typed as 40 is raised to 41 by "+" before calculating, and the render shows
            // both the total and the new value.
            var screen = PhoneStart.App().Do("tap NumericInput", "tap First Look", "tap Female", "set NumericInputEntry = 40", "tap +", "tap CALCULATE");

            Assert.Contains("Calories: 2065", screen.Render());
            Assert.Contains("NumericInputEntry \"41\"", screen.Render());
            screen.Do("tap Male", "set WeightNumeric = 0");
            // A zero weight must disable the button. Run returns the phone's refusal instead of
            // tapping.
            Assert.Equal("'CALCULATE' is disabled", screen.Run("tap CALCULATE"));
        }

        [Fact]
        public void RestaurantReviewTakesTheRatingsAndCancelAndSendGoBack()
        {
            var screen = PhoneStart.App().Do("tap Rating", "tap Restaurant Review", "set RadShapeRating = 4");
            var viewModel = (Examples.RatingControl.RestaurantReviewExample.RestaurantReviewViewModel)screen.CurrentPage.BindingContext;
            Assert.Null(viewModel.Title);
            var ratings = All<RadShapeRating>(screen);
            // The second and third ratings are set on the controls themselves, and the view model
            // must follow through its bindings.
            ratings[1].Value = 3;
            ratings[2].Value = 5;
            Assert.Equal((4d, 3d, 5d), (viewModel.FoodRating, viewModel.AmbienceRating, viewModel.ServiceRating));

            screen.Do("tap SEND");
            Assert.IsType<ExamplesView>(screen.CurrentPage);
            screen.Do("tap Restaurant Review", "tap CANCEL");
            Assert.IsType<ExamplesView>(screen.CurrentPage);
        }

        [Fact]
        public void RatingsFollowTheChosenTheme()
        {
            var screen = PhoneStart.App().Do("tap Rating", "tap Theming", "set RadShapeRating = 5");
            var ratings = All<RadShapeRating>(screen);
            // The first rating was set to 5; the other three keep their starting values.
            Assert.Equal(new[] { 5d, 2d, 3d, 4d }, ratings.Select(r => r.Value));

            screen.Do("tap AppBarRightButton", "tap Change Theme", "tap Ocean", "back");
            // Picking the Ocean theme and going back must recolour every rating's background.
            Assert.All(ratings, rating => Assert.Equal(Color.FromHex("#E3F4F9"), rating.BackgroundColor));
        }

        [Fact]
        public void CustomToolbarCropsToTheChosenShapeLoadsAPickedPhotoAndSavesIt()
        {
            var photo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            // Writes an 8×4 solid red PNG to a temporary file so the results can be checked
            // against known sizes and colours.
            using (var picture = new SKBitmap(8, 4))
            using (var file = File.Create(photo))
            {
                picture.Erase(SKColors.Red);
                picture.Encode(file, SKEncodedImageFormat.Png, 100);
            }

            var screen = PhoneStart.App().Do("tap ImageEditor", "tap Custom Toolbar");
            var input = Console.In;
            // The photo picker reads its path from console input. The finally block restores the
            // reader even if the tap throws.
            Console.SetIn(new StringReader(photo + "\n"));
            try
            {
                screen.Do("tap \u25A6");
            }
            finally
            {
                Console.SetIn(input);
            }

            // Rotating left turns 8×4 into 4×8, and the circle crop with ratio 1 then gives a 4×4
            // result.
            screen.Do("tap Rotate Left", "tap Crop", "tap Circle");
            var crop = All<CropToolbarItem>(screen).Single();
            Assert.IsType<Xamarin.Forms.Shapes.EllipseGeometry>(crop.Tool.Geometry);

            screen.Do("tap Apply");
            Assert.Equal(new[] { "Rotate left", "Crop to ellipse, ratio 1" }, All<RadImageEditor>(screen).Single().Edits);

            screen.Do("tap Save");
            using (var saved = SKBitmap.Decode(SavedPath(screen)))
            {
                Assert.Equal((4, 4), (saved.Width, saved.Height));
                // Outside the ellipse the corner must be at least partly transparent, while the
                // centre keeps the original red.
                Assert.True(saved.GetPixel(0, 0).Alpha < 255 && saved.GetPixel(2, 2) == SKColors.Red);
            }

            screen.Do("tap OK", "tap Discard");
            Assert.IsType<ExamplesView>(screen.CurrentPage);
        }

        [Fact]
        public void FirstLookSavesTheEditorsImageAndDiscardGoesBack()
        {
            var screen = PhoneStart.App().Do("tap ImageEditor", "tap First Look", "tap Rotate Left", "tap Crop", "tap Apply", "tap Save");

            using (var saved = SKBitmap.Decode(SavedPath(screen)))
            {
                // The First Look example's own image, rotated and cropped with the default tool,
                // is expected to save at 2×4.
                Assert.Equal((2, 4), (saved.Width, saved.Height));
            }

            screen.Do("tap OK", "tap Discard");
            Assert.IsType<ExamplesView>(screen.CurrentPage);
        }

        private static string SavedPath(Screen screen)
        {
            const string Saved = "The image is saved to ";
            var text = screen.Render();
            // The path runs from just after the prefix to the next double quote: '...saved to
            // /x/a.png"' yields "/x/a.png". Without a closing quote, IndexOf returns -1 and
            // Substring throws.
            var start = text.IndexOf(Saved, StringComparison.Ordinal);
            Assert.True(start >= 0, text);
            start += Saved.Length;
            return text.Substring(start, text.IndexOf('"', start) - start);
        }

        private static IEnumerable<dynamic> Suggestions(RadAutoCompleteView search)
        {
            // The suggestion view is cast to its concrete type to reach ItemsSource. A hidden list
            // counts as no suggestions, whatever it holds.
            var suggestions = (StandInItems)search.SuggestionView;
            return suggestions.IsVisible ? suggestions.ItemsSource.Cast<dynamic>() : Enumerable.Empty<dynamic>();
        }

        // The example's elements of a type, in the order the screen shows them.
        private static List<T> All<T>(Screen screen) where T : Element
        {
            var found = new List<T>();
            // A pre-order depth-first walk, so matches come in the order the page lays them out,
            // parents before their children.
            void Walk(Element element)
            {
                if (element is T match)
                {
                    found.Add(match);
                }

                foreach (var child in ((IElementController)element).LogicalChildren)
                {
                    Walk(child);
                }
            }

            // The walk starts at the page's content, so the page itself is never matched. The cast
            // throws if the current page is not a ContentPage.
            Walk(((ContentPage)screen.CurrentPage).Content);
            return found;
        }
    }
}
