// The phone's stand-in: the app's screen shown as text, and the finger that taps, types and
// presses back. Everything runs on the caller's thread; queued work is pumped after each command.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class Screen
    {
        /// <summary>
        /// Only the first 50 items of a list get rows built from the template, followed by a "... N
        /// more" line; a real list view builds rows as they scroll into view instead.
        /// </summary>
        const int MaxRows = 50;
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Assembly Forms = typeof(Element).Assembly;
        static readonly string[] Placeholders = { "Placeholder", "Watermark", "WatermarkText" };
        static readonly string[] OpenParts = { "MainContent", "Header", "HeaderContent", "Content" };
        static readonly string[] InputNames = { "Entry", "Editor", "Input", "AutoComplete", "Search", "Mask", "TextBox" };
        static readonly string[] Settable = { "Value", "SelectedDate", "Date", "DateTime", "SelectedTime", "Time", "IsChecked", "IsToggled", "IsOpen", "IsExpanded" };
        static readonly (string Name, string On, string Off)[] States =
        {
            ("IsChecked", "checked", "unchecked"), ("IsToggled", "on", "off"), ("IsOpen", "open", "closed"),
            ("IsExpanded", "expanded", "collapsed"), ("IsBusy", "busy", "not busy"), ("IsRunning", "running", "stopped"),
        };
        // What a setting changes where the control draws nothing: shown in a line under it.
        static readonly Dictionary<string, string[]> SettingsShown = new Dictionary<string, string[]>
        {
            ["RadPopup"] = new[] { "IsModal", "Placement", "AnimationType", "AnimationDuration", "AnimationEasing", "HorizontalOffset", "VerticalOffset", "OutsideBackgroundColor" },
            ["RadShadow"] = new[] { "Color", "ShadowOpacity", "OffsetX", "OffsetY", "BlurRadius", "CornerRadius" },
            ["RadSideDrawer"] = new[] { "DrawerLocation", "DrawerTransitionType" },
        };
        static readonly MethodInfo getContext = typeof(BindableObject).GetMethod("GetContext", Declared);
        static readonly MethodInfo sendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", Declared);
        static readonly object NullItem = new object();
        static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> props = new Dictionary<Type, Dictionary<string, PropertyInfo>>();

        readonly Application app;
        readonly ConditionalWeakTable<Element, Dictionary<object, Row>> rows = new ConditionalWeakTable<Element, Dictionary<object, Row>>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        List<Page> shown = new List<Page>();
        int hosted;

        sealed class Row { public DataTemplate Template; public Element Root; public Cell Cell; }

        // An alert, action sheet or prompt (Input not null) that the app opened; it covers the page until answered.
        sealed class Dialog { public string Kind, Title, Message, Cancel, Input, Placeholder; public List<string> Buttons; public Action<string> Answer; }

        sealed class Line
        {
            public int Depth, Group, Index;
            public string Text;
            public Element Element, List;
            public object Item;
            public Cell Cell;
            public Action Tap;
            public Action<string> SetTo;
            public readonly List<string> Names = new List<string>(), Shown = new List<string>();
        }

        sealed class Walk
        {
            public readonly List<Line> Lines = new List<Line>();
            public readonly HashSet<Element> Seen = new HashSet<Element>();
            public readonly Dictionary<Element, string> Names = new Dictionary<Element, string>();
        }

        public Screen(Application app, TextWriter output = null)
        {
            Platform.Init();
            this.app = app;
            Platform.Output = output ?? Console.Out;
            // Alerts, action sheets and prompts are kept in a list instead of being drawn. The
            // first one replaces the page's lines until it is answered, and later ones wait behind
            // it.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, a) => dialogs.Add(new Dialog
            {
                Kind = "Alert", Title = a.Title, Message = a.Message, Cancel = a.Cancel,
                Buttons = new List<string> { a.Accept, a.Cancel }, Answer = b => a.SetResult(b != null && b == a.Accept),
            }));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (_, a) => dialogs.Add(new Dialog
            {
                Kind = "ActionSheet", Title = a.Title, Cancel = a.Cancel, Answer = a.SetResult,
                Buttons = new[] { a.Destruction }.Concat(a.Buttons ?? new string[0]).Concat(new[] { a.Cancel }).ToList(),
            }));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (_, a) =>
            {
                var d = new Dialog { Kind = "Prompt", Title = a.Title, Message = a.Message, Cancel = a.Cancel, Input = a.InitialValue ?? "", Placeholder = a.Placeholder };
                d.Buttons = new List<string> { a.Accept, a.Cancel };
                d.Answer = b => a.SetResult(b != null && b == a.Accept ? d.Input : null);
                dialogs.Add(d);
            });
            var error = Do(() => { app.SendStart(); return ""; });
            if (error != "")
                Platform.Output.WriteLine(error);
        }

        /// <summary>The page the phone shows: the top modal page, else MainPage, through its containers.</summary>
        public Page CurrentPage => Chain().LastOrDefault();

        public string Render()
        {
            var page = CurrentPage;
            var sb = new StringBuilder("== " + (page == null ? "(no page)" : string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title));
            var prev = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(Platform.Queue);
            List<Line> lines;
            try { lines = Lines(); }
            finally { SynchronizationContext.SetSynchronizationContext(prev); }
            foreach (var line in lines.Where(l => l.Text != null))
                sb.Append('\n').Append(' ', 2 * line.Depth).Append(line.Text);
            return sb.ToString();
        }

        public string Run(string commandLine)
        {
            var command = (commandLine ?? "").Trim();
            var space = command.IndexOf(' ');
            var verb = (space < 0 ? command : command.Substring(0, space)).ToLowerInvariant();
            var rest = space < 0 ? "" : command.Substring(space + 1).Trim();
            var eq = rest.IndexOf(" = ", StringComparison.Ordinal);
            var skip = eq < 0 ? 1 : 3;
            eq = eq < 0 ? rest.IndexOf('=') : eq;
            switch (verb)
            {
                case "": return "";
                case "tap": return Tap(rest);
                case "back": return Back();
                case "set": return eq < 0 ? "use: set WORDS = VALUE" : Set(rest.Substring(0, eq), rest.Substring(eq + skip));
                default: return $"unknown command '{verb}' (tap WORDS, set WORDS = VALUE, back, quit)";
            }
        }

        public string Tap(string words) => Do(() =>
        {
            var line = Find(words, tap: true);
            if (line == null)
                return $"nothing named '{words.Trim()}' on this screen";
            // Unlike a touch, which reaches only the view under the finger and does nothing on a
            // disabled view, this tap goes to the line found by name and reports a disabled view
            // as an error. The line's own action comes first, then a click or command, then
            // Clicked or Tapped handlers, then tap gestures, then the list row.
            if (line.Tap != null)
                line.Tap();
            else if (line.Element is VisualElement visual && !visual.IsEnabled)
                return $"'{words.Trim()}' is disabled";
            else if (!Act(line.Element) && !Gestures(line.Element))
            {
                if (line.List == null)
                    return $"'{words.Trim()}' does not respond to a tap";
                TapRow(line);
            }
            return "";
        });

        public string Set(string words, string value) => Do(() =>
        {
            var line = Find(words);
            if (line == null)
                return $"nothing named '{words.Trim()}' on this screen";
            if (line.SetTo != null)
                line.SetTo(value.Trim());
            else if (line.Element is VisualElement visual && !visual.IsEnabled)
                return $"'{words.Trim()}' is disabled";
            else
                return line.Element == null ? $"'{words.Trim()}' takes no value" : Assign(line.Element, value.Trim(), words.Trim());
            return "";
        });

        public string Back() => Do(() =>
        {
            var main = app.MainPage;
            // Back first answers an open dialog with its cancel button: an alert then gives false,
            // a prompt null, and an action sheet the cancel text.
            if (dialogs.Count > 0)
                Answer(dialogs[0], dialogs[0].Cancel);
            else if (main == null)
                return "(nothing to go back to)";
            else if (main.Navigation.ModalStack.LastOrDefault() is Page modal)
            {
                if (!modal.SendBackButtonPressed())
                    Await(main.Navigation.PopModalAsync());
            }
            else if (!main.SendBackButtonPressed())
            {
                var nav = Chain().OfType<NavigationPage>().LastOrDefault(n => n.Navigation.NavigationStack.Count > 1);
                if (nav == null)
                    return "(nothing to go back to)";
                Await(nav.PopAsync());
            }
            return "";
        });

        // Runs a command on the main queue and pumps until idle; then, as a phone would, tells pages they
        // appeared and hosts the views of the screen, until nothing changes. Returns the error lines.
        string Do(Func<string> act)
        {
            var errors = new List<string>();
            Action<Exception> report = e => errors.Add(Error(e));
            Platform.Queue.Add(() => errors.Add(act()), false);
            Platform.Queue.RunUntilIdle(report, Platform.Settle);
            for (var round = 0; round < 5; round++)
            {
                var chain = Chain();
                var gone = shown.Except(chain).Reverse().ToList();
                var changed = !chain.SequenceEqual(shown);
                var before = hosted;
                shown = chain;
                Platform.Queue.Add(() =>
                {
                    foreach (var page in gone)
                        page.SendDisappearing();
                    foreach (var page in chain)
                    {
                        page.IsPlatformEnabled = true; // so DisplayAlert and the like reach the phone
                        page.SendAppearing();
                    }
                    Lines();
                }, false);
                Platform.Queue.RunUntilIdle(report, changed ? Platform.Settle : TimeSpan.FromMilliseconds(20));
                if (!changed && hosted == before)
                    break;
            }
            return string.Join("\n", errors.Where(e => !string.IsNullOrEmpty(e)));
        }

        static async void Await(Task task) => await task;

        static string Error(Exception e)
        {
            if (Environment.GetEnvironmentVariable("PHONE_TRACE") != null)
                Console.Error.WriteLine(e);
            while (e.InnerException != null)
                e = e.InnerException;
            return "error: " + e.Message.Replace("\r", "").Replace('\n', ' ');
        }

        List<Page> Chain()
        {
            var chain = new List<Page>();
            var main = app.MainPage;
            for (var page = main?.Navigation.ModalStack.LastOrDefault() ?? main; page != null && !chain.Contains(page);)
            {
                chain.Add(page);
                page = page is FlyoutPage flyout ? (flyout.IsPresented ? flyout.Flyout : flyout.Detail) : (page as IPageContainer<Page>)?.CurrentPage;
            }
            return chain;
        }

        void Answer(Dialog dialog, string button)
        {
            dialogs.Remove(dialog);
            dialog.Answer(button);
        }

        static Line Tappable(int depth, string text, string shown, Action tap)
        {
            var line = new Line { Depth = depth, Text = text, Tap = tap };
            line.Shown.Add(shown);
            return line;
        }

        // ---- the screen's lines ----

        List<Line> Lines()
        {
            var walk = new Walk();
            if (dialogs.Count > 0)
            {
                var d = dialogs[0];
                walk.Lines.Add(Tappable(0, $"{d.Kind} \"{d.Title}\"" + (d.Message == null ? "" : $" \"{d.Message}\""), d.Title, null));
                if (d.Input != null)
                {
                    var input = Tappable(1, $"Entry \"{d.Input}\"" + (d.Placeholder == null ? "" : $" (placeholder: {d.Placeholder})"), d.Placeholder, null);
                    input.Names.Add("Entry");
                    input.SetTo = v => d.Input = v;
                    walk.Lines.Add(input);
                }
                foreach (var button in d.Buttons.Where(b => b != null))
                    walk.Lines.Add(Tappable(1, "Button [" + button + "]", button, () => Answer(d, button)));
                return walk.Lines;
            }
            var chain = Chain();
            foreach (var tabs in chain.OfType<TabbedPage>())
                foreach (var child in tabs.Children.ToList())
                    walk.Lines.Add(Tappable(0, (child == tabs.CurrentPage ? "* " : "") + "Tab [" + child.Title + "]", child.Title, () => tabs.CurrentPage = child));
            var page = chain.LastOrDefault();
            if (page == null)
                return walk.Lines;
            foreach (var item in page.ToolbarItems.ToList())
                walk.Lines.Add(Tappable(0, "ToolbarItem [" + item.Text + "]", item.Text, ((IMenuItemController)item).Activate));
            walk.Seen.Add(page);
            CollectNames(page, walk.Names);
            // The window an open popup shows in holds the popup, which lives elsewhere: shown first, with its settings.
            foreach (var held in walk.Names.Keys.Where(k => Get(k, "IsOpen") is true && !Within(k, page)).ToList())
                Visit(held, 0, walk, null);
            Children(page, 0, walk, null);
            return walk.Lines;
        }

        void Visit(Element e, int depth, Walk walk, Line row)
        {
            if (e == null || (e is VisualElement visual && !visual.IsVisible) || !walk.Seen.Add(e))
                return;
            CollectNames(e, walk.Names);
            var items = Items(e);
            var line = new Line { Depth = depth, Element = e, Text = Describe(e, items != null) };
            if (row != null)
                (line.List, line.Item, line.Group, line.Index, line.Cell) = (row.List, row.Item, row.Group, row.Index, row.Cell);
            line.Names.AddRange(new[] { e.AutomationId, e.StyleId, walk.Names.TryGetValue(e, out var field) ? field : null });
            // A button that shows only an icon is shown with the name to tap it by: its own, else its command's.
            if (e is Button button && !(button.Text ?? "").Any(char.IsLetterOrDigit)
                && (line.Names.FirstOrDefault(n => !string.IsNullOrEmpty(n)) ?? BindingPath(button, Button.CommandProperty)) is string name)
            {
                line.Names.Add(name);
                line.Text += " (" + name + ")";
            }
            line.Shown.AddRange(new[] { "Text", "Title", "Header", "Detail" }.Concat(Placeholders).Select(n => Get(e, n) as string));
            line.Shown.Add(Formatted(e));
            walk.Lines.Add(line);
            if (Settings(e) is string settings)
            {
                line.Text = line.Text ?? e.GetType().Name;
                walk.Lines.Add(new Line { Depth = depth + 1, Text = "(" + settings + ")" });
            }
            var inner = line.Text != null ? depth + 1 : depth;
            if (items != null)
                Rows(e, items, inner, walk);
            Children(e, inner, walk, row);
        }

        // Logical children, then View-valued properties of non-Forms types (a closed drawer or popup shows only its main part).
        void Children(Element e, int depth, Walk walk, Line row)
        {
            var parts = new List<(string Name, View View)>();
            foreach (var p in Props(e.GetType()).Values)
                if (p.DeclaringType.Assembly != Forms && p.Name != "BindingContext"
                    && (typeof(View).IsAssignableFrom(p.PropertyType) || p.PropertyType == typeof(object)) && Read(e, p) is View view)
                {
                    if (view.Parent == null) // a native control would host it; parented, its bindings see the page
                        try { view.Parent = e; hosted++; } catch { }
                    parts.Add((p.Name, view));
                }
            var closed = new[] { "IsOpen", "IsExpanded" }.Any(n => Get(e, n) is false);
            var hidden = new HashSet<Element>(parts.Where(p => closed && !OpenParts.Contains(p.Name)).Select(p => (Element)p.View));
            IEnumerable<Element> logical;
            try { logical = ((IElementController)e).LogicalChildren.ToList(); }
            catch { logical = Enumerable.Empty<Element>(); }
            foreach (var child in logical.Concat(parts.Select(p => p.View)))
                if (!hidden.Contains(child))
                    Visit(child, depth, walk, row);
        }

        void Rows(Element list, List<(object Item, int Group, int Index)> items, int depth, Walk walk)
        {
            // A stand-in that shows its own rows (groups, tree nodes, grid rows) names them ShownItems, with ShownItemTemplate.
            var template = Get(list, "ShownItemTemplate") as DataTemplate ?? Get(list, "ItemTemplate") as DataTemplate ?? Get(list, "ItemTemplateSelector") as DataTemplate;
            var selected = Get(list, "SelectedItem");
            var many = (Get(list, "SelectedItems") as IEnumerable)?.Cast<object>().ToList();
            foreach (var (item, group, index) in items.Take(MaxRows))
            {
                var row = new Line { Depth = depth, List = list, Item = item, Group = group, Index = index };
                var start = walk.Lines.Count;
                var made = template == null ? null : RowFor(list, item, template);
                row.Cell = made?.Cell;
                Visit(made?.Root, depth, walk, row);
                var first = walk.Lines.FindIndex(start, l => l.Text != null);
                if (first < 0)
                {
                    row.Text = ItemText(list, item);
                    row.Shown.Add(row.Text);
                    walk.Lines.Insert(first = start, row);
                }
                if (item != null && (Equals(item, selected) || (many != null && many.Contains(item))))
                    walk.Lines[first].Text = "* " + walk.Lines[first].Text;
            }
            if (items.Count > MaxRows)
                walk.Lines.Add(new Line { Depth = depth, Text = $"... {items.Count - MaxRows} more" });
        }

        // One row per (list, item), made once from the template so that taps reach the printed objects.
        Row RowFor(Element list, object item, DataTemplate template)
        {
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, list);
            var cache = rows.GetValue(list, _ => new Dictionary<object, Row>());
            if (cache.TryGetValue(item ?? NullItem, out var row) && row.Template == template)
                return row;
            if (!(template?.CreateContent() is Element content))
                return null;
            row = new Row { Template = template, Root = content, Cell = content as Cell };
            if (content is Cell cell && (cell is ViewCell viewCell ? viewCell.View : Get(cell, "View")) is View inside)
                row.Root = inside;
            content.BindingContext = item;
            try { content.Parent = list; } catch { }
            return cache[item ?? NullItem] = row;
        }

        static List<(object, int, int)> Items(Element e)
        {
            if (!((Get(e, "ShownItems") ?? Get(e, "ItemsSource")) is IEnumerable source) || source is string)
                return null;
            var items = new List<(object, int, int)>();
            var group = 0;
            foreach (var entry in source.Cast<object>().ToList())
                if (Get(e, "IsGroupingEnabled") is true && entry is IEnumerable inner && !(entry is string))
                {
                    var index = 0;
                    foreach (var item in inner)
                        items.Add((item, group, index++));
                    group++;
                }
                else
                    items.Add((entry, 0, items.Count));
            return items;
        }

        static string Describe(Element e, bool hasItems)
        {
            var parts = new List<string>();
            var text = Get(e, "Text") as string;
            var formatted = Formatted(e);
            if (e is Button)
                parts.Add("[" + text + "]");
            else if (!string.IsNullOrEmpty(text) || (IsInput(e) && Prop(e.GetType(), "Text")?.PropertyType == typeof(string)))
                parts.Add("\"" + text + "\"");
            else if (!string.IsNullOrEmpty(formatted))
                parts.Add("\"" + formatted + "\"");
            var placeholder = Placeholders.Select(n => Get(e, n) as string).FirstOrDefault(s => !string.IsNullOrEmpty(s));
            if (placeholder != null)
                parts.Add("(placeholder: " + placeholder + ")");
            foreach (var name in new[] { "Title", "Header", "Detail" })
                if (Get(e, name) is string s && s != "")
                    parts.Add(name.ToLowerInvariant() + ": " + s);
            if (Prop(e.GetType(), "Value") != null)
                parts.Add(Get(e, "Value") is object value ? Show(value) : "(no value)");
            if (Get(e, "Progress") is object progress)
                parts.Add("progress " + Show(progress));
            if (Get(e, "SelectedItem") is object selected)
                parts.Add("selected: " + ItemText(e, selected));
            foreach (var name in new[] { "SelectedDate", "Date", "Time" })
                if (Get(e, name) is object when && (when is DateTime || when is TimeSpan))
                    parts.Add(Show(when));
            foreach (var (name, on, off) in States)
                if (Get(e, name) is bool b)
                    parts.Add(b ? on : off);
            if (parts.Count == 0 && !hasItems)
                return null;
            if (e is VisualElement visual && !visual.IsEnabled)
                parts.Add("(disabled)");
            return (e.GetType().Name.Split('`')[0] + " " + string.Join(" ", parts)).TrimEnd();
        }

        // The settings of a popup, shadow or side drawer, a themed view's background, why a barcode is not valid.
        static string Settings(Element e)
        {
            if (SettingsShown.TryGetValue(e.GetType().Name, out var names))
                return string.Join(", ", names.Select(n => n + ": " + (Get(e, n) is object v ? Show(v) : "none")));
            if (e.GetValue(TORRIVEX.Views.ThemesBehavior.StyleClassProperty) != null && e is VisualElement visual)
                return "BackgroundColor: " + Show(visual.BackgroundColor);
            if (Get(e, "IsValid") is false && Prop(e.GetType(), "ErrorMessage") != null)
                return "not valid: " + Get(e, "ErrorMessage");
            return null;
        }

        static bool Within(Element e, Element ancestor)
        {
            for (; e != null; e = e.Parent)
                if (e == ancestor)
                    return true;
            return false;
        }

        static string BindingPath(BindableObject o, BindableProperty property)
        {
            var context = getContext?.Invoke(o, new object[] { property });
            return (context?.GetType().GetField("Binding")?.GetValue(context) as Binding)?.Path;
        }

        static string Formatted(Element e) => Get(e, "FormattedText") is FormattedString f ? string.Concat(f.Spans.Select(s => s.Text)) : null;

        static string Show(object value)
        {
            switch (value)
            {
                // Dates and times print in fixed invariant patterns, not in a picker's Format or
                // the device culture, so the screen reads the same in every locale.
                case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                case TimeSpan t: return t.ToString(t.Seconds == 0 ? @"hh\:mm" : @"hh\:mm\:ss", CultureInfo.InvariantCulture);
                case Color c: return c.IsDefault ? "Default" : c.ToHex();
                case Easing easing: return typeof(Easing).GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.GetValue(null) == easing)?.Name ?? "custom";
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }

        static string ItemText(Element list, object item)
        {
            var path = Get(list, "DisplayMemberPath") as string;
            if (string.IsNullOrEmpty(path) && list is Picker picker)
                path = (picker.ItemDisplayBinding as Binding)?.Path;
            foreach (var step in string.IsNullOrEmpty(path) ? new string[0] : path.Split('.'))
                item = Get(item, step);
            return item == null ? "" : Show(item);
        }

        static bool IsInput(Element e) =>
            e is InputView || Placeholders.Any(n => Prop(e.GetType(), n) != null) || InputNames.Any(n => e.GetType().Name.Contains(n));

        // Field names of pages and views made from XAML (x:Name), so taps can name them.
        static void CollectNames(Element e, Dictionary<Element, string> names)
        {
            if (!(e is Page || e is TemplatedView) || e.GetType().Assembly == Forms)
                return;
            for (var t = e.GetType(); t != null && t.Assembly != Forms; t = t.BaseType)
                foreach (var f in t.GetFields(Declared))
                    if (typeof(Element).IsAssignableFrom(f.FieldType) && !f.Name.Contains('<') && f.GetValue(e) is Element value && !names.ContainsKey(value))
                        names[value] = f.Name;
        }

        // The lines named or showing WORDS; else those whose text holds them; else those of that type. WORDS may
        // end in #N for the N-th of them; a tap takes one that answers a tap before one that does not.
        Line Find(string words, bool tap = false)
        {
            var w = (words ?? "").Trim();
            var hash = w.LastIndexOf('#');
            if (hash <= 0 || !int.TryParse(w.Substring(hash + 1), NumberStyles.None, CultureInfo.InvariantCulture, out var n) || n < 1)
                n = 1;
            else
                w = w.Substring(0, hash).Trim();
            var lines = Lines();
            bool Same(string s) => s != null && string.Equals(s.Trim(), w, StringComparison.OrdinalIgnoreCase);
            var found = lines.Where(l => l.Names.Any(Same) || l.Shown.Any(Same)).ToList();
            if (found.Count == 0)
                found = lines.Where(l => w != "" && l.Shown.Any(s => s != null && s.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            if (found.Count == 0)
                found = lines.Where(l => l.Element != null && Same(l.Element.GetType().Name)).ToList();
            if (tap)
                found = found.Where(Answers).Concat(found.Where(l => !Answers(l))).ToList();
            return found.ElementAtOrDefault(n - 1);
        }

        // Whether a tap on the line does anything: its own action, a row, a button, a command, a handler or a gesture.
        static bool Answers(Line l)
        {
            var e = l.Element;
            if (l.Tap != null || l.List != null || e is Button || (e != null && Get(e, "Command") is ICommand))
                return true;
            if (e == null || (e is VisualElement visual && !visual.IsEnabled))
                return false;
            return Handler(e, "Clicked").Handler != null || Handler(e, "Tapped").Handler != null || GestureHost(e) != null;
        }

        // ---- acting ----

        static bool Act(Element e)
        {
            if (e is Button button)
                ((IButtonController)button).SendClicked();
            else if (e != null && Get(e, "Command") is ICommand command && command.CanExecute(Get(e, "CommandParameter")))
                command.Execute(Get(e, "CommandParameter"));
            else
                return e != null && (Raise(e, "Clicked") | Raise(e, "Tapped"));
            return true;
        }

        // Raises a field-like event through its backing delegate.
        static bool Raise(object sender, string name)
        {
            var (field, handler) = Handler(sender, name);
            if (handler == null)
                return false;
            var args = field.FieldType.GetMethod("Invoke").GetParameters();
            // Event args come from the type's constructor with the fewest parameters, with
            // value-type arguments at their defaults and the others null, so a handler gets none
            // of the data a device would fill in.
            handler.DynamicInvoke(args.Length == 2 ? new[] { sender, MakeArgs(args[1].ParameterType) } : new object[args.Length]);
            return true;
        }

        // The backing field of a field-like event, nearest the sender's own type, and its handlers (null when none).
        static (FieldInfo Field, Delegate Handler) Handler(object sender, string name)
        {
            for (var t = sender.GetType(); t != null; t = t.BaseType)
                if (t.GetField(name, Declared) is FieldInfo field && typeof(Delegate).IsAssignableFrom(field.FieldType))
                    return (field, field.GetValue(sender) as Delegate);
            return (null, null);
        }

        static object MakeArgs(Type type)
        {
            if (type.IsAssignableFrom(typeof(EventArgs)))
                return EventArgs.Empty;
            var ctor = type.GetConstructors().OrderBy(c => c.GetParameters().Length).FirstOrDefault();
            return ctor?.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
        }

        // The tap recognizers of the element or of its nearest ancestor (up to three up) that has any.
        static bool Gestures(Element e)
        {
            var host = GestureHost(e);
            foreach (var tap in host?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList() ?? new List<TapGestureRecognizer>())
                sendTapped.Invoke(tap, new object[] { host });
            return host != null;
        }

        static View GestureHost(Element e)
        {
            for (var level = 0; e != null && level <= 3; level++, e = e.Parent)
                if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    return view;
            return null;
        }

        // Selects the row's item and raises the list's item tap: ListView's own, else the stand-in's TapItem(object).
        static void TapRow(Line line)
        {
            var list = line.List;
            if (list is ListView listView)
            {
                listView.NotifyRowTapped(line.Group, line.Index, line.Cell);
                return;
            }
            // A stand-in that shows its own rows selects in its TapItem (a row may be a group, not an item).
            var mode = Get(list, "ShownItems") == null ? Get(list, "SelectionMode")?.ToString() : "None";
            var many = Get(list, "SelectedItems");
            if (mode == "Multiple" && many is ICollection<object> set && !set.Remove(line.Item))
                set.Add(line.Item);
            else if (mode == "Multiple" && many is IList old && !(many is ICollection<object>))
            {
                if (old.Contains(line.Item))
                    old.Remove(line.Item);
                else
                    old.Add(line.Item);
            }
            else if (mode != "None" && mode != "Multiple" && Prop(list.GetType(), "SelectedItem") is PropertyInfo p && p.CanWrite)
                p.SetValue(list, line.Item);
            list.GetType().GetMethod("TapItem", new[] { typeof(object) })?.Invoke(list, new[] { line.Item });
        }

        /// <summary>
        /// A value goes straight into the property: text replaces an input's whole Text in one
        /// change, where typing on a device changes it a character at a time. A Picker or a list
        /// selects by the item's shown text, ignoring case.
        /// </summary>
        static string Assign(Element e, string value, string words)
        {
            var type = e.GetType();
            bool Same(string s) => string.Equals(s?.Trim(), value, StringComparison.OrdinalIgnoreCase);
            var text = Prop(type, "Text");
            var selected = Prop(type, "SelectedItem");
            if (e is Picker picker)
            {
                var index = picker.Items.ToList().FindIndex(Same);
                if (index < 0)
                    return $"no item '{value}' in '{words}'";
                picker.SelectedIndex = index;
            }
            else if (text != null && text.CanWrite && text.PropertyType == typeof(string) && IsInput(e))
                text.SetValue(e, value);
            else if (Items(e) is List<(object Item, int, int)> items && selected != null && selected.CanWrite)
            {
                var match = items.FirstOrDefault(i => Same(ItemText(e, i.Item)));
                if (match.Item == null)
                    return $"no item '{value}' in '{words}'";
                selected.SetValue(e, match.Item);
            }
            else
            {
                var p = Settable.Select(n => Prop(type, n)).FirstOrDefault(q => q != null && q.CanWrite && Parse(q.PropertyType, value, out _));
                if (p == null)
                    return $"cannot set '{words}' to '{value}'";
                Parse(p.PropertyType, value, out var parsed);
                p.SetValue(e, parsed);
            }
            return "";
        }

        static bool Parse(Type type, string value, out object parsed)
        {
            var inv = CultureInfo.InvariantCulture;
            var plain = Nullable.GetUnderlyingType(type) ?? type;
            var v = value.ToLowerInvariant();
            parsed = null;
            if (plain != type && value == "")
                return true;
            if (plain == typeof(bool))
                return (parsed = v == "true" || v == "on" || v == "yes" || v == "1") is true || v == "false" || v == "off" || v == "no" || v == "0";
            if (plain == typeof(DateTime))
            {
                var ok = DateTime.TryParseExact(value, new[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss" }, inv, DateTimeStyles.None, out var date)
                    || DateTime.TryParse(value, inv, DateTimeStyles.None, out date);
                parsed = date;
                return ok;
            }
            if (plain == typeof(TimeSpan))
                return TimeSpan.TryParse(value, inv, out var time) & (parsed = time) != null;
            if (!plain.IsPrimitive && plain != typeof(decimal))
                return false;
            try { parsed = Convert.ChangeType(value, plain, inv); return true; }
            catch (Exception) { return false; }
        }

        // ---- reflection helpers: the most derived public property of each name, read without throwing ----

        static Dictionary<string, PropertyInfo> Props(Type type)
        {
            lock (props)
            {
                if (props.TryGetValue(type, out var map))
                    return map;
                map = props[type] = new Dictionary<string, PropertyInfo>();
                foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.GetIndexParameters().Length == 0 && p.CanRead && (!map.TryGetValue(p.Name, out var had) || had.DeclaringType.IsAssignableFrom(p.DeclaringType)))
                        map[p.Name] = p;
                return map;
            }
        }

        static PropertyInfo Prop(Type type, string name) => Props(type).TryGetValue(name, out var p) ? p : null;

        static object Read(object o, PropertyInfo p)
        {
            try { return p.GetValue(o); }
            catch (Exception) { return null; }
        }

        static object Get(object o, string name) => o != null && Prop(o.GetType(), name) is PropertyInfo p ? Read(o, p) : null;
    }
}
