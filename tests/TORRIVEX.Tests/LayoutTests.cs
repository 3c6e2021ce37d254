using System.Linq;
using Xunit;

namespace TORRIVEX.Tests
{
    public class LayoutTests
    {
        [Fact]
        public void Debug()
        {
            var screen = PhoneStart.App().Do("tap TabView", "tap World Clock");
            var view = (Examples.TabViewControl.WorldClockExample.WorldClockView)((Views.ExamplePage)screen.CurrentPage).Content;
            var tabs = (Telerik.XamarinForms.Primitives.RadTabView)view.Content;
            var s = string.Join("\n", tabs.Items.Select(i => $"{i.HeaderText} sel={i.IsSelected} content={i.Content?.GetType().Name} vis={i.Content?.IsVisible} parent={i.Content?.Parent?.GetType().Name}"));
            System.IO.File.WriteAllText("/tmp/layout-gen/dbg.txt", s + "\n" + screen.Render());
        }
    }
}
