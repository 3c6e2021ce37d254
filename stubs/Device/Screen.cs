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
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class Screen
    {
        const int MaxRows = 50;
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Assembly Forms = typeof(Element).Assembly;
        static readonly string[] Placeholders = { "Placeholder", "Watermark", "WatermarkText" };
        static readonly string[] OpenParts = { "MainContent", "Header", "HeaderContent", "Content" };
        static readonly string[] InputNames = { "Entry", "Editor", "Input", "AutoComplete", "Search", "Mask", "TextBox" };
        static readonly (string Name, string On, string Off)[] States =
        {
            ("IsChecked", "checked", "unchecked"), ("IsToggled", "on", "off"), ("IsOpen", "open", "closed"),
            ("IsExpanded", "expanded", "collapsed"), ("IsBusy", "busy", "not busy"), ("IsRunning", "running", "stopped"),
        };
        static readonly string[] Settable =
            { "Value", "SelectedDate", "Date", "DateTime", "SelectedTime", "Time", "IsChecked", "IsToggled", "IsOpen", "IsExpanded" };
        static readonly object NullItem = new object();
        static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> props = new Dictionary<Type, Dictionary<string, PropertyInfo>>();

        readonly Application app;
        readonly ConditionalWeakTable<Element, Dictionary<object, Row>> rows = new ConditionalWeakTable<Element, Dictionary<object, Row>>();
        List<Page> shown = new List<Page>();
        readonly List<Dialog> dialogs = new List<Dialog>();

        // An alert, action sheet or prompt that the app opened; it covers the page until answered.
        sealed class Dialog
        {
            public string Kind, Title, Message, Cancel, Input, Placeholder;
            public List<string> Buttons;
            public bool Prompt;
            public Action<string> Answer;
        }

        sealed class Row
        {
            public DataTemplate Template;
            public Element Root;
            public Cell Cell;
        }

        sealed class Line
        {
            public int Depth;
            public string Text;
            public Element Element;
            public Element List;
            public object Item;
            public int Group, Index;
            public Cell Cell;
            public Action Tap;
            public Action<string> SetTo;
            public readonly List<string> Names = new List<string>();
            public readonly List<string> Shown = new List<string>();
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
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, a) => dialogs.Add(new Dialog
            {
                Kind = "Alert", Title = a.Title, Message = a.Message, Cancel = a.Cancel,
                Buttons = new[] { a.Accept, a.Cancel }.Where(b => b != null).ToList(), Answer = b => a.SetResult(b != null && b == a.Accept),
            }));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (_, a) => dialogs.Add(new Dialog
            {
                Kind = "ActionSheet", Title = a.Title, Cancel = a.Cancel,
                Buttons = new[] { a.Destruction }.Concat(a.Buttons ?? new string[0]).Concat(new[] { a.Cancel }).Where(b => b != null).ToList(),
                Answer = a.SetResult,
            }));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (_, a) =>
            {
                var dialog = new Dialog { Kind = "Prompt", Title = a.Title, Message = a.Message, Cancel = a.Cancel, Prompt = true, Input = a.InitialValue ?? "", Placeholder = a.Placeholder };
                dialog.Buttons = new[] { a.Accept, a.Cancel }.Where(b => b != null).ToList();
                dialog.Answer = b => a.SetResult(b != null && b == a.Accept ? dialog.Input : null);
                dialogs.Add(dialog);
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
            var sb = new StringBuilder("== ");
            sb.Append(page == null ? "(no page)" : string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title);
            foreach (var line in Lines().Where(l => l.Text != null))
                sb.Append('\n').Append(' ', 2 * line.Depth).Append(line.Text);
            return sb.ToString();
        }

        public string Run(string commandLine)
        {
            var command = (commandLine ?? "").Trim();
            var space = command.IndexOf(' ');
            var verb = (space < 0 ? command : command.Substring(0, space)).ToLowerInvariant();
            var rest = space < 0 ? "" : command.Substring(space + 1).Trim();
            switch (verb)
            {
                case "": return "";
                case "tap": return Tap(rest);
                case "back": return Back();
                case "set":
                    var eq = rest.IndexOf(" = ", StringComparison.Ordinal);
                    var width = eq < 0 ? 1 : 3;
                    if (eq < 0)
                        eq = rest.IndexOf('=');
                    return eq < 0 ? "use: set WORDS = VALUE" : Set(rest.Substring(0, eq), rest.Substring(eq + width));
                default: return $"unknown command '{verb}' (tap WORDS, set WORDS = VALUE, back, quit)";
            }
        }

        public string Tap(string words) => Do(() =>
        {
            var line = Find(words);
            if (line == null)
                return $"nothing named '{words.Trim()}' on this screen";
            if (line.Tap != null)
            {
                line.Tap();
                return "";
            }
            if (line.Element is VisualElement visual && !visual.IsEnabled)
                return $"'{words.Trim()}' is disabled";
            if (Act(line.Element) || Gestures(line.Element))
                return "";
            if (line.List == null)
                return $"'{words.Trim()}' does not respond to a tap";
            TapRow(line);
            return "";
        });

        public string Set(string words, string value) => Do(() =>
        {
            var line = Find(words);
            if (line == null)
                return $"nothing named '{words.Trim()}' on this screen";
            if (line.SetTo != null)
            {
                line.SetTo(value.Trim());
                return "";
            }
            if (line.Element is VisualElement visual && !visual.IsEnabled)
                return $"'{words.Trim()}' is disabled";
            return line.Element == null ? $"'{words.Trim()}' takes no value" : Assign(line.Element, value.Trim(), words.Trim());
        });

        public string Back() => Do(() =>
        {
            if (dialogs.Count > 0)
            {
                Answer(dialogs[0], dialogs[0].Cancel);
                return "";
            }
            var main = app.MainPage;
            if (main == null)
                return "(nothing to go back to)";
            var modal = main.Navigation.ModalStack;
            var top = modal.Count > 0 ? modal[modal.Count - 1] : main;
            if (top.SendBackButtonPressed())
                return "";
            if (modal.Count > 0)
            {
                Await(main.Navigation.PopModalAsync());
                return "";
            }
            var nav = Chain().OfType<NavigationPage>().LastOrDefault(n => n.Navigation.NavigationStack.Count > 1);
            if (nav == null)
                return "(nothing to go back to)";
            Await(nav.PopAsync());
            return "";
        });

        // Runs a command on the main queue, pumps until idle, tells pages they appeared; returns error lines.
        string Do(Func<string> act)
        {
            var errors = new List<string>();
            Action<Exception> report = e => errors.Add(Error(e));
            Platform.Queue.Add(() => errors.Add(act()), false);
            Platform.Queue.RunUntilIdle(report);
            for (int round = 0; round < 5; round++)
            {
                var chain = Chain();
                if (chain.SequenceEqual(shown))
                    break;
                var gone = shown.Except(chain).Reverse().ToList();
                Platform.Queue.Add(() =>
                {
                    foreach (var page in gone)
                        page.SendDisappearing();
                    foreach (var page in chain)
                    {
                        // A shown page has a platform: its DisplayAlert and the like reach the phone.
                        page.IsPlatformEnabled = true;
                        page.SendAppearing();
                    }
                }, false);
                shown = chain;
                Platform.Queue.RunUntilIdle(report);
            }
            return string.Join("\n", errors.Where(e => !string.IsNullOrEmpty(e)));
        }

        static async void Await(Task task) => await task;

        static string Error(Exception e)
        {
            while (e.InnerException != null)
                e = e.InnerException;
            if (Environment.GetEnvironmentVariable("PHONE_TRACE") != null) Console.Error.WriteLine(e);
            return "error: " + e.Message.Replace("\r", "").Replace('\n', ' ');
        }

        List<Page> Chain()
        {
            var chain = new List<Page>();
            var main = app.MainPage;
            if (main == null)
                return chain;
            var modal = main.Navigation.ModalStack;
            var page = modal.Count > 0 ? modal[modal.Count - 1] : main;
            while (page != null && !chain.Contains(page))
            {
                chain.Add(page);
                if (page is FlyoutPage flyout)
                    page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                else
                    page = (page as IPageContainer<Page>)?.CurrentPage;
            }
            return chain;
        }

        // ---- the screen's lines ----

        void Answer(Dialog dialog, string button)
        {
            dialogs.Remove(dialog);
            dialog.Answer(button);
        }

        List<Line> Lines()
        {
            var walk = new Walk();
            if (dialogs.Count > 0)
            {
                var dialog = dialogs[0];
                var head = new Line { Text = dialog.Kind + " \"" + dialog.Title + "\"" + (dialog.Message == null ? "" : " \"" + dialog.Message + "\"") };
                head.Shown.Add(dialog.Title);
                walk.Lines.Add(head);
                if (dialog.Prompt)
                {
                    var input = new Line { Depth = 1, SetTo = v => dialog.Input = v };
                    input.Text = "Entry \"" + dialog.Input + "\"" + (dialog.Placeholder == null ? "" : " (placeholder: " + dialog.Placeholder + ")");
                    input.Names.Add("Entry");
                    input.Shown.Add(dialog.Placeholder);
                    walk.Lines.Add(input);
                }
                foreach (var button in dialog.Buttons)
                {
                    var line = new Line { Depth = 1, Text = "Button [" + button + "]", Tap = () => Answer(dialog, button) };
                    line.Shown.Add(button);
                    walk.Lines.Add(line);
                }
                return walk.Lines;
            }
            var chain = Chain();
            foreach (var tabs in chain.OfType<TabbedPage>())
                foreach (var child in tabs.Children.ToList())
                {
                    var line = new Line { Text = (child == tabs.CurrentPage ? "* " : "") + "Tab [" + child.Title + "]", Tap = () => tabs.CurrentPage = child };
                    line.Shown.Add(child.Title);
                    walk.Lines.Add(line);
                }
            var page = chain.LastOrDefault();
            if (page == null)
                return walk.Lines;
            foreach (var item in page.ToolbarItems.ToList())
            {
                var line = new Line { Text = "ToolbarItem [" + item.Text + "]", Tap = () => ((IMenuItemController)item).Activate() };
                line.Shown.Add(item.Text);
                walk.Lines.Add(line);
            }
            walk.Seen.Add(page);
            CollectNames(page, walk.Names);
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
            {
                line.List = row.List;
                line.Item = row.Item;
                line.Group = row.Group;
                line.Index = row.Index;
                line.Cell = row.Cell;
            }
            line.Names.Add(e.AutomationId);
            line.Names.Add(e.StyleId);
            line.Names.Add(walk.Names.TryGetValue(e, out var field) ? field : null);
            line.Shown.AddRange(new[] { "Text", "Title", "Header", "Detail" }.Concat(Placeholders).Select(n => Get(e, n) as string));
            line.Shown.Add(Formatted(e));
            walk.Lines.Add(line);
            var inner = line.Text != null ? depth + 1 : depth;
            if (items != null)
                Rows(e, items, inner, walk);
            Children(e, inner, walk, row);
        }

        void Children(Element e, int depth, Walk walk, Line row)
        {
            var parts = new List<(string Name, View View)>();
            foreach (var p in Props(e.GetType()).Values)
                if (p.DeclaringType.Assembly != Forms && p.Name != "BindingContext"
                    && (typeof(View).IsAssignableFrom(p.PropertyType) || p.PropertyType == typeof(object))
                    && Read(e, p) is View view)
                {
                    // A native control would host it; parented, its bindings see the page.
                    if (view.Parent == null)
                        try { view.Parent = e; } catch { }
                    parts.Add((p.Name, view));
                }
            var closed = new[] { "IsOpen", "IsExpanded" }.Any(n => Get(e, n) is bool b && !b);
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
                if (made != null)
                {
                    row.Cell = made.Cell;
                    Visit(made.Root, depth, walk, row);
                }
                var first = walk.Lines.FindIndex(start, l => l.Text != null);
                if (first < 0)
                {
                    row.Text = ItemText(list, item);
                    row.Shown.Add(row.Text);
                    walk.Lines.Insert(start, row);
                    first = start;
                }
                if (item != null && (Equals(item, selected) || (many != null && many.Contains(item))))
                    walk.Lines[first].Text = "* " + walk.Lines[first].Text;
            }
            if (items.Count > MaxRows)
                walk.Lines.Add(new Line { Depth = depth, Text = $"... {items.Count - MaxRows} more" });
        }

        Row RowFor(Element list, object item, DataTemplate template)
        {
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, list);
            if (template == null)
                return null;
            var cache = rows.GetValue(list, _ => new Dictionary<object, Row>());
            var key = item ?? NullItem;
            if (cache.TryGetValue(key, out var row) && row.Template == template)
                return row;
            if (!(template.CreateContent() is Element content))
                return null;
            row = new Row { Template = template, Root = content, Cell = content as Cell };
            if (content is Cell cell && (cell is ViewCell viewCell ? viewCell.View : Get(cell, "View") as View) is View inside)
                row.Root = inside;
            content.BindingContext = item;
            try { content.Parent = list; } catch { }
            cache[key] = row;
            return row;
        }

        static List<(object, int, int)> Items(Element e)
        {
            if (!((Get(e, "ShownItems") ?? Get(e, "ItemsSource")) is IEnumerable source) || source is string)
                return null;
            var items = new List<(object, int, int)>();
            var group = 0;
            foreach (var entry in source.Cast<object>().ToList())
            {
                if (Get(e, "IsGroupingEnabled") is true && entry is IEnumerable inner && !(entry is string))
                {
                    var index = 0;
                    foreach (var item in inner)
                        items.Add((item, group, index++));
                    group++;
                }
                else
                    items.Add((entry, 0, items.Count));
            }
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
            if (Get(e, "Value") is object value)
                parts.Add(Show(value));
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
            var type = e.GetType().Name;
            var tick = type.IndexOf('`');
            return ((tick < 0 ? type : type.Substring(0, tick)) + " " + string.Join(" ", parts)).TrimEnd();
        }

        static string Formatted(Element e) =>
            Get(e, "FormattedText") is FormattedString f ? string.Concat(f.Spans.Select(s => s.Text)) : null;

        static string Show(object value)
        {
            switch (value)
            {
                case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                case TimeSpan t: return t.ToString(t.Seconds == 0 ? @"hh\:mm" : @"hh\:mm\:ss", CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }

        static string ItemText(Element list, object item)
        {
            var path = Get(list, "DisplayMemberPath") as string;
            if (string.IsNullOrEmpty(path) && list is Picker picker)
                path = (picker.ItemDisplayBinding as Binding)?.Path;
            if (!string.IsNullOrEmpty(path))
                foreach (var step in path.Split('.'))
                    item = item == null ? null : Get(item, step);
            return item == null ? "" : Show(item);
        }

        static bool IsInput(Element e) =>
            e is InputView || Placeholders.Any(n => Prop(e.GetType(), n) != null)
            || InputNames.Any(n => e.GetType().Name.Contains(n));

        // Field names of pages and views made from XAML (x:Name), so taps can name them.
        static void CollectNames(Element e, Dictionary<Element, string> names)
        {
            if (!(e is Page || e is TemplatedView) || e.GetType().Assembly == Forms)
                return;
            for (var t = e.GetType(); t != null && t.Assembly != Forms; t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                    if (typeof(Element).IsAssignableFrom(f.FieldType) && !f.Name.Contains('<')
                        && f.GetValue(e) is Element value && !names.ContainsKey(value))
                        names[value] = f.Name;
        }

        Line Find(string words)
        {
            var w = (words ?? "").Trim();
            var lines = Lines();
            bool Same(string s) => s != null && string.Equals(s.Trim(), w, StringComparison.OrdinalIgnoreCase);
            return lines.FirstOrDefault(l => l.Names.Any(Same) || l.Shown.Any(Same))
                ?? lines.FirstOrDefault(l => l.Shown.Any(s => s != null && w != "" && s.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
                ?? lines.FirstOrDefault(l => l.Element != null && Same(l.Element.GetType().Name));
        }

        // ---- acting ----

        static bool Act(Element e)
        {
            if (e == null)
                return false;
            if (e is Button button)
            {
                ((IButtonController)button).SendClicked();
                return true;
            }
            if (Get(e, "Command") is ICommand command)
            {
                var parameter = Get(e, "CommandParameter");
                if (command.CanExecute(parameter))
                {
                    command.Execute(parameter);
                    return true;
                }
            }
            return Raise(e, "Clicked") | Raise(e, "Tapped");
        }

        static bool Raise(object sender, string name)
        {
            for (var t = sender.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(name, Fields);
                if (field == null || !typeof(Delegate).IsAssignableFrom(field.FieldType))
                    continue;
                if (!(field.GetValue(sender) is Delegate handler))
                    return false;
                var args = field.FieldType.GetMethod("Invoke").GetParameters();
                handler.DynamicInvoke(args.Length == 2 ? new[] { sender, MakeArgs(args[1].ParameterType) } : args.Select(a => (object)null).ToArray());
                return true;
            }
            return false;
        }

        static object MakeArgs(Type type)
        {
            if (type.IsAssignableFrom(typeof(EventArgs)))
                return EventArgs.Empty;
            var ctor = type.GetConstructors().OrderBy(c => c.GetParameters().Length).FirstOrDefault();
            return ctor?.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
        }

        static readonly MethodInfo sendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        static bool Gestures(Element e)
        {
            for (var level = 0; e != null && level <= 3; level++, e = e.Parent)
            {
                var taps = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (taps == null || taps.Count == 0)
                    continue;
                foreach (var tap in taps)
                    sendTapped.Invoke(tap, new object[] { e });
                return true;
            }
            return false;
        }

        static void TapRow(Line line)
        {
            var list = line.List;
            if (list is ListView listView)
            {
                listView.NotifyRowTapped(line.Group, line.Index, line.Cell);
                return;
            }
            var mode = Get(list, "SelectionMode")?.ToString();
            if (mode != "None" && Get(list, "ShownItems") == null)
            {
                var many = Get(list, "SelectedItems");
                if (mode == "Multiple" && many is ICollection<object> set)
                {
                    if (!set.Remove(line.Item))
                        set.Add(line.Item);
                }
                else if (mode == "Multiple" && many is IList old)
                {
                    if (old.Contains(line.Item))
                        old.Remove(line.Item);
                    else
                        old.Add(line.Item);
                }
                else if (Prop(list.GetType(), "SelectedItem") is PropertyInfo p && p.CanWrite)
                    p.SetValue(list, line.Item);
            }
            list.GetType().GetMethod("TapItem", new[] { typeof(object) })?.Invoke(list, new[] { line.Item });
        }

        static string Assign(Element e, string value, string words)
        {
            var type = e.GetType();
            if (e is Picker picker)
            {
                var index = picker.Items.ToList().FindIndex(s => string.Equals(s?.Trim(), value, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                    return $"no item '{value}' in '{words}'";
                picker.SelectedIndex = index;
                return "";
            }
            var text = Prop(type, "Text");
            if (text != null && text.CanWrite && text.PropertyType == typeof(string) && IsInput(e))
            {
                text.SetValue(e, value);
                return "";
            }
            var selected = Prop(type, "SelectedItem");
            if (Items(e) is List<(object Item, int, int)> items && selected != null && selected.CanWrite)
            {
                var match = items.FirstOrDefault(i => string.Equals(ItemText(e, i.Item).Trim(), value, StringComparison.OrdinalIgnoreCase));
                if (match.Item == null)
                    return $"no item '{value}' in '{words}'";
                selected.SetValue(e, match.Item);
                return "";
            }
            foreach (var name in Settable)
            {
                var p = Prop(type, name);
                if (p == null || !p.CanWrite || !Parse(p.PropertyType, value, out var parsed))
                    continue;
                p.SetValue(e, parsed);
                return "";
            }
            return $"cannot set '{words}' to '{value}'";
        }

        static bool Parse(Type type, string value, out object parsed)
        {
            var inv = CultureInfo.InvariantCulture;
            var plain = Nullable.GetUnderlyingType(type) ?? type;
            parsed = null;
            if (plain != type && value == "")
                return true;
            if (plain == typeof(bool))
            {
                var v = value.ToLowerInvariant();
                parsed = v == "true" || v == "on" || v == "yes" || v == "1";
                return parsed is true || v == "false" || v == "off" || v == "no" || v == "0";
            }
            if (plain == typeof(DateTime))
            {
                var ok = DateTime.TryParseExact(value, new[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss" }, inv, DateTimeStyles.None, out var date)
                    || DateTime.TryParse(value, inv, DateTimeStyles.None, out date);
                parsed = date;
                return ok;
            }
            if (plain == typeof(TimeSpan))
            {
                var ok = TimeSpan.TryParse(value, inv, out var time);
                parsed = time;
                return ok;
            }
            if (plain.IsPrimitive || plain == typeof(decimal))
            {
                try { parsed = Convert.ChangeType(value, plain, inv); return true; }
                catch (Exception) { return false; }
            }
            return false;
        }

        // ---- reflection helpers: the most derived public property of each name ----

        static Dictionary<string, PropertyInfo> Props(Type type)
        {
            lock (props)
            {
                if (!props.TryGetValue(type, out var map))
                {
                    map = new Dictionary<string, PropertyInfo>();
                    foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        if (p.GetIndexParameters().Length == 0 && p.CanRead
                            && (!map.TryGetValue(p.Name, out var had) || had.DeclaringType.IsAssignableFrom(p.DeclaringType)))
                            map[p.Name] = p;
                    props[type] = map;
                }
                return map;
            }
        }

        static PropertyInfo Prop(Type type, string name) => Props(type).TryGetValue(name, out var p) ? p : null;

        static object Read(object o, PropertyInfo p)
        {
            try { return p.GetValue(o); }
            catch (Exception) { return null; }
        }

        static object Get(object o, string name) => o == null ? null : Prop(o.GetType(), name) is PropertyInfo p ? Read(o, p) : null;
    }
}
