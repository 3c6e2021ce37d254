using System;
using System.Linq;
using Telerik.XamarinForms.Input;
using TORRIVEX.Views;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace TORRIVEX.Tests
{
    public class CalendarTests
    {
        private readonly ITestOutputHelper output;

        public CalendarTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        [Fact]
        public void Debug()
        {
            var screen = PhoneStart.App();
            var r = Application.Current.Resources;
            output.WriteLine($"try {r.TryGetValue("IconsFont", out var v)} merged {r.MergedDictionaries.Count} contains {r.ContainsKey("IconsFont")} {string.Join(",", r.MergedDictionaries.Select(d => d.GetType().Name + d.Count))}");
            screen.Do("tap Calendar", "tap Day View", "tap New appointment");
            var page = (ExamplePage)screen.CurrentPage;
            var calendar = page.Content.Descendants().OfType<RadCalendar>().Single();
            var dialog = (TemplatedView)calendar.SchedulingDialog;
            output.WriteLine($"dialog bc {dialog.BindingContext} parent {dialog.Parent}");
            foreach (var child in dialog.Descendants())
                output.WriteLine($"{child} bc {child.BindingContext}");
        }
    }
}
