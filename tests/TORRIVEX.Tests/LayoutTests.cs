/*
 * Drives the accordion, badge view, dock layout, expander, path, progress bar and tab view
 * examples through command strings, then checks the rendered text tree or the live controls. Each
 * test starts a fresh app with PhoneStart.App and walks from the landing page with Do, which fails
 * on the first refused command. Assertions read Render output or controls reached through Content.
 * Render indents children under their parent, so an expected string of two lines joined by a
 * newline and spaces checks that one element sits right under another. "set" commands name a
 * control by its name or by the text it shows now, so a picker is addressed by its current value.
 */
using System;
using System.Linq;
using System.Threading;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Primitives.Expander;
using TORRIVEX.Views;
using Xamarin.Forms;
using Xunit;

namespace TORRIVEX.Tests
{
    public class LayoutTests
    {
        [Fact]
        public void AccordionSettingsRestyleTheAccordionAndLetTheOpenItemClose()
        {
            // Tapping AutoComplete expands that item, which is why its content text is already in
            // the render before any setting changes.
            var screen = PhoneStart.App().Do("tap Accordion", "tap Configuration", "tap AutoComplete");
            Assert.Contains("Label \"RadAutoComplete for Xamarin", screen.Render());

            // The settings page is reached through ⚙ and left with back. The last tap hits the
            // item opened above, and that item can close only because CanCollapseAllItemsSwitch
            // was turned on first.
            screen.Do("tap ⚙", "set SpacingStepper = 20", "set CanCollapseAllItemsSwitch = true", "set IndicatorLocationPicker = Start",
                "set BorderColorPicker = Red", "set BorderThicknessStepper = 3", "set IndicatorColorPicker = Blue", "set IndicatorMarginStepper = 20", "back", "tap AutoComplete");

            // Content throws InvalidCastException unless the example's ContentView holds the
            // accordion itself.
            var accordion = (RadAccordion)Content(screen).Content;
            Assert.Equal(20, accordion.Spacing);
            Assert.All(accordion.Children, item => Assert.Equal(ExpandCollapseIndicatorLocation.Start, item.Header.IndicatorLocation));
            // Comparing tuples checks colour and thickness in one assertion per item; a thickness
            // set to 3 equals new Thickness(3) on all sides.
            Assert.All(accordion.Children, item => Assert.Equal((Color.Red, new Thickness(3)), (item.BorderColor, item.BorderThickness)));
            Assert.All(accordion.Children, item => Assert.Equal((Color.Blue, new Thickness(20)), (item.Header.IndicatorColor, item.Header.IndicatorMargin)));
            // No item is left expanded, so the tap above closed the open item rather than opening
            // another.
            Assert.All(accordion.Children, item => Assert.False(item.IsExpanded));
            Assert.DoesNotContain("AccordionItem expanded", screen.Render());
        }

        [Fact]
        public void AccordionCustomHeadersShowWhetherTheirItemIsExpanded()
        {
            var screen = PhoneStart.App().Do("tap Accordion", "tap Customization", "tap Indicator at the start");

            var text = screen.Render();
            // Each header's labels sit six spaces deep under it: the collapsed header shows the
            // plus label and the expanded one shows the minus label, each before its title.
            Assert.Contains("AccordionItemHeader collapsed\n      Label \"+\"\n      Label \"Getting started\"", text);
            Assert.Contains("AccordionItemHeader expanded\n      Label \"-\"\n      Label \"Indicator at the start\"", text);
            Assert.Contains("This header places its indicator before its text.", text);
        }

        [Fact]
        public void BadgeViewFirstLookShowsACountATextAndAStatus()
        {
            var text = PhoneStart.App().Do("tap BadgeView", "tap First Look").Render();

            // Each badge follows its label on the next line two spaces in, which ties the count,
            // text and status badges to their rows.
            Assert.Contains("Label \"Inbox\"\n  Badge \"5\"", text);
            Assert.Contains("Label \"Release notes\"\n  Badge \"New\"", text);
            Assert.Contains("Label \"Dana Whitfield\"\n  Badge \"Available\"", text);
        }

        [Fact]
        public void BadgeViewCustomizationShowsItsBadges()
        {
            var text = PhoneStart.App().Do("tap BadgeView", "tap Customization").Render();

            Assert.Contains("Badge \"!\"", text);
            Assert.Contains("Badge \"Away\"", text);
            Assert.Contains("Badge \"999+\"", text);
            // The bracketed text is the button's caption, and the badge sits on the next line
            // right after it.
            Assert.Contains("RadButton [Fruits]\n  Badge \"New!\"", text);
        }

        [Fact]
        public void BadgeViewIntegrationMenuButtonOpensTheDrawerAndUnreadMessagesShowTheirBadge()
        {
            var screen = PhoneStart.App().Do("tap BadgeView", "tap Integration", "tap SideDrawer");
            // Only the text after the first Inbox label is searched; if that label is missing,
            // index 1 is out of range and the test fails there.
            Assert.Contains("RadSideDrawer closed", screen.Render().Split("Label \"Inbox\"")[1]);

            // Tapping this glyph is what the assertions below expect to turn the drawer open.
            screen.Do("tap \uE808");

            var text = screen.Render();
            Assert.Contains("RadSideDrawer open", text);
            Assert.Contains("Label \"Shall we meet at noon on Friday?\"\n        Badge \"Add\"", text);
            Assert.Contains("Label \"The figures are ready for review.\"\n        Badge \"Add\"", text);
            // This message must not be directly followed by a badge line, unlike the two rows
            // above.
            Assert.DoesNotContain("Label \"I will be away the first week of May.\"\n        Badge", text);
            Assert.Contains("Label \"Xamarin\"\n      Badge \"3\"", text);

            // Switching to the TabView tab and its Main tab shows the meal text, so navigation
            // inside the integration still works after the drawer opened.
            screen.Do("tap TabView", "tap Main");
            Assert.Contains("Label \"Grilled chicken with roasted vegetables and a green salad.\"", screen.Render());
        }

        [Fact]
        public void DockLayoutSettingsMoveAndHidePanels()
        {
            // TitlePicker moves the title panel and ListChb hides the list panel; the navigation
            // panel is not touched.
            var screen = PhoneStart.App().Do("tap DockLayout", "tap First Look", "tap ⚙", "set TitlePicker = Right", "set ListChb = false", "back");

            var view = Content(screen);
            Assert.Equal(Dock.Right, RadDockLayout.GetDock(view.FindByName<Grid>("titlePanel")));
            // Left alone, the navigation panel keeps its Bottom dock, so only the chosen panel
            // moved.
            Assert.Equal(Dock.Bottom, RadDockLayout.GetDock(view.FindByName<Grid>("navigationPanel")));
            // Hiding sets IsVisible to false instead of removing the panel, which FindByName still
            // finds.
            Assert.False(view.FindByName<Grid>("listPanel").IsVisible);
            var text = screen.Render();
            // The hidden panel's label drops out of the render while the content panel's label
            // stays.
            Assert.DoesNotContain("Label \"List\"", text);
            Assert.Contains("Label \"Content\"", text);
        }

        [Fact]
        public void ExpanderHeaderTapExpandsAndCollapses()
        {
            var screen = PhoneStart.App().Do("tap Expander", "tap First Look");
            // While collapsed, the content label is found once in the render; Count gives the
            // number of matches.
            Assert.Equal(1, Count(screen.Render(), "Label \"This is the Content\""));

            screen.Do("tap This is the Header");
            // Expanding adds a second match of the content label, so the count goes from 1 to 2.
            Assert.Equal(2, Count(screen.Render(), "Label \"This is the Content\""));

            screen.Do("tap This is the Header");
            // The second tap collapses it again, and the header line reports collapsed exactly
            // once.
            Assert.Equal(1, Count(screen.Render(), "RadExpander header: This is the Header collapsed"));
        }

        [Fact]
        public void ExpanderSettingsExpandItAndSetItsAnimation()
        {
            var screen = PhoneStart.App().Do("tap Expander", "tap Configuration");
            // While collapsed, the content text is not rendered at all.
            Assert.DoesNotContain("The content shows", screen.Render());

            // Each setting goes straight to the expander, and the asserts below read it back:
            // expanded, no animation, a duration of 800.
            screen.Do("set IsExpandedSwitch = true", "set AnimationSwitch = false", "set DurationStepper = 800");

            // Single throws unless the example holds exactly one RadExpander.
            var expander = Content(screen).Descendants().OfType<RadExpander>().Single();
            Assert.True(expander.IsExpanded);
            Assert.False(expander.IsAnimationEnabled);
            Assert.Equal(800, expander.AnimationDuration);
            Assert.Contains("Label \"The content shows while the expander is expanded.\"", screen.Render());

            screen.Do("tap Tap to expand or collapse");
            // Tapping the header collapses the expander, and the Expanded switch, searched only in
            // the text after its label, follows back to off.
            Assert.Contains("Switch off", screen.Render().Split("Expanded:")[1]);
        }

        [Fact]
        public void PathFiguresEachHaveTheirGeometry()
        {
            var screen = PhoneStart.App().Do("tap Path", "tap Figures");

            // These are all the paths in the Figures example, in visual-tree order.
            var paths = Content(screen).Descendants().OfType<RadPath>().ToList();
            Assert.Equal(6, paths.Count);
            // Across its figures, each path's geometry has at least one segment.
            Assert.All(paths, path => Assert.NotEmpty(path.Geometry.Figures.SelectMany(figure => figure.Segments)));
            // This matches by reference against the library's shared Star geometry; Single fails
            // if no path or more than one path uses it.
            var star = paths.Single(path => path.Geometry == Telerik.XamarinForms.Input.Geometries.Star);
            // The star is one figure made of nine segments.
            Assert.Equal(9, star.Geometry.Figures.Single().Segments.Count);
            // The heart path must be filled with a sweep gradient brush.
            Assert.IsType<RadSweepGradientBrush>(paths.Single(path => path.Geometry == Telerik.XamarinForms.Input.Geometries.Heart).Fill);
        }

        [Fact]
        public void ProgressBarSettingsChangeTheBar()
        {
            var screen = PhoneStart.App().Do("tap ProgressBar", "tap Configuration");
            // The render line shows the bar's quoted text followed by a number, and the whole
            // starting line is matched.
            Assert.Contains("RadLinearProgressBar \"22%\" 40", screen.Render());

            // Pickers are addressed by the value they show now, so Percent, Black and Linear name
            // the current display mode, text colour and easing pickers.
            screen.Do("set stepper = 100", "set Percent = Value", "set Black = Red", "set Linear = BounceOut");
            var bar = Content(screen).FindByName<RadLinearProgressBar>("progressBar");
            Assert.Contains("RadLinearProgressBar \"100\" 100", screen.Render());
            Assert.Equal(Color.Red, bar.TextColor);
            Assert.Equal(Easing.BounceOut, bar.ProgressAnimationEasing);

            // The custom text entry is absent until the display mode switches to Text.
            Assert.DoesNotContain("Custom text:", screen.Render());
            // The display picker now shows Value, so it is addressed by that name; the entered
            // text then replaces the number in the bar's quoted text.
            screen.Do("set Value = Text", "set entryCustomText = Halfway", "set Switch = true");
            Assert.Contains("RadLinearProgressBar \"Halfway\" 100", screen.Render());
            // The switch turns on indeterminate mode, and the rendered value stays 100.
            Assert.True(bar.IsIndeterminate);

            screen.Do("set Text = None");
            // With None, the quoted text disappears and only the value remains.
            Assert.Contains("RadLinearProgressBar 100", screen.Render());
        }

        [Fact]
        public void ProgressBarOrderAdvancesInStagesThenOffersAnotherOrder()
        {
            // Placing the order starts the first stage at once: 25 percent, with the button
            // disabled.
            var screen = PhoneStart.App().Do("tap ProgressBar", "tap First Look", "tap Place order");

            var text = screen.Render();
            Assert.Contains("Label \"Your order is placed.\"", text);
            Assert.Contains("RadLinearProgressBar \"25%\" 25", text);
            Assert.Contains("RadButton [Place order] (disabled)", text);

            // Each stage waits for the bar's animation; the phone shows the next one when it looks again.
            for (var look = 0; look < 10 && !text.Contains("Order again"); look++)
            {
                // The loop makes at most ten looks of 600 ms each, about six seconds in all, and
                // stops early once Order again shows.
                Thread.Sleep(600);
                // Run's result is ignored here, so this tap cannot fail the test even if the
                // screen refuses it.
                screen.Run("tap Your Order");
                text = screen.Render();
            }

            Assert.Contains("Label \"Your order is delivered. Enjoy!\"", text);
            Assert.Contains("RadLinearProgressBar \"100%\" 100", text);
            Assert.Contains("RadButton [Order again]", text);
            // Once the order is delivered, no control on the screen is disabled.
            Assert.DoesNotContain("(disabled)", text);
        }

        [Fact]
        public void RestaurantMenuTabsAreSelectedAndHeartsSaveDishes()
        {
            // Tapping Cheesecake twice saves it and then unsaves it, so Pancakes is the only saved
            // dish when the Saved tab opens.
            var screen = PhoneStart.App().Do("tap TabView", "tap Restaurant Menu", "tap Pancakes", "tap Cheesecake", "tap Cheesecake", "tap Saved");

            // The page's binding context must be the menu view model, or the cast throws
            // InvalidCastException.
            var viewModel = (Examples.TabViewControl.RestaurantMenuExample.RestaurantMenuViewModel)screen.CurrentPage.BindingContext;
            Assert.True(viewModel.Saved.IsSelected);
            Assert.False(viewModel.Explore.IsSelected);
            Assert.Equal(new[] { "Pancakes" }, viewModel.Saved.Items.Select(item => item.Name));
            // The trailing newline makes the match exact, so a longer tab name that begins with
            // Saved does not pass.
            Assert.Contains("RadTabView selected: Saved\n", screen.Render());
            // Pancakes must appear after the Saved header, that is, inside the saved tab's
            // content.
            Assert.Contains("Label \"Pancakes\"", screen.Render().Split("TabViewHeaderItem \"Saved\"")[1]);
        }

        [Fact]
        public void WorldClockTabsShowTheirCitysTime()
        {
            // The expected city time is UTC plus 13 hours. Taking it before and after the taps
            // lets a minute or day change during navigation still match one of the two.
            var before = DateTime.UtcNow.AddHours(13);
            var screen = PhoneStart.App().Do("tap TabView", "tap World Clock", "tap Auckland");
            var after = DateTime.UtcNow.AddHours(13);

            var text = screen.Render();
            Assert.Contains("RadTabView selected: Auckland", text);
            Assert.True(text.Contains($"Label \"{before:dd MMM yy}\"") || text.Contains($"Label \"{after:dd MMM yy}\""));
            // hh formats the hour on a 12-hour clock, and the label must contain that form.
            Assert.True(text.Contains($"Label \"{before:hh:mm}\"") || text.Contains($"Label \"{after:hh:mm}\""));
            // Only the selected tab's content is rendered, so the other city's label is absent.
            Assert.DoesNotContain("Label \"Sofia\"", text);
        }

        /// <summary>
        /// Reaches the example's root view; it throws InvalidCastException if the current page is
        /// not an ExamplePage or its content is not a ContentView.
        /// </summary>
        private static ContentView Content(Phone.Screen screen)
        {
            return (ContentView)((ExamplePage)screen.CurrentPage).Content;
        }

        /// <summary>
        /// Counts matches that do not overlap: splitting "aXbXc" on "X" gives three pieces, so two.
        /// </summary>
        private static int Count(string text, string part)
        {
            return text.Split(part).Length - 1;
        }
    }
}
