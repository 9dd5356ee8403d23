// Stands in for the phone's screen and touch input: prints the shown page as text and carries out the
// Host commands on Xamarin.Forms' own controllers, as the Android renderer would (CONVENTIONS "How the Host operates controls").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace EvnoTro.Host
{
    public sealed partial class PhoneHost
    {
        const string Help = "commands: show, tap NAME, type NAME TEXT, pick NAME VALUE, check NAME, row N [LIST or NAME in the row], refresh, swipe left|right, scan TEXT, sign, gps LAT,LNG, answer TEXT, back, quit";

        void Execute(string line)
        {
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            if (dialogs.Count > 0 && cmd != "show" && cmd != "answer" && cmd != "gps")
            {
                Console.WriteLine("[host] answer first: " + DialogLine(dialogs[dialogs.Count - 1]));
                return;
            }
            if (Leaf == null && cmd != "gps" && cmd != "answer") { Console.WriteLine(closed ? "[host] " + Closed : "[host] no page is shown"); return; }
            if (cmd != "show" && cmd != "answer" && cmd != "gps" && cmd != "type") Unfocus(null);
            var (name, arg) = Split(rest);
            switch (cmd)
            {
                case "show": Console.Write(Show()); break;
                case "tap": Tap(Unquote(rest)); break;
                case "type": Type(name, arg); break;
                case "pick": Pick(name, arg); break;
                case "check": Check(Unquote(rest)); break;
                case "row": Row(name, arg); break;
                case "refresh": Refresh(); break;
                case "swipe": Swipe(rest); break;
                case "scan": if (!Devices.Scan(Chain(), rest)) Console.WriteLine("[host] no scanner is open"); break;
                case "sign": if (!Visible(Leaf).ToList().Any(Devices.Sign)) Console.WriteLine("[host] no signature pad"); break;
                case "gps": Gps(rest); break;
                case "answer": Answer(rest); break;
                case "back": Back(); break;
                case "": case "quit": break;
                default: Console.WriteLine("[host] unknown command " + cmd + "; " + Help); break;
            }
        }

        static (string, string) Split(string rest)
        {
            if (rest.StartsWith("\""))
            {
                int end = rest.IndexOf('"', 1);
                if (end > 0) return (rest.Substring(1, end - 1), rest.Substring(end + 1).Trim());
            }
            int sp = rest.IndexOf(' ');
            return sp < 0 ? (rest, "") : (rest.Substring(0, sp), rest.Substring(sp + 1).Trim());
        }

        static string Unquote(string s) => s.Length > 1 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s;

        // Visible elements of the page in tree order; list rows are not descended into.
        static IEnumerable<Element> Visible(Element e)
        {
            if (e == null || e is VisualElement v && !v.IsVisible) yield break;
            yield return e;
            if (e is ListView || Devices.IsList(e)) yield break;
            foreach (var c in ((IElementController)e).LogicalChildren.ToList())
                foreach (var d in Visible(c)) yield return d;
        }

        IEnumerable<ToolbarItem> Toolbar() => Chain().SelectMany(p => p.ToolbarItems);

        static string TextOf(object o) => o switch
        {
            Label l => l.Text ?? l.FormattedText?.ToString(),
            Button b => b.Text,
            ToolbarItem t => t.Text ?? Source(t.IconImageSource),
            Image i => Source(i.Source),
            ImageButton ib => Source(ib.Source),
            _ => null
        };

        static string Source(ImageSource s) => s is FileImageSource f ? f.File : s is UriImageSource u ? u.Uri?.ToString() : s == null ? null : "image";

        // Where several elements share the name, the first that can do the command is taken, by the tests in can's order.
        object Find(string name, params Func<object, bool>[] can)
        {
            var all = Visible(Leaf).Cast<object>().Concat(Toolbar()).ToList();
            var rules = new Func<object, bool>[] { o => o is Element e && e.StyleId == name, o => TextOf(o) == name,
                o => string.Equals(TextOf(o)?.Trim(), name, StringComparison.OrdinalIgnoreCase), o => o is Element e && e.StyleId == null && o.GetType().Name == name };
            var hits = rules.Select(r => all.Where(r).ToList()).FirstOrDefault(h => h.Count > 0) ?? new List<object>();
            var hit = can.Select(c => hits.FirstOrDefault(c)).FirstOrDefault(o => o != null) ?? hits.FirstOrDefault();
            if (hit == null) Console.WriteLine("[host] no element " + name);
            else if (hit is VisualElement v && !v.IsEnabled) { Console.WriteLine("[host] " + name + " is disabled"); return null; }
            return hit;
        }

        static TapGestureRecognizer TapOf(Element e) => (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();

        // The view whose tap gesture a finger on o reaches: o or the nearest container that has one.
        static View Tapped(object o)
        {
            for (var e = o as Element; e != null && !(e is Page); e = e.Parent)
                if (TapOf(e) != null) return (View)e;
            return null;
        }

        void Tap(string name)
        {
            var o = Find(name, x => x is ToolbarItem || x is IButtonController || Tapped(x) != null);
            if (o == null) return;
            if (o is ToolbarItem t) { ((IMenuItemController)t).Activate(); return; }
            if (o is IButtonController b) { b.SendPressed(); b.SendReleased(); b.SendClicked(); return; }
            if (Tapped(o) is View view) { TapOf(view).SendTapped(view); return; }
            Console.WriteLine("[host] " + name + " cannot be tapped");
        }

        void Type(string name, string text)
        {
            var o = Find(name, x => x == focused, x => x is InputView || x is ContentView c && c.Content is InputView);
            if (o == null) return;
            if (o is ContentView cv && cv.Content is InputView inner) o = inner;
            if (!(o is InputView input)) { Console.WriteLine("[host] cannot type into " + name); return; }
            Focus(input);
            // Key by key, as a person types: TextChanged once a key, then Enter, which on Android
            // takes the focus off an Entry before it raises Completed.
            if (!string.IsNullOrEmpty(input.Text)) input.Text = "";
            foreach (char key in text) input.Text = (input.Text ?? "") + key;
            if (input is Entry en) { Unfocus(null); ((IEntryController)en).SendCompleted(); }
            else if (input is Editor ed) ((IEditorController)ed).SendCompleted();
            else if (input is SearchBar sb) ((ISearchBarController)sb).OnSearchButtonPressed();
        }

        void Focus(VisualElement input)
        {
            Unfocus(input);
            if (focused != input) ((IElementController)input).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            focused = input;
        }

        void Unfocus(VisualElement next)
        {
            if (focused == null || focused == next) return;
            var f = focused;
            focused = null;
            ((IElementController)f).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        }

        void Pick(string name, string value)
        {
            var o = Find(name, x => x is Picker || x is DatePicker || x is TimePicker || Devices.Pickable(x));
            if (o == null || Devices.Pick(o, value)) return;
            // A phone's picker takes the focus as its dialog opens and loses it as the dialog closes.
            if (o is Picker || o is DatePicker || o is TimePicker) Focus((VisualElement)o);
            switch (o)
            {
                case Picker p:
                    int i = p.Items.ToList().FindIndex(x => string.Equals(x?.Trim(), value, StringComparison.OrdinalIgnoreCase));
                    if (i < 0) Console.WriteLine($"[host] no item {value} in {name}: {string.Join(" | ", p.Items)}");
                    else p.SelectedIndex = i;
                    break;
                case DatePicker d when DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date): d.Date = date; break;
                case TimePicker t when TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out var time): t.Time = time; break;
                case DatePicker _: case TimePicker _: Console.WriteLine("[host] pick " + name + " yyyy-MM-dd or HH:mm"); break;
                default: Console.WriteLine("[host] cannot pick in " + name); break;
            }
            Unfocus(null);
        }

        void Check(string name)
        {
            var o = Find(name, x => x is Switch || x is CheckBox || Devices.Toggleable(x));
            if (o == null || Devices.Toggle(o)) return;
            if (o is Switch s) s.IsToggled = !s.IsToggled;
            else if (o is CheckBox c) c.IsChecked = !c.IsChecked;
            else Console.WriteLine("[host] cannot check " + name);
        }

        void Row(string n, string name)
        {
            var lists = Visible(Leaf).Where(e => e is ListView || Devices.IsList(e)).ToList();
            var list = name == "" && lists.Count == 1 ? lists[0] : lists.FirstOrDefault(e => e.StyleId == name && name != "");
            if (list == null && name != "" && int.TryParse(n, out int r) && r >= 1)
            {
                // row N NAME, where NAME is no list: act on the element NAME inside row N of a list or of a repeated layout, as a finger on it would.
                var hit = lists.OfType<ListView>().Select(l => (Cells(l).Where(c => c.i >= 0).Skip(r - 1).FirstOrDefault().cell as ViewCell)?.View)
                    .Concat(Visible(Leaf).OfType<Layout<View>>().Where(l => BindableLayout.GetItemsSource(l) != null).Select(l => l.Children.Skip(r - 1).FirstOrDefault()))
                    .SelectMany(v => v == null ? Enumerable.Empty<Element>() : Visible(v))
                    .FirstOrDefault(e => e.StyleId == name || TextOf(e) == name);
                if (hit == null) Console.WriteLine($"[host] no element {name} in row {r}");
                else if (hit is VisualElement v && !v.IsEnabled) Console.WriteLine("[host] " + name + " is disabled");
                else if (Devices.Toggle(hit)) { }
                else if (hit is CheckBox c) c.IsChecked = !c.IsChecked;
                else if (hit is Switch s) s.IsToggled = !s.IsToggled;
                else if (hit is IButtonController b) { b.SendPressed(); b.SendReleased(); b.SendClicked(); }
                else if (hit is InputView input) Focus(input);
                else if (Tapped(hit) is View view) TapOf(view).SendTapped(view);
                else Console.WriteLine("[host] " + name + " cannot be tapped");
                return;
            }
            if (list == null) { Console.WriteLine(lists.Count == 0 ? "[host] no list" : "[host] name the list: " + string.Join(", ", lists.Select(l => l.StyleId))); return; }
            if (!int.TryParse(n, out int i) || i < 1) { Console.WriteLine("[host] row N [NAME], N from 1"); return; }
            if (list is ListView lv)
            {
                var rows = Cells(lv).Where(c => c.i >= 0).ToList();
                if (i > rows.Count) Console.WriteLine($"[host] no row {i}: {rows.Count} rows");
                else lv.NotifyRowTapped(rows[i - 1].g, rows[i - 1].i, rows[i - 1].cell);
            }
            else Devices.TapRow(list, i - 1);
        }

        void Refresh()
        {
            var views = Visible(Leaf).ToList();
            if (views.OfType<ListView>().FirstOrDefault(l => l.IsPullToRefreshEnabled) is ListView lv) ((IListViewController)lv).SendRefreshing();
            else if (!views.Any(Devices.Pull)) Console.WriteLine("[host] nothing to refresh");
        }

        // A finger across a carousel: left brings the next child, right the previous one.
        void Swipe(string way)
        {
            var carousel = Chain().OfType<CarouselPage>().LastOrDefault();
            int i = carousel == null ? -1 : carousel.Children.IndexOf(carousel.CurrentPage) + (way == "left" ? 1 : way == "right" ? -1 : 0);
            if (carousel == null || (way != "left" && way != "right")) Console.WriteLine("[host] swipe left|right on a carousel");
            else if (i >= 0 && i < carousel.Children.Count) carousel.CurrentPage = carousel.Children[i];
        }

        void Gps(string text)
        {
            var p = text.Split(',');
            if (p.Length == 2 && double.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                && double.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lng)) Devices.Gps(lat, lng);
            else Console.WriteLine("[host] gps LAT,LNG");
        }

        void Back()
        {
            var main = Application.Current.MainPage;
            var modal = main.Navigation.ModalStack;
            if (modal.Count > 0) { if (!modal[modal.Count - 1].SendBackButtonPressed()) main.Navigation.PopModalAsync(); }
            else if (!main.SendBackButtonPressed()) Console.WriteLine("[device] back: the app closes");
        }

        void Answer(string text)
        {
            if (dialogs.Count == 0) { Console.WriteLine("[host] no open dialog"); return; }
            var d = dialogs[dialogs.Count - 1];
            bool Is(string button) => button != null && string.Equals(button.Trim(), text, StringComparison.OrdinalIgnoreCase);
            // A real dialog offers only its own buttons. Here, answering yes or ok acts as an
            // alert's accept button, or as its cancel when it has no accept button, and answering
            // no or cancel acts as its cancel button, whatever the buttons read.
            bool yes = Is("yes") || Is("ok"), no = Is("no") || Is("cancel");
            switch (d)
            {
                case AlertArguments a:
                    bool? r = Is(a.Accept) ? true : Is(a.Cancel) ? false : yes ? a.Accept != null : no ? false : (bool?)null;
                    if (r == null) break;
                    dialogs.Remove(d);
                    a.SetResult(r.Value);
                    return;
                case ActionSheetArguments s:
                    var all = s.Buttons.Append(s.Destruction).Append(s.Cancel).Where(x => x != null).ToList();
                    var pick = all.FirstOrDefault(Is) ?? (int.TryParse(text, out int k) && k >= 1 && k <= all.Count ? all[k - 1] : null);
                    if (pick == null && !no) break;
                    dialogs.Remove(d);
                    s.SetResult(pick ?? s.Cancel);
                    return;
                case PromptArguments p:
                    // Any answer that is not the cancel button's text is taken as the entered text
                    // and accepted at once, whereas a real prompt needs the text typed and then a
                    // button pressed.
                    dialogs.Remove(d);
                    p.SetResult(Is(p.Cancel) ? null : text);
                    return;
            }
            Console.WriteLine("[host] no button " + text + ": " + DialogLine(d));
        }

        static IEnumerable<(int g, int i, Cell cell)> Cells(ListView lv)
        {
            ITemplatedItemsList<Cell> items = lv.TemplatedItems;
            if (!lv.IsGroupingEnabled) { for (int i = 0; i < items.Count; i++) yield return (0, i, items[i]); yield break; }
            for (int g = 0; g < items.Count; g++)
            {
                var group = items.GetGroup(g);
                yield return (g, -1, group.HeaderContent);
                for (int i = 0; i < group.Count; i++) yield return (g, i, group[i]);
            }
        }

        string Show()
        {
            var sb = new StringBuilder();
            var chain = Chain();
            var page = chain.Last();
            bool modal = Application.Current.MainPage.Navigation.ModalStack.Count > 0;
            var bar = NavigationPage.GetTitleView(page) is View tv ? string.Join(" | ", Visible(tv).Select(TextOf).Where(t => !string.IsNullOrEmpty(t))) : null;
            sb.AppendLine($"== {page.Title ?? bar} ({page.GetType().Name}{(modal ? ", modal" : "")})".Replace("==  (", "== ("));
            var tools = Toolbar().Where(t => t.Text != null || t.IconImageSource != null).Select(t => $"[{t.Text ?? Source(t.IconImageSource)}]").ToList();
            if (tools.Count > 0) sb.AppendLine("toolbar: " + string.Join(" ", tools));
            foreach (var e in Visible(page))
            {
                var line = Line(e);
                if (line != null) sb.AppendLine(line);
                if (e is ListView lv)
                {
                    int n = 0;
                    foreach (var (g, i, cell) in Cells(lv))
                        sb.AppendLine(i < 0 ? "  -- " + CellText(cell) : $"  {++n}. {CellText(cell)}");
                }
                else foreach (var row in Devices.Rows(e) ?? Enumerable.Empty<string>()) sb.AppendLine("  " + row);
            }
            foreach (var d in dialogs) sb.AppendLine(DialogLine(d));
            return sb.ToString();
        }

        static string Line(Element e)
        {
            string name = e.StyleId, v = Devices.Describe(e) ?? ValueOf(e);
            if (e is Label && string.IsNullOrWhiteSpace(v) && name == null) return null;
            if (e is ListView lv) v = $"{lv.TemplatedItems.Count} {(lv.IsGroupingEnabled ? "groups" : "rows")}{(lv.IsRefreshing ? " (refreshing)" : "")}";
            if (v == null && (e is Image || TapOf(e) != null) && name != null) v = "(tap)";
            if (v == null) return null;
            v = Flat(v);
            return name == null ? $"{e.GetType().Name}: {v}" : $"{e.GetType().Name} {name}: {v}";
        }

        static string ValueOf(Element e) => e switch
        {
            Label l => TextOf(l),
            Button b => $"[{b.Text}]" + (b.IsEnabled ? "" : " (disabled)"),
            ImageButton ib => $"[{TextOf(ib)}]",
            InputView i => $"\"{i.Text}\"" + (i is Entry en && !string.IsNullOrEmpty(en.Placeholder) ? $" ({en.Placeholder})" : i is Editor ed && !string.IsNullOrEmpty(ed.Placeholder) ? $" ({ed.Placeholder})" : ""),
            Picker p => $"{(p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? p.Items[p.SelectedIndex] : "")} [{string.Join(" | ", p.Items)}]",
            DatePicker d => d.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            TimePicker t => t.Time.ToString(@"hh\:mm", CultureInfo.InvariantCulture),
            Switch s => s.IsToggled ? "on" : "off",
            CheckBox c => c.IsChecked ? "[x]" : "[ ]",
            Image i when TapOf(i) != null || i.StyleId != null => TextOf(i),
            ActivityIndicator a when a.IsRunning => "running",
            _ => null
        };

        static string Flat(string s) => string.Join(" | ", s.Split('\r', '\n').Select(x => x.Trim()).Where(x => x != ""));

        static string CellText(Cell c) => Flat(c switch
        {
            TextCell t => string.Join(" | ", new[] { t.Text, t.Detail }.Where(s => !string.IsNullOrEmpty(s))),
            SwitchCell s => $"{s.Text}: {(s.On ? "on" : "off")}",
            EntryCell en => $"{en.Label}: \"{en.Text}\"",
            ViewCell v => string.Join(" | ", Visible(v.View).Select(e => Devices.Describe(e) ?? ValueOf(e)).Where(s => !string.IsNullOrWhiteSpace(s))),
            _ => c?.GetType().Name ?? ""
        });
    }
}
