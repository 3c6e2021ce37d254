/*
 * Checks the chart, gauge, map and barcode examples through the scripted phone. A test taps its
 * way to an example, may pick a template or edit options, then asserts on the rendered text and,
 * where text is not enough, on the example's view model or on the Telerik control found under the
 * ExamplePage. The theories keep one row per example: a chart row names the template to pick, a
 * series type, one data point expected in the render and any legend entries in order, while the
 * gauge and barcode rows name the text to find.
 */
using System.Linq;
using Telerik.XamarinForms.Barcode;
using Telerik.XamarinForms.Chart;
using TORRIVEX.Examples.BarcodeControl.PDF417Example;
using TORRIVEX.Examples.BarcodeControl.QRCodeExample;
using TORRIVEX.Examples.BarcodeControl.SwissQRCodeExample;
using TORRIVEX.Examples.MapControl.HotelFloorPlanExample;
using TORRIVEX.Views;
using Xamarin.Forms;
using Xunit;

namespace TORRIVEX.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// A row with no legend entries puts no check on the legend, since Take(0) yields an empty
        /// sequence, which equals the empty array.
        /// </summary>
        [Theory]
        [InlineData("Area Series", "stacked-splineArea", "SplineAreaSeries", "Dec: 17")]
        [InlineData("Bar Series", "hor-stacked100", "BarSeries", "Oct: 31")]
        [InlineData("Financial Series", "FinancialIndicators", "ExponentialMovingAverageIndicator", "2011-05-04: 344.99", "AppleStocks-OHLC", "EMA 7days", "EMA 14days")]
        [InlineData("Null Values", "stacked-line", "LineSeries", "Mar: (none)")]
        [InlineData("Pie Donut Series", "Donut", "DonutSeries", "Jan: 32", "Jan", "Feb", "Mar", "Apr", "May")]
        [InlineData("Scatter Series", "ScatterSplineSeries", "ScatterSplineSeries", "(54, 52)")]
        public void AChartGalleryShowsTheTemplatePickedBoundToTheSeriesData(string example, string template, string series, string point, params string[] legend)
        {
            var screen = PhoneStart.App().Do("tap Chart", "tap " + example);

            var gallery = Assert.IsAssignableFrom<GalleryExampleViewBase>(((ExamplePage)screen.CurrentPage).Content);
            // The template must be offered but not yet chosen, so the tap below is what selects
            // it.
            Assert.Contains(template, gallery.ItemsSource);
            Assert.NotEqual(template, gallery.SelectedItem);

            screen.Do("tap " + template);

            Assert.Equal(template, gallery.SelectedItem);
            var text = screen.Render();
            Assert.Contains("selected: " + template, text);
            Assert.Contains(series, text);
            Assert.Contains(point, text);
            // Lines are trimmed, everything up to the exact line RadLegend is skipped, and lines
            // starting with ( are dropped; for Pie Donut Series the next five lines must then be
            // Jan to May, in order.
            var lines = text.Split('\n').Select(line => line.Trim());
            Assert.Equal(legend, lines.SkipWhile(line => line != "RadLegend").Skip(1).Where(line => !line.StartsWith("(")).Take(legend.Length));
        }

        [Fact]
        public void TheThemingChartsFollowTheThemePicked()
        {
            var screen = PhoneStart.App().Do("tap Chart", "tap Theming");
            var view = ((ExamplePage)screen.CurrentPage).Content;

            Assert.Contains("Expected Sales per Year", screen.Render());
            var bars = view.Descendants().OfType<RadCartesianChart>().Single();
            Assert.Equal(new[] { "Hybrid", "Electric", "Petrol" }, bars.Series.Select(s => s.DisplayName));

            // bars is the control found before the theme change, so the Ocean theme must recolour
            // the chart already on the page.
            screen.Do("tap AppBarRightButton", "tap Change Theme", "tap Ocean", "back");

            Assert.Equal(Color.FromHex("#E3F4F9"), bars.BackgroundColor);

            // The pie chart shows only after tapping pieChart, so it is looked up afresh; it must
            // carry the same themed background.
            screen.Do("tap pieChart");

            Assert.Contains("2026: 51", screen.Render());
            Assert.Equal(Color.FromHex("#E3F4F9"), view.Descendants().OfType<RadPieChart>().Single().BackgroundColor);
        }

        [Fact]
        public void TheActivityRingsShowEachIndexAndTheTabsSwitchTheCharts()
        {
            var screen = PhoneStart.App().Do("tap Gauge", "tap Activity Dashboard");

            // The three ring values come out as GaugeBarIndicator lines; MOVE is the tab selected
            // at first, with Saturday's bar at 0.95.
            var text = screen.Render();
            Assert.Contains("GaugeBarIndicator 0.78", text);
            Assert.Contains("GaugeBarIndicator 0.56", text);
            Assert.Contains("GaugeBarIndicator 0.69", text);
            Assert.Contains("selected: MOVE", text);
            Assert.Contains("Sat: 0.95", text);

            // On STAND, Saturday's value is 0.5, and 0.95 is gone.
            text = screen.Do("tap STAND").Render();
            Assert.Contains("selected: STAND", text);
            Assert.Contains("Sat: 0.5", text);
            Assert.DoesNotContain("Sat: 0.95", text);
        }

        [Theory]
        [InlineData("Customization", null, "GaugeNeedleIndicator 0.2")]
        [InlineData("Horizontal Gauge Gallery", "template8", "GaugeBarIndicator 45")]
        [InlineData("Radial Gauge Gallery", "template3", "GaugeBarIndicator 120\n")]
        [InlineData("Vertical Gauge Gallery", "template10", "GaugeShapeIndicator -18")]
        public void AGaugeExampleShowsItsConfiguredGauge(string example, string template, string indicator)
        {
            var screen = PhoneStart.App().Do("tap Gauge", "tap " + example);
            if (template != null)
            {
                screen.Do("tap " + template);
            }

            // The trailing \n in the radial row makes the value end its line, so 120 cannot match
            // a value such as 1200.
            Assert.Contains(indicator, screen.Render());
        }

        [Fact]
        public void RegisteringARoomOfTheFloorPlanChangesItsState()
        {
            var screen = PhoneStart.App().Do("tap Map", "tap Hotel Floor Plan");
            var viewModel = (HotelFloorPlanViewModel)((HotelFloorPlanView)((ExamplePage)screen.CurrentPage).Content).BindingContext;

            // Each room renders with its fill as a hex colour, and REGISTER stays disabled until a
            // room is selected.
            Assert.Contains("Room 108 #FF7ED321", screen.Render());
            Assert.False(viewModel.IsRegisterEnabled);

            screen.Do("tap Room 103");

            Assert.True(viewModel.IsRegisterEnabled);
            Assert.Contains("Room 103 #FF327F99", screen.Render());

            // After REGISTER another room is tapped, and room 103 then shows a third colour next
            // to the confirmation.
            screen.Do("tap REGISTER", "tap Room 101");

            var text = screen.Render();
            Assert.Contains("Room 103 is registered.", text);
            Assert.Contains("Room 103 #FFFE6078", text);

            screen.Do("tap Room 103", "tap RELEASE");

            Assert.Contains("Room 103 is released.", screen.Render());
            Assert.Equal("REGISTER", viewModel.RegistrationText);
        }

        [Fact]
        public void ARoomThatIsNeitherAvailableNorOccupiedCannotBeRegistered()
        {
            var screen = PhoneStart.App().Do("tap Map", "tap Hotel Floor Plan", "tap Room 104", "tap REGISTER", "tap Room 101");

            var text = screen.Render();
            // Room 104 keeps its starting colour and no confirmation appears, because REGISTER
            // does nothing for it.
            Assert.Contains("Room 104 #FFF5A623", text);
            Assert.DoesNotContain("registered", text);
        }

        [Theory]
        [InlineData("Data Matrix", "RadBarcode 0108595014300129112605122158463412\u001d10A73B12")]
        [InlineData("Special Offer", "RadBarcode 38000106")]
        [InlineData("Swiss QR Code", "RadBarcode SPC\n0200\n1\nCH5800791123000889012")]
        public void ABarcodeHoldsTheValueItsScreenStates(string example, string barcode)
        {
            var screen = PhoneStart.App().Do("tap Barcode", "tap " + example);

            // Each row holds the start of the RadBarcode line, which is the barcode's value; the
            // escapes in the rows must match the characters of that value.
            Assert.Contains(barcode, screen.Render());
        }

        [Fact]
        public void TheSwissQRCodeCarriesTheInvoice()
        {
            var screen = PhoneStart.App().Do("tap Barcode", "tap Swiss QR Code");
            var viewModel = (SwissQRCodeViewModel)screen.CurrentPage.BindingContext;

            Assert.True(viewModel.IsValid);
            Assert.Null(viewModel.ErrorMessage);
            var text = screen.Render();
            // The desk lamp line is 3 pcs at 39.50, giving 118.50 (3 × 39.50); the 538.30 amount
            // must also stand on its own line, followed by CHF, inside the value the code encodes.
            Assert.Contains("2 | Desk lamp | pcs | 3 | 39.50 | 118.50", text);
            Assert.Contains("538.30", text);
            Assert.Contains("\n538.30\nCHF\n", viewModel.Value);
        }

        [Fact]
        public void EditingTheShippingDataChangesThePDF417Code()
        {
            // AppBarMiddleButton opens the shipping form; each set writes one field, and the date
            // is given as yyyy-MM-dd.
            var screen = PhoneStart.App().Do(
                "tap Barcode", "tap PDF417", "tap AppBarMiddleButton",
                "set CityEntry = Sofia", "set CountryEntry = Bulgaria", "set FullNameEntry = Ivan Petrov", "set DatePicker = 2026-07-01");

            var viewModel = (PDF417ConfigurationViewModel)screen.CurrentPage.BindingContext;
            Assert.Equal(new System.DateTime(2026, 7, 1), viewModel.SelectedDate);

            screen.Do("back");

            var text = screen.Render();
            // Back returns to the barcode page, which lists the fields; none of the commands sets
            // the order line, so its value comes from the example.
            Assert.Contains("Date: 2026-07-01", text);
            Assert.Contains("Name: Ivan Petrov", text);
            Assert.Contains("City: Sofia", text);
            Assert.Contains("Country: Bulgaria", text);
            Assert.Contains("Order: TX-4170-2086", text);
        }

        [Fact]
        public void TheQRCodeTakesTheTextAndOptionsAndSaysWhatItCannotCarry()
        {
            var screen = PhoneStart.App().Do("tap Barcode", "tap QR Code", "tap AppBarMiddleButton", "set ValueEntry = HELLO 42");
            var viewModel = (QRCodeViewModel)screen.CurrentPage.BindingContext;

            Assert.True(viewModel.IsValid);

            screen.Do("set CodeModePicker = Numeric");

            // Numeric mode fails on the letters and the space, and the page shows the message that
            // says why.
            Assert.False(viewModel.IsValid);
            Assert.Contains("Numeric mode takes only the digits 0-9.", screen.Render());

            // In the QR standard, version 1 holds 10 alphanumeric characters at level H and 25 at
            // L: the 8 of HELLO 42 fit at H, while the 22 of the longer text fit only at L.
            screen.Do("set CodeModePicker = Alphanumeric", "set VersionPicker = 1", "set ECLPicker = H");

            Assert.True(viewModel.IsValid);

            screen.Do("set ValueEntry = HELLO WORLD 1234567890");

            Assert.False(viewModel.IsValid);
            Assert.Contains("Data too big for requested version", screen.Render());

            screen.Do("set ECLPicker = L", "back");

            Assert.True(viewModel.IsValid);
            Assert.Contains("RadBarcode HELLO WORLD 1234567890", screen.Render());
            var barcode = ((ExamplePage)screen.CurrentPage).Content.Descendants().OfType<RadBarcode>().Single();
            Assert.Equal(1, ((QRCode)barcode.Symbology).Version);
        }
    }
}
