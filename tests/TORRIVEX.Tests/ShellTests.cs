/*
 * Starts the app through PhoneStart.App and checks the landing page, the examples list, an example
 * page and back navigation between them. The last test passes a preferences file path so that
 * separate starts share saved state.
 */
using System.IO;
using TORRIVEX.Views;
using Xunit;

namespace TORRIVEX.Tests
{
    public class ShellTests
    {
        [Fact]
        public void LandingPageListsEveryControl()
        {
            var screen = PhoneStart.App();

            Assert.IsType<LandingPage>(screen.CurrentPage);
            var text = screen.Render();
            // These four names are a sample of the landing page's controls.
            foreach (var folder in new[] { "BusyIndicator", "DataGrid", "ZipLibrary", "Calendar" })
            {
                Assert.Contains(folder, text);
            }
        }

        [Fact]
        public void ChoosingAControlListsItsExamples()
        {
            var screen = PhoneStart.App().Do("tap DataGrid");

            Assert.IsType<ExamplesView>(screen.CurrentPage);
            Assert.Contains("CRUD Operations", screen.Render());
            Assert.Contains("Load On Demand", screen.Render());
        }

        [Fact]
        public void BusyIndicatorExampleOpensUnderTheAppBarAndBackReturns()
        {
            var screen = PhoneStart.App().Do("tap BusyIndicator", "tap Custom Busy Content");

            var page = Assert.IsType<ExamplePage>(screen.CurrentPage);
            Assert.IsType<Examples.BusyIndicatorControl.CustomBusyContentExample.CustomBusyContentView>(page.Content);
            var text = screen.Render();
            Assert.Contains("AppBar", text);
            Assert.Contains("Loading...", text);

            // From an example, the left app bar button returns to that control's examples list.
            screen.Do("tap AppBarLeftButton");
            Assert.IsType<ExamplesView>(screen.CurrentPage);
            screen.Do("back");
            Assert.IsType<LandingPage>(screen.CurrentPage);
        }

        [Fact]
        public void ANewStartResumesTheExampleLeftOpen()
        {
            // A random file name under the temp folder gives this test its own preferences, shared
            // by the three starts below.
            var preferences = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The run ends back on the example after visiting its information page, so that
            // example is the page left open.
            PhoneStart.App(preferences).Do("tap BusyIndicator", "tap Custom Busy Content", "tap AppBarMiddleButton", "back");

            var screen = PhoneStart.App(preferences);

            Assert.IsType<ExamplePage>(screen.CurrentPage);
            screen.Do("back");
            Assert.IsType<ExamplesView>(screen.CurrentPage);
            // A third start opens the examples list, where the second run ended, so the saved page
            // follows the latest navigation.
            Assert.IsType<ExamplesView>(PhoneStart.App(preferences).CurrentPage);
        }
    }
}
