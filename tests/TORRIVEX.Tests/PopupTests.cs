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
            Assert.Contains("RadComboBox (placeholder: Choose Value)", text);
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
    }
}
