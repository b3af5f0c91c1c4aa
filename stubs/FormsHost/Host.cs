// Stand-in for a phone or tablet running the app: it lays the current page out at the screen's
// size, prints it as text and carries out typed commands. Not a renderer and not the device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using TantoCuoreRandomizer;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    public class Host
    {
        private const double MasterWidth = 320;
        private readonly MainThread mainThread = new MainThread();
        private readonly Size screen;

        /// <summary>
        /// Sets up Xamarin.Forms' platform for a phone (400x800) or a tablet (1024x768) and starts
        /// App as a platform project would.
        /// </summary>
        public Host(string idiom)
        {
            var tablet = idiom == "tablet";
            // A real device reports its own screen size. This host fixes 1024x768 for the idiom
            // "tablet" and 400x800 for any other argument, so a typo gives a phone.
            screen = tablet ? new Size(1024, 768) : new Size(400, 800);
            SynchronizationContext.SetSynchronizationContext(mainThread);
            Device.PlatformServices = new PlatformServices(mainThread);
            Device.Info = new HostDeviceInfo(screen);
            Device.SetIdiom(tablet ? TargetIdiom.Tablet : TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            App = new App();
            // On a device, the UI thread runs posted work by itself. Here, queued work, such as
            // the continuations of App's awaited navigation, runs only when Pump is called, which
            // is why each command pumps after acting.
            mainThread.Pump();
        }

        public Application App { get; }

        /// <summary>
        /// Carries out one command: show; tap &lt;button text&gt;; toggle &lt;label&gt;;
        /// pick &lt;label&gt; = &lt;item&gt;; type &lt;label&gt; = &lt;text&gt;;
        /// remove &lt;label&gt; = &lt;token&gt;; expand &lt;header&gt;; back.
        /// </summary>
        public string Run(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2);
            var argument = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            var pair = argument.Split(new[] { " = " }, 2, StringSplitOptions.None);
            var label = pair[0].Trim();
            var value = pair.Length > 1 ? pair[1].Trim() : string.Empty;
            string output;
            switch (parts[0])
            {
                case "":
                    return string.Empty;
                case "show":
                    return Screen();
                case "tap":
                    var button = Shown().OfType<Button>().FirstOrDefault(b => b.Text == argument);
                    if (button == null)
                    {
                        return $"no button '{argument}'\n";
                    }
                    ((IButtonController)button).SendClicked();
                    mainThread.Pump();
                    return Screen();
                case "toggle":
                    output = After<Switch>(label, toggle => toggle.IsToggled = !toggle.IsToggled);
                    break;
                case "pick":
                    output = After<Picker>(label, picker =>
                    {
                        var index = picker.Items.IndexOf(value);
                        if (index < 0)
                        {
                            throw new ArgumentException($"no item '{value}' in the picker after '{label}'");
                        }
                        picker.SelectedIndex = index;
                    });
                    break;
                case "type":
                    output = After<RadAutoCompleteView>(label, autoComplete =>
                    {
                        autoComplete.Text = value;
                        autoComplete.Complete();
                    });
                    break;
                case "remove":
                    output = After<RadAutoCompleteView>(label, autoComplete =>
                    {
                        var token = autoComplete.Tokens.FirstOrDefault(t => autoComplete.GetItemText(t) == value);
                        if (token == null)
                        {
                            throw new ArgumentException($"no token '{value}' after '{label}'");
                        }
                        autoComplete.Tokens.Remove(token);
                    });
                    break;
                case "expand":
                    var header = Shown().OfType<ExpanderHeader>()
                        .FirstOrDefault(h => Walk(h).OfType<Label>().Any(l => l.Text == argument));
                    if (header == null)
                    {
                        return $"no section header '{argument}'\n";
                    }
                    foreach (var tap in header.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    {
                        tap.SendTapped(header);
                    }
                    output = $"{argument}: {(((RadExpander)header.Parent).IsExpanded ? "expanded" : "collapsed")}\n";
                    break;
                case "back":
                    var navigationPage = App.MainPage as NavigationPage ?? (App.MainPage as FlyoutPage)?.Detail as NavigationPage;
                    if (navigationPage == null || navigationPage.Navigation.NavigationStack.Count < 2)
                    {
                        return "nothing to go back to\n";
                    }
                    navigationPage.PopAsync();
                    mainThread.Pump();
                    return Screen();
                default:
                    return $"unknown command '{parts[0]}': show, tap, toggle, pick, type, remove, expand, back\n";
            }
            mainThread.Pump();
            return output;
        }

        /// <summary>
        /// Lays the app's page out at the screen's size and prints each page shown, its views in
        /// lines: views that the layout puts side by side share a line.
        /// </summary>
        public string Screen()
        {
            if (App.MainPage is FlyoutPage flyout)
            {
                var controller = (IFlyoutPageController)flyout;
                // A device's FlyoutPage renderer sets these bounds itself. Here the flyout is
                // always 320 wide and the detail takes the rest, for example 1024 - 320 = 704 on
                // the tablet screen.
                controller.FlyoutBounds = new Rectangle(0, 0, MasterWidth, screen.Height);
                controller.DetailBounds = new Rectangle(MasterWidth, 0, screen.Width - MasterWidth, screen.Height);
            }
            EnablePlatform(App.MainPage);
            App.MainPage.Layout(new Rectangle(Point.Zero, screen));
            mainThread.Pump();

            var text = new StringBuilder();
            foreach (var (where, page) in ShownPages(App.MainPage, string.Empty))
            {
                text.AppendLine($"== {string.Join(" | ", new[] { where.Trim(), page.Title }.Where(p => !string.IsNullOrEmpty(p)))} ==");
                var lines = new List<List<(Point At, string Text)>>();
                foreach (var view in Walk(page).OfType<View>().Select(v => (At: Origin(v), Text: Controls.Text(v))).Where(v => v.Text != null)
                    .OrderBy(v => v.At.Y).ThenBy(v => v.At.X))
                {
                    if (lines.Count == 0 || view.At.Y >= lines[lines.Count - 1][0].At.Y + 10)
                    {
                        lines.Add(new List<(Point, string)>());
                    }
                    lines[lines.Count - 1].Add(view);
                }
                foreach (var viewsOnLine in lines)
                {
                    text.AppendLine(string.Join("  ", viewsOnLine.OrderBy(v => v.At.X).Select(v => v.Text)));
                }
            }
            return text.ToString();
        }

        private static IEnumerable<(string Where, Page Page)> ShownPages(Page page, string where)
        {
            switch (page)
            {
                case NavigationPage navigationPage:
                    var back = navigationPage.Navigation.NavigationStack.Count > 1 ? " < back" : string.Empty;
                    return ShownPages(navigationPage.CurrentPage, where + back);
                case FlyoutPage flyout:
                    return ShownPages(flyout.Flyout, "master").Concat(ShownPages(flyout.Detail, "detail "));
                default:
                    return new[] { (where, page) };
            }
        }

        private IEnumerable<Element> Shown() => ShownPages(App.MainPage, string.Empty).SelectMany(p => Walk(p.Page));

        /// <summary>
        /// The visible elements under an element, each before its children.
        /// </summary>
        private static IEnumerable<Element> Walk(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren.SelectMany(Walk))
            {
                yield return child;
            }
        }

        /// <summary>
        /// What a renderer does for each element it draws, so that Xamarin.Forms measures it.
        /// </summary>
        private static void EnablePlatform(Element element)
        {
            if (element is VisualElement visual)
            {
                visual.IsPlatformEnabled = true;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                EnablePlatform(child);
            }
        }

        private static Point Origin(VisualElement view)
        {
            var at = Point.Zero;
            for (Element element = view; element is VisualElement visual; element = element.Parent)
            {
                at = at.Offset(visual.X, visual.Y);
            }
            return at;
        }

        /// <summary>
        /// Acts on the first control of that type after the label with that text, and prints the
        /// label and the control as they now stand.
        /// </summary>
        private string After<TControl>(string label, Action<TControl> act) where TControl : View
        {
            var control = Shown().SkipWhile(e => !(e is Label l && l.Text == label)).OfType<TControl>().FirstOrDefault();
            if (control == null)
            {
                return $"no {typeof(TControl).Name} after '{label}'\n";
            }
            try
            {
                act(control);
            }
            catch (ArgumentException notFound)
            {
                return notFound.Message + "\n";
            }
            return $"{label} {Controls.Text(control)}\n";
        }
    }
}
