/*
 * Drives the app through PhoneStart.App, whose screen runs text commands such as "tap X", "set X =
 * value" and "back" in order through Do, which can be chained. Each test then checks the current
 * page, its BindingContext view model and the Render text. Links the app opens are checked as
 * "OPEN" lines written to a StringWriter passed as output.
 */
using System.IO;
using System.Linq;
using TORRIVEX.Models;
using TORRIVEX.ViewModels;
using TORRIVEX.Views;
using Xamarin.Forms;
using Xunit;

namespace TORRIVEX.Tests
{
    public class ShellJobsTests
    {
        [Fact]
        public void SearchFindsNamesAndDescriptionsAndOpensTheChosenExample()
        {
            // Opens search with the landing page's right app bar button and types "busy" into the
            // search bar.
            var screen = PhoneStart.App().Do("tap AppBarRightButton", "set SearchBar = busy");

            var search = Assert.IsType<SearchViewModel>(screen.CurrentPage.BindingContext);
            Assert.True(search.HasResults);
            // Assert.Equal on the sequence fixes both order and count: exactly one result of each
            // of the four kinds.
            Assert.Equal(
                new[] { "Control name", "Control description", "Example name", "Example description" },
                search.SearchResults.Select(result => result.ResultTypeText));
            Assert.Contains("Custom Busy Content", screen.Render());

            screen.Do("tap Custom Busy Content");
            Assert.IsType<ExamplePage>(screen.CurrentPage);

            // The same result, chosen again on return, opens again.
            screen.Do("back");
            Assert.IsType<SearchView>(screen.CurrentPage);
            screen.Do("tap Custom Busy Content");
            Assert.IsType<ExamplePage>(screen.CurrentPage);
        }

        [Fact]
        public void SearchWithoutAMatchSaysSoAndAControlMatchOpensItsExamples()
        {
            var screen = PhoneStart.App().Do("tap AppBarRightButton", "set SearchBar = nothing like it");
            // A query with no match shows the empty-results message instead of a list.
            Assert.Contains("No results found", screen.Render());

            // The query is replaced on the same screen; a control result opens that control's
            // examples list, not an example.
            screen.Do("set SearchBar = grid", "tap DataGrid");
            var examples = Assert.IsType<ExamplesViewModel>(screen.CurrentPage.BindingContext);
            Assert.Equal("DataGrid", examples.Control.Name);
        }

        [Fact]
        public void HighlightedTextConverterColoursEveryMatchInAnyCase()
        {
            var converter = new Converters.HightllightedTextConverter();
            var colours = new Converters.HightlitedTextConverterParameter { HighlightTextColor = Color.Red };

            // Worked case: "grid" matches in any case, so "Grid" at index 0 and "grid" at index 15
            // become highlighted spans, and the text between them stays one plain span.
            var text = (FormattedString)converter.Convert(
                new HighlightedTextInfo { Text = "Grid of a data grid", HighlightedText = "grid" }, null, colours, null);

            Assert.Equal(new[] { "Grid", " of a data ", "grid" }, text.Spans.Select(span => span.Text));
            // Matched spans take HighlightTextColor from the parameter, and the rest keep
            // Color.Default.
            Assert.Equal(new[] { Color.Red, Color.Default, Color.Red }, text.Spans.Select(span => span.TextColor));
        }

        [Fact]
        public void ExampleInformationShowsTheExampleAndOpensTheLink()
        {
            var output = new StringWriter();
            // On an example page the middle app bar button opens its information page.
            var screen = PhoneStart.App(output: output).Do("tap BusyIndicator", "tap Custom Busy Content", "tap AppBarMiddleButton");

            var info = Assert.IsType<InfoViewModel>(screen.CurrentPage.BindingContext);
            Assert.Equal(InfoType.ExampleInformation, info.Type);
            Assert.Contains("Example Information", screen.Render());
            Assert.Contains("Custom Busy Content of the BusyIndicator control.", screen.Render());

            screen.Do("tap More about the UI controls");
            // The app writes an OPEN line to the given output, which the test reads back.
            Assert.Contains("OPEN https://www.controls-vendor.example/xamarin-ui", output.ToString());
            screen.Do("tap AppBarLeftButton");
            Assert.IsType<ExamplePage>(screen.CurrentPage);
        }

        [Fact]
        public void TheDrawerOffersWhatTheExampleHasAndShowsItsCodeAndDocumentation()
        {
            var output = new StringWriter();
            // On an example page the right app bar button opens the side drawer on the example's
            // own view model.
            var screen = PhoneStart.App(output: output).Do("tap BusyIndicator", "tap Custom Busy Content", "tap AppBarRightButton");

            var example = (ViewModelBase)screen.CurrentPage.BindingContext;
            Assert.True(example.IsSideDrawerOpen);
            // This example cannot change theme, so the drawer leaves that entry out.
            Assert.False(example.CanChangeTheme);
            Assert.DoesNotContain("Change Theme", screen.Render());

            screen.Do("tap View Code");
            var code = Assert.IsType<InfoViewModel>(screen.CurrentPage.BindingContext);
            Assert.Contains("<controls:RadBusyIndicator", code.Content);
            Assert.False(example.IsSideDrawerOpen);

            // The drawer must be reopened after returning, because View Code closed it.
            screen.Do("back", "tap AppBarRightButton", "tap Documentation");
            Assert.Contains("OPEN https://www.controls-vendor.example/xamarin-ui/documentation/controls/busyindicator", output.ToString());
        }

        [Fact]
        public void AChosenThemeRestylesTheExamplesThemedControls()
        {
            var screen = PhoneStart.App().Do("tap ListView", "tap Theming", "tap AppBarRightButton", "tap Change Theme", "tap Ocean");

            var themes = Assert.IsType<ThemesViewModel>(screen.CurrentPage.BindingContext);
            Assert.Equal("Ocean", themes.SelectedTheme.Name);
            // After choosing Ocean, only one theme is marked selected.
            Assert.Equal(new[] { "Ocean" }, themes.Themes.Where(theme => theme.IsSelected).Select(theme => theme.Name));

            screen.Do("back");
            var example = (ViewModelBase)screen.CurrentPage.BindingContext;
            Assert.NotEmpty(example.ThemedViews);
            // Once back on the example, every view in ThemedViews carries the theme's background
            // colour.
            Assert.All(example.ThemedViews, view => Assert.Equal(Color.FromHex("#E3F4F9"), view.BackgroundColor));
            // Puts the selection back on the first theme once the checks are done, so Ocean is not
            // left selected.
            themes.SelectedTheme = themes.Themes[0];
        }

        [Fact]
        public void TheMiddleButtonShowsTheExamplesSettingsOnItsOwnViewModel()
        {
            var screen = PhoneStart.App().Do("tap Accordion", "tap Configuration");
            var example = (ViewModelBase)screen.CurrentPage.BindingContext;
            Assert.True(example.HasConfiguration);
            // Opening this example shows a popup hint about its settings.
            Assert.True(example.IsPopupHintOpen);
            Assert.Contains("The example's settings are here.", screen.Render());

            screen.Do("tap AppBarMiddleButton");

            var settings = Assert.IsType<ConfigurationPage>(screen.CurrentPage);
            Assert.IsType<Examples.AccordionControl.ConfigurationExample.AccordionConfigurationView>(settings.Content);
            // The configuration page reuses the example's view model, and opening it closes the
            // hint.
            Assert.Same(example, settings.BindingContext);
            Assert.False(example.IsPopupHintOpen);
            screen.Do("tap AppBarLeftButton");
            Assert.IsType<ExamplePage>(screen.CurrentPage);
        }

        [Fact]
        public void SampleAppsOpenInTheStoreAndLeadToSearch()
        {
            var output = new StringWriter();
            var screen = PhoneStart.App(output: output).Do("tap Sample Apps", "tap TaskBoard");

            // Choosing a sample app writes a store link rather than opening a page in the app.
            Assert.Contains("OPEN market://details/?id=com.torrivex.taskboard", output.ToString());

            screen.Do("tap AppBarRightButton");
            Assert.IsType<SearchView>(screen.CurrentPage);
        }
    }
}
