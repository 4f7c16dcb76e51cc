// Stand-in for the phone's screen: shows the current page as text, numbers what can be acted
// on, and takes typed taps. It renders only what the app holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HeadMaster;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class Screen
    {
        class Target
        {
            public string Text;
            public Action<string> Act;
        }

        readonly List<Target> targets = new List<Target>();
        StringBuilder text;
        Page shown;

        /// <summary>How long the UI thread must stay idle before the screen is printed.</summary>
        public TimeSpan Quiet { get; set; } = TimeSpan.FromSeconds(1);

        static readonly TimeSpan Limit = TimeSpan.FromSeconds(30);

        /// <summary>The page the user sees: the top modal, else the main page, down to its leaf.</summary>
        public static Page Current
        {
            get
            {
                var main = Application.Current.MainPage;
                var page = main.Navigation.ModalStack.LastOrDefault() ?? main;
                while (true)
                {
                    PhonePlatform.Render(page);
                    if (page is NavigationPage navigation)
                        page = navigation.CurrentPage;
                    else if (page is FlyoutPage flyout)
                        page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                    else
                        return page;
                }
            }
        }

        /// <summary>Starts the app as a phone head does and returns its first screen.</summary>
        public string Start()
        {
            PhonePlatform.Ui.Invoke(() =>
            {
                App.Init(typeof(App).Assembly);
                new Application { MainPage = App.MainPage };
                PhonePlatform.Render(Application.Current.MainPage);
            });
            return Show();
        }

        /// <summary>Runs one command, lets the app settle, and returns the screen it shows.</summary>
        public string Run(string command)
        {
            var words = command.Trim().Split(' ', 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            PhonePlatform.Print("> " + command.Trim());
            PhonePlatform.Ui.Invoke(() => Do(words[0].ToLowerInvariant(), rest));
            return Show();
        }

        void Do(string verb, string rest)
        {
            switch (verb)
            {
                case "tap":
                case "toggle":
                    Find(rest, out _).Act(null);
                    break;
                case "type":
                case "pick":
                    var target = Find(rest, out var value);
                    target.Act(value);
                    break;
                case "menu":
                    if (Application.Current.MainPage is FlyoutPage flyout)
                        flyout.IsPresented = true;
                    break;
                case "back":
                    Back();
                    break;
                case "resume":
                    Application.Current.MainPage = App.MainPage;
                    break;
                case "show":
                    break;
                default:
                    throw new ArgumentException("Unknown command: " + verb);
            }
        }

        void Back()
        {
            var main = Application.Current.MainPage;
            var modal = main.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
            {
                // As with a phone's back button, the modal page may handle back itself; only when
                // it does not is it popped.
                if (!modal.SendBackButtonPressed())
                    main.Navigation.PopModalAsync();
                return;
            }

            // An open flyout is closed first, as a phone's back button does, before the main page
            // gets the back press.
            if (main is FlyoutPage flyout && flyout.IsPresented)
                flyout.IsPresented = false;
            else
                main.SendBackButtonPressed();
        }

        /// <summary>
        /// A number, or the first element showing the given text; what follows the element's text
        /// is the value.
        /// </summary>
        Target Find(string words, out string value)
        {
            var parts = words.Split(' ');
            if (int.TryParse(parts[0], out var number) && number >= 1 && number <= targets.Count)
            {
                value = string.Join(" ", parts.Skip(1));
                return targets[number - 1];
            }

            for (var count = parts.Length; count >= 1; count--)
            {
                var name = string.Join(" ", parts.Take(count));
                var found = targets.FirstOrDefault(i => string.Equals(i.Text, name, StringComparison.OrdinalIgnoreCase))
                    ?? targets.FirstOrDefault(i => i.Text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
                if (found != null)
                {
                    value = string.Join(" ", parts.Skip(count));
                    return found;
                }
            }

            throw new ArgumentException("Nothing on screen shows: " + words);
        }

        /// <summary>
        /// Lets queued work run; a new current page gets Disappearing and Appearing as on a phone.
        /// </summary>
        public string Show()
        {
            var ui = PhonePlatform.Ui;
            for (var round = 0; round < 10; round++)
            {
                ui.Settle(Quiet, Limit);
                var changed = ui.Invoke(() =>
                {
                    var current = Current;
                    if (current == shown)
                        return false;
                    // On a phone the platform raises these itself as pages come and go; here they
                    // fire only when Show, after settling, finds a different current page, and the
                    // loop repeats so that a page navigating from its Appearing handler is caught
                    // too, up to ten rounds.
                    shown?.SendDisappearing();
                    shown = current;
                    current.SendAppearing();
                    return true;
                });
                if (!changed)
                    break;
            }

            // As a person does, it waits while the page shows that it is loading.
            var screen = ui.Invoke(Print);
            for (var wait = 0; wait < 20 && screen.Contains("(loading)"); wait++)
            {
                ui.Settle(Quiet, Limit);
                screen = ui.Invoke(Print);
            }
            PhonePlatform.Print(screen);
            return screen;
        }

        string Print()
        {
            targets.Clear();
            text = new StringBuilder();
            var page = Current;
            Line("== " + page.Title + " ==");
            foreach (var item in page.ToolbarItems)
                Add(Name(item.Text, item.IconImageSource), _ => ((IMenuItemController)item).Activate());
            if (page is ContentPage content)
                View(content.Content);
            return text.ToString().TrimEnd();
        }

        void Line(string line)
        {
            if (!string.IsNullOrWhiteSpace(line))
                text.AppendLine(line);
        }

        void Add(string name, Action<string> act)
        {
            targets.Add(new Target { Text = name ?? "", Act = act });
            Line(string.Format("[{0}] {1}", targets.Count, name));
        }

        static string Name(string text, ImageSource image)
        {
            var file = (image as FileImageSource)?.File;
            if (string.IsNullOrWhiteSpace(file))
                return text;
            return string.IsNullOrWhiteSpace(text) ? "(" + file + ")" : text + " (" + file + ")";
        }

        void View(View view, Label before = null)
        {
            if (view == null || !view.IsVisible)
                return;

            switch (view)
            {
                case Label label:
                    var tap = label.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                    if (tap != null && !string.IsNullOrEmpty(label.Text))
                        Add(label.Text, _ => tap.Command?.Execute(tap.CommandParameter));
                    else
                        Line(label.Text);
                    break;
                case Entry entry:
                    var shownText = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder
                        : entry.IsPassword ? new string('*', entry.Text.Length) : entry.Text;
                    Add(shownText + (entry.IsEnabled ? "" : " (disabled)"), value => entry.Text = value);
                    break;
                case Button button:
                    Add(button.Text + (button.IsEnabled ? "" : " (disabled)"), _ => ((IButtonController)button).SendClicked());
                    break;
                case Switch toggle:
                    Add((before != null ? before.Text + ": " : "") + (toggle.IsToggled ? "on" : "off"), _ => toggle.IsToggled = !toggle.IsToggled);
                    break;
                case Picker picker:
                    Add(string.Format("{0} ({1})", picker.Title?.Trim(), string.Join(" | ", picker.Items)),
                        value => picker.SelectedIndex = picker.Items.IndexOf(picker.Items.First(i => string.Equals(i, value, StringComparison.OrdinalIgnoreCase))));
                    break;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                        Line("(loading)");
                    break;
                case Image image:
                    Line(Name(null, image.Source));
                    break;
                case ListView list:
                    List(list);
                    break;
                case TableView table:
                    Table(table);
                    break;
                case ContentView contentView:
                    View(contentView.Content);
                    break;
                case ScrollView scroll:
                    View(scroll.Content);
                    break;
                case Layout<View> layout:
                    Label previous = null;
                    foreach (var child in layout.Children)
                    {
                        View(child, previous);
                        previous = child as Label;
                    }
                    break;
            }
        }

        /// <summary>The texts a cell shows: a text cell's Text and Detail, or a view cell's labels.</summary>
        static string CellText(Cell cell)
        {
            switch (cell)
            {
                case ImageCell imageCell:
                    return Join(Name(imageCell.Text, imageCell.ImageSource), imageCell.Detail);
                case TextCell textCell:
                    return Join(textCell.Text, textCell.Detail);
                case ViewCell viewCell:
                    return Join(Texts(viewCell.View).ToArray());
                default:
                    return "";
            }
        }

        static IEnumerable<string> Texts(View view)
        {
            if (view == null || !view.IsVisible)
                yield break;
            if (view is Label label)
                yield return label.Text;
            if (view is Image image)
                yield return Name(null, image.Source);
            if (view is Layout<View> layout)
                foreach (var text in layout.Children.SelectMany(Texts))
                    yield return text;
        }

        static string Join(params string[] texts) =>
            string.Join(" | ", texts.Where(i => !string.IsNullOrWhiteSpace(i)).Select(i => i.Trim()));

        void List(ListView list)
        {
            var items = list.TemplatedItems;
            if (!list.IsGroupingEnabled)
            {
                for (var row = 0; row < items.Count; row++)
                    Row(list, -1, row, items[row]);
                return;
            }

            for (var group = 0; group < items.Count; group++)
            {
                var groupItems = (TemplatedItemsList<ItemsView<Cell>, Cell>)((IList)items)[group];
                Line("-- " + CellText(groupItems.HeaderContent));
                for (var row = 0; row < groupItems.Count; row++)
                    Row(list, group, row, groupItems[row]);
            }
        }

        void Row(ListView list, int group, int row, Cell cell)
        {
            Add(CellText(cell), _ =>
            {
                if (group < 0)
                    list.NotifyRowTapped(row, cell);
                else
                    list.NotifyRowTapped(group, row, cell);
            });
        }

        void Table(TableView table)
        {
            foreach (var section in table.Root)
            {
                Line("-- " + section.Title);
                foreach (var cell in section)
                {
                    // A cell whose value is tappable is acted on through that value.
                    var tappable = (cell as ViewCell)?.View is Layout<View> layout
                        ? layout.Children.OfType<Label>().FirstOrDefault(i => i.GestureRecognizers.Count > 0 && !string.IsNullOrEmpty(i.Text))
                        : null;
                    if (tappable != null)
                    {
                        var tap = tappable.GestureRecognizers.OfType<TapGestureRecognizer>().First();
                        Add(CellText(cell), _ => tap.Command?.Execute(tap.CommandParameter));
                    }
                    else
                        Add(CellText(cell), _ => ((ITableViewController)table).Model.RowSelected(cell));
                }
            }
        }
    }
}
