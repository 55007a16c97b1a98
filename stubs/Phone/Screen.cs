// Stand-in for the phone's screen and renderer: it starts the app, shows the current page as
// text, delivers alerts, appearing and disappearing, and turns typed commands into taps,
// menu choices and typing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using E_Notes;
using Lottie.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class Screen
    {
        readonly List<AlertArguments> alerts = new List<AlertArguments>();
        readonly List<KeyValuePair<View, string>> texts = new List<KeyValuePair<View, string>>();
        readonly List<InputView> fields = new List<InputView>();
        Slider slider;
        Page page;

        public static Screen Start()
        {
            Device.PlatformServices = new Platform();
            var screen = new Screen();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(typeof(Screen), Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Screen), Page.AlertSignalName, (sender, alert) => screen.alerts.Add(alert));
            new App();
            screen.Show();
            return screen;
        }

        public void Run(string line)
        {
            // While an alert is open, the whole line is taken as a button's text, and anything but
            // its exact Accept or Cancel text leaves the alert open, whereas a phone's dialog is
            // answered by a tap.
            if (alerts.Count > 0)
                Answer(line);
            else
                Command(line);
            Show();
        }

        void Answer(string button)
        {
            var alert = alerts[0];
            if (button != alert.Accept && button != alert.Cancel)
            {
                Console.WriteLine("no such button: " + button);
                return;
            }
            alerts.RemoveAt(0);
            alert.SetResult(button == alert.Accept);
        }

        void Command(string line)
        {
            string[] words = line.Split(new[] { ' ' }, 2);
            string rest = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "tap":
                    int number;
                    int space = rest.LastIndexOf(' ');
                    if (space > 0 && int.TryParse(rest.Substring(space + 1), out number))
                        rest = rest.Substring(0, space);
                    else
                        number = 1;
                    var found = texts.Where(shown => shown.Value == rest).Skip(number - 1).Select(shown => shown.Key).FirstOrDefault();
                    if (found == null)
                        Console.WriteLine("not on the screen: " + rest);
                    else
                        Tap(found);
                    break;
                case "menu":
                    var item = page.ToolbarItems.FirstOrDefault(toolbarItem => toolbarItem.Text == rest);
                    if (item == null)
                        Console.WriteLine("no such menu item: " + rest);
                    else if (!item.IsEnabled)
                        Console.WriteLine("disabled: " + rest);
                    else
                        ((IMenuItemController)item).Activate();
                    break;
                case "type":
                    string[] parts = rest.Split(new[] { ' ' }, 2);
                    if (int.TryParse(parts[0], out int field) && field >= 1 && field <= fields.Count)
                        fields[field - 1].Text = parts.Length > 1 ? parts[1] : "";
                    else
                        Console.WriteLine("no such field: " + parts[0]);
                    break;
                case "slide":
                    if (slider != null && double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                        slider.Value = value;
                    else
                        Console.WriteLine("cannot slide to: " + rest);
                    break;
                case "back":
                    Application.Current.MainPage.SendBackButtonPressed();
                    break;
                default:
                    Console.WriteLine("commands: tap TEXT [N], menu TEXT, type N TEXT, slide VALUE, back");
                    break;
            }
        }

        static void Tap(View view)
        {
            if (view is Button button)
            {
                if (button.IsEnabled)
                    ((IButtonController)button).SendClicked();
                return;
            }
            for (Element element = view; element != null; element = element.Parent)
            {
                var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null)
                {
                    tap.SendTapped((View)element);
                    return;
                }
            }
        }

        void Show()
        {
            var current = ((NavigationPage)Application.Current.MainPage).CurrentPage;
            if (current != page)
            {
                // Pages get Appearing and Disappearing only here, once per command line, so a page
                // pushed and popped within one line gets neither, unlike on a phone, where each
                // page shown gets both.
                page?.SendDisappearing();
                page = current;
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
            texts.Clear();
            fields.Clear();
            slider = null;
            Console.WriteLine();
            Console.WriteLine("== " + (page.Title ?? page.GetType().Name) + " ==");
            if (page.ToolbarItems.Count > 0)
                Console.WriteLine("menu: " + string.Join(" | ", page.ToolbarItems.Select(item => item.Text + (item.IsEnabled ? "" : " (disabled)"))));
            Print(page);
            if (alerts.Count > 0)
            {
                var alert = alerts[0];
                Console.WriteLine("-- alert: " + alert.Title);
                Console.WriteLine(alert.Message);
                Console.WriteLine("buttons: " + string.Join(" | ", new[] { alert.Accept, alert.Cancel }.Where(button => button != null)));
            }
        }

        void Print(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label:
                    string text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(span => span.Text)) : label.Text;
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        texts.Add(new KeyValuePair<View, string>(label, text.Trim()));
                        Console.WriteLine(text.Trim());
                    }
                    break;
                case Button button:
                    texts.Add(new KeyValuePair<View, string>(button, button.Text));
                    Console.WriteLine("(" + button.Text + ")");
                    break;
                case AnimationView animation:
                    Console.WriteLine("animation " + animation.Animation + (animation.PlayedBy == null ? ": stopped" : ": playing, started by " + animation.PlayedBy));
                    break;
                case InputView input:
                    fields.Add(input);
                    Console.WriteLine("[" + fields.Count + "] " + (string.IsNullOrEmpty(input.Text) ? "(" + input.Placeholder + ")" : input.Text));
                    break;
                case Slider found:
                    slider = found;
                    Console.WriteLine("slider: " + found.Value.ToString(CultureInfo.InvariantCulture));
                    break;
                case ListView list:
                    // Every templated cell is printed and can be tapped, whereas a phone's
                    // ListView creates cells only for the rows in view.
                    foreach (Cell cell in ((ITemplatedItemsView<Cell>)list).TemplatedItems)
                    {
                        Console.WriteLine("--");
                        Print(cell);
                    }
                    break;
                default:
                    foreach (Element child in ((IElementController)element).LogicalChildren)
                        Print(child);
                    break;
            }
        }
    }
}
