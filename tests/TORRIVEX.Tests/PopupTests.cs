using System.Collections.Generic;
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
        private static IEnumerable<T> Find<T>(Element root) where T : Element
        {
            return ((IElementController)root).LogicalChildren
                .SelectMany(child => (child is T found ? new[] { found } : new T[0]).Concat(Find<T>(child)));
        }

        private static View Example(Phone.Screen screen) => ((ExamplePage)screen.CurrentPage).Content;

        [Fact]
        public void ShadowConfigurationRestylesThePreviewShadow()
        {
            var screen = PhoneStart.App().Do("tap Shadow", "tap Configuration", "set RadComboBox = Blue");
            var view = Example(screen);
            var shadow = Find<RadShadow>(view).Single();
            var sliders = Find<Slider>(view).ToList();

            sliders[0].Value = 0.8;
            sliders[1].Value = -12;
            sliders[2].Value = 20;
            sliders[3].Value = 15;
            sliders[4].Value = 9;

            Assert.Equal(Color.Blue, shadow.Color);
            Assert.Equal(0.8, shadow.ShadowOpacity);
            Assert.Equal(-12, shadow.OffsetX);
            Assert.Equal(20, shadow.OffsetY);
            Assert.Equal(15, shadow.BlurRadius);
            Assert.Equal(9, shadow.CornerRadius);
            Assert.Contains("selected: Blue", screen.Render());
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
            var screen = PhoneStart.App().Do("tap Shadow", "tap Integration", "tap Popup", "tap RadButton");

            Assert.Contains("Telerik UI for Xamarin", screen.Render());

            screen.Do("tap \u2715");
            var text = screen.Render();
            Assert.DoesNotContain("Telerik UI for Xamarin", text);
            Assert.Contains("RadButton [Popup]", text);
        }

        [Fact]
        public void ShadowIntegrationInputsTabShowsItsInputs()
        {
            var screen = PhoneStart.App().Do("tap Shadow", "tap Integration", "tap Inputs", "tap NumericIncreaseButton", "tap NumericIncreaseButton", "set Enter value = plain text");
            var text = screen.Render();

            Assert.Contains("RadEntry \"plain text\"", text);
            Assert.Contains("RadMaskedInput \"\" (placeholder: Phone Number)", text);
            Assert.Contains("NumericInputEntry \"2\"", text);
            Assert.Contains("(placeholder: Choose Value)", text);
            Assert.Contains("Progressive House", text);
        }

        [Fact]
        public void SideDrawerRecipesFiltersByTheCategoryChosenInTheDrawer()
        {
            var screen = PhoneStart.App().Do("tap SideDrawer", "tap Recipes");
            Assert.DoesNotContain("reader@mail.example", screen.Render());

            screen.Do("tap OpenMenu");
            Assert.Contains("RadSideDrawer open", screen.Render());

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
            var screen = PhoneStart.App().Do("tap SideDrawer", "tap Settings", "tap Reveal", "tap Right", "tap OpenMenu");
            var drawer = Find<RadSideDrawer>(Example(screen)).Single();
            var right = Find<Button>(drawer.MainContent).Single(b => b.Text == "Right");
            var top = Find<Button>(drawer.MainContent).Single(b => b.Text == "Top");

            Assert.True(drawer.IsOpen);
            Assert.Equal(SideDrawerLocation.Right, drawer.DrawerLocation);
            Assert.Equal(SideDrawerTransitionType.Reveal, drawer.DrawerTransitionType);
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
            Assert.Contains("Label \"1201\"", screen.Render());

            screen.Do("tap AppBarLeftButton");
            var popup = RadPopup.GetPopup(Find<Button>(((ContentPage)screen.CurrentPage).Content).Single(button => button.Text == "Open Popup"));
            screen.Do("tap Open Popup");

            Assert.True(popup.IsOpen);
            Assert.Contains("This is the popup.", screen.Render());
            Assert.True(popup.IsModal);
            Assert.Equal(Color.Pink, popup.OutsideBackgroundColor);
            Assert.Equal(PlacementMode.Top, popup.Placement);
            Assert.Equal(PopupAnimationType.Zoom, popup.AnimationType);
            Assert.Equal(1201, popup.AnimationDuration);
            Assert.Same(Easing.SpringOut, popup.AnimationEasing);
            Assert.Equal(40, popup.HorizontalOffset);
            Assert.Equal(75, popup.VerticalOffset);

            screen.Do("tap Close Popup");
            Assert.False(popup.IsOpen);
        }

        [Fact]
        public void PopupContextMenuOpensTheRowsMenuAndItsCommandShowsItsStatus()
        {
            var screen = PhoneStart.App().Do("tap Popup", "tap Context Menu", "tap Documents");
            var drive = (Examples.PopupControl.ContextMenuExample.ExampleViewModel)((Grid)((ContentView)Example(screen)).Content).BindingContext;
            var documents = (Examples.PopupControl.ContextMenuExample.FolderViewModel)drive.Source[0];
            Assert.Contains("ItemText \"Invoices\"", screen.Render());

            screen.Do("tap \u22EF");
            Assert.True(documents.IsPopupOpen);
            Assert.Contains("Copy Link", screen.Render());

            screen.Do("tap Copy Link");
            Assert.False(documents.IsPopupOpen);
            Assert.Contains("Alert \"Documents\" \"Link copied\"", screen.Render());

            screen.Do("tap OK", "tap \u22EF", "back");
            Assert.False(documents.IsPopupOpen);
            Assert.Contains("ItemText \"Invoices\"", screen.Render());
        }

        [Fact]
        public void PopupModalInvitesTheChosenContactsAndClosesBackToThem()
        {
            var screen = PhoneStart.App().Do("tap Popup", "tap Modal", "tap Ava Johnson", "tap Mia Brown", "tap Liam Garcia", "tap Mia Brown", "tap Emma Davis");
            var viewModel = Assert.IsType<Examples.PopupControl.ModalExample.ModalViewModel>(screen.CurrentPage.BindingContext);
            Assert.Equal(new[] { "Ava Johnson", "Liam Garcia", "Emma Davis" }, viewModel.Contacts.Where(c => c.IsSelected).Select(c => c.Name));

            screen.Do("tap SendInvitesBtn");
            var text = screen.Render();
            Assert.Contains("You have successfully invited your friends!", text);
            Assert.Contains("Label \"+1\"", text);
            Assert.Equal("Popup_Contact_1.png", viewModel.FirstSelectedPersonImage);
            Assert.Equal("Popup_Contact_4.png", viewModel.SecondSelectedPersonImage);

            screen.Do("tap Back to Contacts");
            text = screen.Render();
            Assert.DoesNotContain("You have successfully invited", text);
            Assert.Contains("RadButton [Send Invites]", text);

            // A second visit shows one popup, and closing it leaves the contacts, which back leaves.
            screen.Do("back", "tap Modal", "tap SendInvitesBtn", "tap Back to Contacts");
            Assert.Contains("RadButton [Send Invites]", screen.Render());
            screen.Do("back");
            Assert.IsType<ExamplesView>(screen.CurrentPage);
        }
    }
}
