// Stand-in for a Xamarin.Forms renderer, and the start program: it initialises Forms with the
// platform stand-in (Platform), creates and starts the application, and shows it as a text-mode
// screen: the current page (the top of a navigation, tabbed or modal stack, a flyout's detail and
// menu, the open popup) with each visible control and its text or value, numbered. Typed commands
// tap, type, pick and toggle as a user's touch would (not on a disabled control; type on a
// signature pad draws a stroke); alerts, action sheets and file picks ask on the console. Work the
// app sends back to the UI (what follows an await) runs on this one thread; what it leaves
// unhandled goes to the head's handler (Platform.Unhandled).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using SignaturePad.Forms;
using Syncfusion.XForms.TabView;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    internal static class Screen
    {
        private const string Help = @"Commands (a control is its number, its name or its text):
  tap <control>            tap a button, toolbar/menu item, list item or tappable control
  type <control> <text>    type into an entry or editor (a date as yyyy-mm-dd); on a signature pad, draw a stroke
  enter <control>          press Return in an entry
  pick <control> [<item>]  pick an item (number or text) of a picker, combo box or tabs; without an item, list them
  toggle <control>         toggle a switch, check box or radio button
  answer <control>         tap a button of the open popup (alerts and action sheets ask for their answer at once)
  back | show | help | quit";

        private const int MaxRows = 50;
        private static readonly Loop Ui = new Loop();
        private static readonly BlockingCollection<object> Lines = new BlockingCollection<object>();
        private static readonly List<(string Kind, Element Element, string Name, string Text)> Controls = new List<(string, Element, string, string)>();
        private static readonly MethodInfo CellTapped = typeof(Cell).GetMethod("OnTapped", BindingFlags.Instance | BindingFlags.NonPublic);
        private static string _printed;
        private static List<Page> _appeared = new List<Page>();

        private static void Main() => Run(() => (Application)Activator.CreateInstance(System.Type.GetType("RSAP.App, RSAP", true)));

        public static void Run(Func<Application> create)
        {
            SynchronizationContext.SetSynchronizationContext(Ui);
            Platform.Init();
            Platform.AnswerAlert = args => Ui.Run(() => Alert(args));
            Platform.AnswerActionSheet = args => Ui.Run(() => Ask("[" + args.Title + "]", args.Buttons.Append(args.Destruction).Append(args.Cancel).Where(b => b != null).ToArray()) ?? args.Cancel);
            Platform.AskFilePath = () => Ui.Run(() => Read("File to pick (path, empty to cancel)"));
            HostMedia.AskFilePath = prompt => Ui.Run(() => Read(prompt + " (file path, empty for none)"));
            Platform.Notify = text => Console.WriteLine("* " + text);
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    Lines.Add(line);
                Lines.Add(null);
            }) { IsBackground = true }.Start();

            var app = create();
            Platform.Show(app);
            app.SendStart();
            Safe(() => Print());
            while (true)
            {
                BlockingCollection<object>.TakeFromAny(new[] { Ui.Work, Lines }, out var item);
                if (item is Action work)
                {
                    Safe(work);
                    if (Ui.Work.Count == 0)
                        Safe(() => Print());
                    continue;
                }
                if (item == null || ((string)item).Trim() == "quit")
                    return;
                Safe(() => Command((string)item));
                while (Ui.Work.TryTake(out var next))
                    Safe((Action)next);
                Safe(() =>
                {
                    if (!Print())
                        Console.Write("> ");
                });
            }
        }

        private static void Safe(Action action)
        {
            try
            {
                action();
            }
            catch (Refused e)
            {
                Console.WriteLine("! " + e.Message);
            }
            catch (Exception e)
            {
                if (!Platform.Unhandled(e.GetBaseException()))
                    Console.WriteLine("! " + e.GetBaseException().GetType().Name + ": " + e.GetBaseException().Message);
            }
        }

        private static string Read(string prompt)
        {
            Console.Write(prompt + "> ");
            var line = (string)Lines.Take();
            if (line == null)
                Environment.Exit(0);
            return line.Trim();
        }

        private static bool Alert(AlertArguments args)
        {
            var answer = Ask("[" + args.Title + "] " + args.Message, new[] { args.Accept, args.Cancel }.Where(b => b != null).ToArray());
            return args.Accept != null && answer == args.Accept;
        }

        /// <summary>Asks for one of the buttons, by number or text; an empty answer is the last (cancel).</summary>
        private static string Ask(string question, string[] buttons)
        {
            Console.WriteLine(question);
            for (var i = 0; i < buttons.Length; i++)
                Console.WriteLine($"{i + 1,4} {buttons[i]}");
            while (true)
            {
                var answer = Read("answer");
                if (answer.StartsWith("answer ", StringComparison.OrdinalIgnoreCase))
                    answer = answer.Substring(7).Trim();
                if (answer == "")
                    return buttons.LastOrDefault();
                var chosen = int.TryParse(answer, out var n) && n >= 1 && n <= buttons.Length ? buttons[n - 1] : buttons.FirstOrDefault(b => Same(b, answer));
                if (chosen != null)
                    return chosen;
            }
        }

        private static void Command(string line)
        {
            var words = line.Trim().Split(' ', 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            var args = rest.Split(' ', 2);
            var value = args.Length > 1 ? args[1] : "";
            switch (words[0].ToLowerInvariant())
            {
                case "":
                case "show":
                    _printed = null;
                    break;
                case "help":
                    Console.WriteLine(Help);
                    break;
                case "back":
                    Back();
                    break;
                case "tap":
                case "answer":
                    Tap(Find(rest, true));
                    break;
                case "type":
                    Type(Find(args[0]), value);
                    break;
                case "enter":
                    ((Entry)Find(args[0])).SendCompleted();
                    break;
                case "pick":
                    Pick(Find(args[0]), value);
                    break;
                case "toggle":
                    Toggle(Find(args[0]));
                    break;
                default:
                    Console.WriteLine("Unknown command; type help");
                    break;
            }
        }

        private static bool Same(string a, string b) => string.Equals(a?.Trim(), b, StringComparison.OrdinalIgnoreCase);

        private static Element Find(string target, bool tapping = false)
        {
            if (int.TryParse(target, out var n) && n >= 1 && n <= Controls.Count)
                return Controls[n - 1].Element;
            var found = Controls.Where(c => Same(c.Name, target) || Same(c.Text, target) || Same(c.Kind, target)).ToList();
            if (found.Count == 0)
                throw new Refused("Nothing on the screen is called " + target);
            return found.OrderBy(c => tapping && c.Kind == "Label").First().Element;
        }

        /// <summary>A touch lands on the element and goes to the first that takes it, from it up.</summary>
        private static void Tap(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                switch (e)
                {
                    case Button button:
                        button.SendClicked();
                        return;
                    case ImageButton button:
                        button.SendClicked();
                        return;
                    case Xamarin.Forms.MenuItem item:
                        ((IMenuItemController)item).Activate();
                        return;
                    case Cell cell when cell.Parent is ListView list:
                        list.NotifyRowTapped(((ITemplatedItemsView<Cell>)list).TemplatedItems.IndexOf(cell), cell);
                        return;
                    case ViewCell cell when cell.View?.GestureRecognizers.OfType<TapGestureRecognizer>().Any() == true:
                        Tap(cell.View);
                        return;
                    case Cell cell:
                        CellTapped.Invoke(cell, null);
                        return;
                    case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap:
                        tap.SendTapped(view);
                        return;
                }
            }
            throw new Refused("Nothing there takes a tap");
        }

        private static void Type(Element element, string text)
        {
            Enabled(element);
            if (element is SignaturePadView pad)
            {
                // A finger's stroke across the pad: a zigzag, longer the longer the text.
                pad.Strokes = pad.Strokes.Append(Enumerable.Range(0, text.Length + 2).Select(i => new Point(i * 10, i % 2 * 20)));
                return;
            }
            if (!(element is InputView) && !(element is DatePicker))
                throw new Refused("Not a text field");
            var controller = (IElementController)element;
            controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            if (element is DatePicker date)
                date.Date = DateTime.Parse(text, CultureInfo.InvariantCulture);
            else
                ((InputView)element).Text = text;
            controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        }

        private static void Pick(Element element, string value)
        {
            List<string> items;
            Action<int> select;
            switch (element)
            {
                case Picker picker:
                    items = picker.Items.ToList();
                    select = i => picker.SelectedIndex = i;
                    break;
                case RadComboBox combo:
                    items = combo.ItemsSource?.Cast<object>().Select(item => Display(combo, item)).ToList() ?? new List<string>();
                    select = i => combo.SelectedIndex = i;
                    break;
                case SfTabView tabs:
                    items = tabs.Items.Select(tab => tab.Title).ToList();
                    select = i => tabs.SelectedIndex = i;
                    break;
                case TabbedPage tabbed:
                    items = tabbed.Children.Select(page => page.Title).ToList();
                    select = i => tabbed.CurrentPage = tabbed.Children[i];
                    break;
                default:
                    throw new Refused("Nothing to pick there");
            }
            if (value == "")
            {
                for (var i = 0; i < items.Count; i++)
                    Console.WriteLine($"{i + 1,4} {items[i]}");
                return;
            }
            var index = items.FindIndex(item => Same(item, value));
            if (index < 0 && int.TryParse(value, out var n))
                index = n - 1;
            if (index < 0 || index >= items.Count)
                throw new Refused("No item " + value);
            Enabled(element);
            var touched = element is Picker || element is RadComboBox ? (IElementController)element : null; // a drop-down takes focus while open
            touched?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            select(index);
            touched?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        }

        private static void Toggle(Element element)
        {
            Enabled(element);
            if (element is Switch toggle)
                toggle.IsToggled = !toggle.IsToggled;
            else if (element.GetType().GetProperty("IsChecked") is PropertyInfo isChecked)
                isChecked.SetValue(element, !(isChecked.GetValue(element) is true));
            else
                throw new Refused("Nothing to toggle there");
        }

        /// <summary>A disabled control takes no input.</summary>
        private static void Enabled(Element element)
        {
            if (element is VisualElement visual && !visual.IsEnabled)
                throw new Refused((element.StyleId ?? element.GetType().Name) + " is disabled");
        }

        private static void Back()
        {
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                if (!popups.Last().SendBackButtonPressed())
                    PopupNavigation.Instance.PopAsync();
                return;
            }
            var main = Application.Current.MainPage;
            var modal = main?.Navigation.ModalStack.LastOrDefault();
            var page = modal ?? main;
            if (page != null && !page.SendBackButtonPressed() && modal != null)
                main.Navigation.PopModalAsync();
        }

        /// <summary>Prints the screen when it has changed since it was last printed.</summary>
        private static bool Print()
        {
            Controls.Clear();
            var screen = new StringBuilder();
            var main = Application.Current?.MainPage;
            var page = (Page)PopupNavigation.Instance.PopupStack.LastOrDefault() ?? main?.Navigation.ModalStack.LastOrDefault() ?? main;
            if (page != null)
            {
                Platform.Show(page);
                Appear(main?.Navigation.ModalStack.LastOrDefault() ?? main);
                Show(screen, page);
            }
            var text = screen.ToString();
            if (text == _printed)
                return false;
            _printed = text;
            Console.Write(text + "> ");
            return true;
        }

        /// <summary>As a renderer does: the pages now on screen get Appearing, those that left it Disappearing.</summary>
        private static void Appear(Page page)
        {
            var shown = new List<Page>();
            for (var p = page; p != null; p = (p as FlyoutPage)?.Detail ?? (p as NavigationPage)?.CurrentPage ?? (p as TabbedPage)?.CurrentPage)
                shown.Add(p);
            foreach (var gone in _appeared.Except(shown))
                gone.SendDisappearing();
            _appeared = shown;
            shown.ForEach(p => p.SendAppearing());
        }

        private static void Show(StringBuilder screen, Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout:
                    Show(screen, flyout.Detail);
                    screen.AppendLine("-- menu --");
                    Walk(screen, flyout.Flyout, true);
                    break;
                case NavigationPage navigation:
                    Show(screen, navigation.CurrentPage);
                    break;
                case TabbedPage tabbed:
                    Add(screen, "Tabs", tabbed, string.Join(" | ", tabbed.Children.Select(p => p == tabbed.CurrentPage ? "[" + p.Title + "]" : p.Title)));
                    Show(screen, tabbed.CurrentPage);
                    break;
                default:
                    screen.AppendLine($"== {page.Title} ({page.GetType().Name}) ==");
                    Walk(screen, page, true);
                    break;
            }
            foreach (var item in page.ToolbarItems)
                Add(screen, "ToolbarItem", item, item.Text);
        }

        private static void Walk(StringBuilder screen, Element element, bool labels)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label when labels && !string.IsNullOrWhiteSpace(label.Text ?? label.FormattedText?.ToString()):
                    Add(screen, "Label", label, label.Text ?? label.FormattedText.ToString());
                    break;
                case Button button:
                    Add(screen, "Button", button, !string.IsNullOrEmpty(button.Text) ? button.Text : Overlaid(button));
                    break;
                case ImageButton button:
                    Add(screen, "ImageButton", button, (button.Source as FileImageSource)?.File);
                    break;
                case Entry entry when entry.IsPassword && !string.IsNullOrEmpty(entry.Text):
                    Add(screen, "Entry", entry, "****");
                    break;
                case InputView input:
                    Add(screen, input.GetType().Name, input, string.IsNullOrEmpty(input.Text) ? "(" + input.Placeholder + ")" : "\"" + input.Text + "\"");
                    break;
                case Picker picker:
                    Add(screen, "Picker", picker, picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "(" + picker.Title + ")");
                    break;
                case DatePicker date:
                    Add(screen, "DatePicker", date, date.Date.ToString("yyyy-MM-dd"));
                    break;
                case Switch toggle:
                    Add(screen, "Switch", toggle, toggle.IsToggled ? "on" : "off");
                    break;
                case SignaturePadView pad:
                    Add(screen, "SignaturePad", pad, pad.IsBlank ? "blank" : "signed");
                    break;
                case View view when view.GetType().GetProperty("IsChecked") is PropertyInfo isChecked:
                    Add(screen, view.GetType().Name, view, (view.GetType().GetProperty("Text")?.GetValue(view) + " " + (isChecked.GetValue(view) is true ? "[x]" : "[ ]")).Trim());
                    break;
                case RadComboBox combo:
                    Add(screen, "ComboBox", combo, combo.SelectedItem != null ? Display(combo, combo.SelectedItem) : "(" + combo.Placeholder + ")");
                    return;
                case SfTabView tabs:
                    Add(screen, "Tabs", tabs, string.Join(" | ", tabs.Items.Select((tab, i) => i == tabs.SelectedIndex ? "[" + tab.Title + "]" : tab.Title)));
                    break;
                case ListView list:
                    var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (var i = 0; i < rows.Count && i < MaxRows; i++)
                        Row(screen, rows[i]);
                    if (rows.Count > MaxRows)
                        screen.AppendLine($"     ... {rows.Count - MaxRows} more items");
                    return;
                case TableView table:
                    foreach (var cell in table.Root.SelectMany(section => section))
                        Row(screen, cell);
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Walk(screen, child, labels);
        }

        /// <summary>A list or table row: its texts on one line, then the controls in it and its menu items.</summary>
        private static void Row(StringBuilder screen, Cell cell)
        {
            var view = (cell as ViewCell)?.View;
            var text = cell is TextCell textCell ? textCell.Text + " " + textCell.Detail : view != null ? Texts(view) : cell.BindingContext?.ToString();
            Add(screen, "Item", cell, text?.Trim());
            if (view != null)
                Walk(screen, view, false);
            foreach (var item in cell.ContextActions)
                Add(screen, "MenuItem", item, item.Text);
        }

        private static string Texts(Element element) =>
            element is VisualElement visual && !visual.IsVisible ? "" :
            element is Label label ? label.Text + " " :
            string.Concat(((IElementController)element).LogicalChildren.Select(Texts));

        /// <summary>A button with no text laid over others in its grid reads as the labels under it.</summary>
        private static string Overlaid(Button button) =>
            button.Parent is Grid grid && (Grid.GetColumnSpan(button) > 1 || Grid.GetRowSpan(button) > 1)
                ? Texts(grid).Trim()
                : (button.ImageSource as FileImageSource)?.File;

        private static string Display(RadComboBox combo, object item) =>
            string.IsNullOrEmpty(combo.DisplayMemberPath) ? item?.ToString() : item?.GetType().GetProperty(combo.DisplayMemberPath)?.GetValue(item)?.ToString();

        private static void Add(StringBuilder screen, string kind, Element element, string text)
        {
            Controls.Add((kind, element, element.StyleId, text));
            var disabled = element is VisualElement visual && !visual.IsEnabled ? " (disabled)" : "";
            screen.AppendLine($"{Controls.Count,4} {kind}{(element.StyleId != null ? " " + element.StyleId : "")}{(text != null ? ": " + text : "")}{disabled}");
        }

        /// <summary>The host's own answer to a command it cannot carry out (not the app's error).</summary>
        private class Refused : Exception
        {
            public Refused(string message) : base(message)
            {
            }
        }

        /// <summary>The UI thread: what is posted to it runs in the host's loop, one at a time.</summary>
        private class Loop : SynchronizationContext
        {
            private readonly int _thread = Environment.CurrentManagedThreadId;

            public BlockingCollection<object> Work { get; } = new BlockingCollection<object>();

            public override void Post(SendOrPostCallback d, object state) => Work.Add((Action)(() => d(state)));

            public override void Send(SendOrPostCallback d, object state) => Run(() => { d(state); return true; });

            public override SynchronizationContext CreateCopy() => this;

            public T Run<T>(Func<T> func)
            {
                if (Environment.CurrentManagedThreadId == _thread)
                    return func();
                var done = new TaskCompletionSource<T>();
                Post(_ =>
                {
                    try { done.SetResult(func()); }
                    catch (Exception e) { done.SetException(e); }
                }, null);
                return done.Task.GetAwaiter().GetResult();
            }
        }
    }
}
