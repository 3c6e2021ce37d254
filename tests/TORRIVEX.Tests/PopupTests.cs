/*
 * Runs the shadow, side drawer and popup examples from the landing page and checks their rendered
 * text, their controls or their view models. Each test starts a fresh app through PhoneStart.App
 * and Do. Tests that need a control read the current ExamplePage's content through Example and
 * cast it to the type that example holds. Property lists rendered in parentheses let one Contains
 * check a whole set of settings at once. Popups are checked by their text appearing and leaving,
 * and by the view model's open flag.
 */
using System.Linq;
using Telerik.XamarinForms.Primitives;
using TORRIVEX.Views;
using Xamarin.Forms;
using Xunit;

namespace TORRIVEX.Tests
{
    /// <summary>
    /// The Popup, Shadow and SideDrawer examples, walked to from the landing page.
    /// </summary>
    public class PopupTests
    {
        /// <summary>
        /// The cast throws InvalidCastException if the current page is not an ExamplePage.
        /// </summary>
        private static View Example(Phone.Screen screen) => ((ExamplePage)screen.CurrentPage).Content;

        [Fact]
        public void ShadowConfigurationRestylesThePreviewShadow()
        {
            // Sliders without names are addressed by their order on the page, #1 to #5.
            var screen = PhoneStart.App().Do(
                "tap Shadow",
                "tap Configuration",
                "set RadComboBox = Blue",
                "set Slider #1 = 0.8",
                "set Slider #2 = -12",
                "set Slider #3 = 20",
                "set Slider #4 = 15",
                "set Slider #5 = 9");

            var text = screen.Render();
            // Blue shows as its ARGB hex, and each slider lands in its own property: opacity 0.8,
            // offsets -12 and 20, blur 15, corner 9.
            Assert.Contains("(Color: #FF0000FF, ShadowOpacity: 0.8, OffsetX: -12, OffsetY: 20, BlurRadius: 15, CornerRadius: 9)", text);
            Assert.Contains("selected: Blue", text);
        }

        [Fact]
        public void ShadowFirstLookShowsTheDesserts()
        {
            var text = PhoneStart.App().Do("tap Shadow", "tap First Look").Render();

            Assert.Contains("Cheesecake", text);
            Assert.Contains("Tiramisu", text);
            Assert.Contains("RadButton [Details]", text);
        }

        [Fact]
        public void ShadowIntegrationPopupTabOpensAndClosesItsPopup()
        {
            // Tapping RadButton on the Popup tab opens the popup, and its text renders.
            var screen = PhoneStart.App().Do("tap Shadow", "tap Integration", "tap Popup", "tap RadButton");

            Assert.Contains("Telerik UI for Xamarin", screen.Render());

            // This glyph closes the popup: its text leaves, and the Popup button still shows.
            screen.Do("tap \u2715");
            var text = screen.Render();
            Assert.DoesNotContain("Telerik UI for Xamarin", text);
            Assert.Contains("RadButton [Popup]", text);
        }

        [Fact]
        public void ShadowIntegrationInputsTabShowsItsInputs()
        {
            // Two increases from the starting value give 2, and the entry is set through its
            // placeholder text.
            var screen = PhoneStart.App().Do("tap Shadow", "tap Integration", "tap Inputs", "tap NumericIncreaseButton", "tap NumericIncreaseButton", "set Enter value = plain text");
            var text = screen.Render();

            Assert.Contains("RadEntry \"plain text\"", text);
            // The masked input is left empty and shows its placeholder.
            Assert.Contains("RadMaskedInput \"\" (placeholder: Phone Number)", text);
            Assert.Contains("NumericInputEntry \"2\"", text);
            Assert.Contains("(placeholder: Choose Value)", text);
            Assert.Contains("Progressive House", text);
        }

        [Fact]
        public void SideDrawerRecipesFiltersByTheCategoryChosenInTheDrawer()
        {
            var screen = PhoneStart.App().Do("tap SideDrawer", "tap Recipes");
            // The drawer's contents are not rendered while it is closed.
            Assert.DoesNotContain("reader@mail.example", screen.Render());

            screen.Do("tap OpenMenu");
            Assert.Contains("RadSideDrawer open", screen.Render());

            // After Salads and a second OpenMenu tap, the drawer is closed and the list shows only
            // salads.
            screen.Do("tap Salads", "tap OpenMenu");
            var text = screen.Render();
            Assert.DoesNotContain("RadSideDrawer open", text);
            Assert.Contains("Greek Salad", text);
            Assert.Contains("Caesar Salad", text);
            Assert.DoesNotContain("Pancakes", text);
            Assert.DoesNotContain("Brownies", text);
        }

        [Fact]
        public void SideDrawerSettingsOpensTheDrawerFromTheChosenSideWithTheChosenTransition()
        {
            // The transition and side are picked before the drawer opens.
            var screen = PhoneStart.App().Do("tap SideDrawer", "tap Settings", "tap Reveal", "tap Right", "tap OpenMenu");
            var drawer = Example(screen).Descendants().OfType<RadSideDrawer>().Single();
            // Single throws unless exactly one button in the main content has that text.
            var right = drawer.MainContent.Descendants().OfType<Button>().Single(b => b.Text == "Right");
            var top = drawer.MainContent.Descendants().OfType<Button>().Single(b => b.Text == "Top");

            // The open drawer reports the chosen location and transition.
            Assert.Contains("RadSideDrawer open\n    (DrawerLocation: Right, DrawerTransitionType: Reveal)", screen.Render());
            // The chosen side's button gets one background, and the unchosen Top button gets
            // another.
            Assert.Equal(Color.FromHex("#FF6E40"), right.BackgroundColor);
            Assert.Equal(Color.FromHex("#5A595B"), top.BackgroundColor);
            var text = screen.Render();
            Assert.Contains("RadSideDrawer open", text);
            Assert.Contains("Label \"Reveal\"\n", text);
            Assert.Contains("Inbox", text);
        }

        [Fact]
        public void PopupConfigurationSettingsSetHowThePopupOpens()
        {
            // The middle app bar button opens the settings, where each picker, slider and check
            // box is set by name.
            var screen = PhoneStart.App().Do(
                "tap Popup",
                "tap Configuration",
                "tap AppBarMiddleButton",
                "set IsModalChb = true",
                "set OutsideBgColorPicker = Pink",
                "set PlacementPicker = Top",
                "set AnimationTypePicker = Zoom",
                "set AnimationDurationSlider = 1200.6",
                "set AnimationEasingPicker = SpringOut",
                "set HorizontalOffsetSlider = 40.2",
                "set VerticalOffsetSlider = 75");
            // The duration label rounds the slider's 1200.6 to 1201.
            Assert.Contains("Label \"1201\"", screen.Render());

            // The left app bar button returns to the example before the popup opens.
            var text = screen.Do("tap AppBarLeftButton", "tap Open Popup").Render();
            // Every setting reaches the popup: 40.2 renders as 40, and Pink as its ARGB hex.
            Assert.Contains("RadPopup open\n  (IsModal: True, Placement: Top, AnimationType: Zoom, AnimationDuration: 1201, AnimationEasing: SpringOut, "
                + "HorizontalOffset: 40, VerticalOffset: 75, OutsideBackgroundColor: #FFFFC0CB)\n  Label \"This is the popup.\"", text);

            // Closing removes the popup from the render entirely.
            Assert.DoesNotContain("RadPopup", screen.Do("tap Close Popup").Render());
        }

        [Fact]
        public void PopupContextMenuOpensTheRowsMenuAndItsCommandShowsItsStatus()
        {
            var screen = PhoneStart.App().Do("tap Popup", "tap Context Menu", "tap Documents");
            // The view model sits on the Grid inside the example's ContentView, and Source[0] is
            // the Documents folder tapped above.
            var drive = (Examples.PopupControl.ContextMenuExample.ExampleViewModel)((Grid)((ContentView)Example(screen)).Content).BindingContext;
            var documents = (Examples.PopupControl.ContextMenuExample.FolderViewModel)drive.Source[0];
            Assert.Contains("ItemText \"Invoices\"", screen.Render());

            // This glyph opens the row's menu popup, which the view model tracks with IsPopupOpen.
            screen.Do("tap \u22EF");
            Assert.True(documents.IsPopupOpen);
            Assert.Contains("Copy Link", screen.Render());

            screen.Do("tap Copy Link");
            // Running a menu command closes the popup and then shows its alert.
            Assert.False(documents.IsPopupOpen);
            Assert.Contains("Alert \"Documents\" \"Link copied\"", screen.Render());

            // OK dismisses the alert. Back then closes the reopened popup without leaving the
            // folder, whose items still show.
            screen.Do("tap OK", "tap \u22EF", "back");
            Assert.False(documents.IsPopupOpen);
            Assert.Contains("ItemText \"Invoices\"", screen.Render());
        }

        [Fact]
        public void PopupModalInvitesTheChosenContactsAndClosesBackToThem()
        {
            // Tapping a contact toggles it, so the second tap on the repeated contact deselects it
            // and leaves three selected.
            var screen = PhoneStart.App().Do("tap Popup", "tap Modal", "tap Ava Johnson", "tap Mia Brown", "tap Liam Garcia", "tap Mia Brown", "tap Emma Davis");
            var viewModel = Assert.IsType<Examples.PopupControl.ModalExample.ModalViewModel>(screen.CurrentPage.BindingContext);
            Assert.Equal(new[] { "Ava Johnson", "Liam Garcia", "Emma Davis" }, viewModel.Contacts.Where(c => c.IsSelected).Select(c => c.Name));

            screen.Do("tap SendInvitesBtn");
            var text = screen.Render();
            Assert.Contains("You have successfully invited your friends!", text);
            // With three contacts selected, the success popup shows +1 beside the first and second
            // selected images.
            Assert.Contains("Label \"+1\"", text);
            Assert.Equal("Popup_Contact_1.png", viewModel.FirstSelectedPersonImage);
            Assert.Equal("Popup_Contact_4.png", viewModel.SecondSelectedPersonImage);

            // Back to Contacts closes the popup and returns to the list with its Send Invites
            // button.
            screen.Do("tap Back to Contacts");
            text = screen.Render();
            Assert.DoesNotContain("You have successfully invited", text);
            Assert.Contains("RadButton [Send Invites]", text);

            // A second visit shows one popup, and closing it leaves the contacts, which back leaves.
            screen.Do("back", "tap Modal", "tap SendInvitesBtn", "tap Back to Contacts");
            Assert.Contains("RadButton [Send Invites]", screen.Render());
            screen.Do("back");
            // The current page is now the examples list, so nothing from the second visit was left
            // to take the back.
            Assert.IsType<ExamplesView>(screen.CurrentPage);
        }
    }
}
