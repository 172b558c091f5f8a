// Stand-in for an Android phone and the screen that the Forms Android platform draws: it starts
// the app's MainLauncher activity, shows the current page as text after each command, and takes
// typed taps, text, picks and back presses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Android.Host
{
    public class Phone
    {
        readonly Activity activity;
        readonly ConditionalWeakTable<Xamarin.Forms.View, ViewRenderer> renderers = new ConditionalWeakTable<Xamarin.Forms.View, ViewRenderer>();
        Page shown;

        public Phone(Assembly app)
        {
            Type launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            activity = (Activity)Activator.CreateInstance(launcher);
        }

        public bool IsClosed => activity.IsFinishing;

        public static void Run(Assembly app, TextReader input)
        {
            Phone phone = new Phone(app);
            phone.Start();
            string command;
            while (!phone.IsClosed && (command = input.ReadLine()) != null)
            {
                phone.Send(command);
            }
        }

        public void Start()
        {
            activity.PerformStart(null);
            Show();
        }

        public void Send(string command)
        {
            Console.WriteLine("> " + command);
            string verb = command.Split(' ')[0];
            string text = command.Length > verb.Length ? command.Substring(verb.Length + 1) : "";
            switch (verb)
            {
                case "tap":
                    Tap(text);
                    break;
                // The whole text is set in one step between focus on and off, so TextChanged fires
                // once with the full string. Typing on a phone changes the text one character at a
                // time.
                case "type":
                    Entry entry = Visible(CurrentPage()).OfType<Entry>().First();
                    entry.SetValue(VisualElement.IsFocusedPropertyKey, true);
                    entry.Text = text;
                    entry.SetValue(VisualElement.IsFocusedPropertyKey, false);
                    break;
                case "pick":
                    Picker picker = Visible(CurrentPage()).OfType<Picker>().First();
                    if (picker.Items.Contains(text))
                    {
                        picker.SelectedIndex = picker.Items.IndexOf(text);
                    }
                    else
                    {
                        Console.WriteLine("No such item: " + text);
                    }
                    break;
                case "back":
                    activity.OnBackPressed();
                    break;
                default:
                    Console.WriteLine("Commands: tap TEXT, type TEXT, pick TEXT, back");
                    break;
            }
            Show();
        }

        void Tap(string text)
        {
            foreach (Element element in Visible(CurrentPage()))
            {
                if (element is Button button && button.Text == text)
                {
                    button.SendClicked();
                    return;
                }
                if (element is ListView list)
                {
                    for (int row = 0; row < list.TemplatedItems.Count; row++)
                    {
                        Cell cell = list.TemplatedItems[row];
                        if (Visible(((ViewCell)cell).View).Select(Describe).Contains(text))
                        {
                            list.NotifyRowTapped(row, cell);
                            return;
                        }
                    }
                }
            }
            Console.WriteLine("Nothing to tap: " + text);
        }

        Page CurrentPage()
        {
            Page page = Xamarin.Forms.Application.Current.MainPage;
            while (page is IPageContainer<Page> container)
            {
                page = container.CurrentPage;
            }
            return page;
        }

        void Show()
        {
            if (activity.IsFinishing)
            {
                Console.WriteLine("(the activity finished: the app is closed)");
                return;
            }
            Page page = CurrentPage();
            if (page != shown)
            {
                shown?.SendDisappearing();
                shown = page;
                page.SendAppearing();
            }
            Console.WriteLine("== " + page.Title + " ==");
            foreach (Element element in Visible(page))
            {
                string line = Describe(element);
                if (line != null)
                {
                    Console.WriteLine(line);
                }
            }
        }

        IEnumerable<Element> Visible(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            yield return element;
            if (element is ListView)
            {
                yield break;
            }
            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                foreach (Element descendant in Visible(child))
                {
                    yield return descendant;
                }
            }
        }

        string Describe(Element element)
        {
            switch (element)
            {
                case Label label:
                    return label.Text;
                case Entry entry:
                    return "[" + entry.Text + "]";
                case Picker picker:
                    return "<" + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : picker.Title) + ">";
                case Button button:
                    return "(" + button.Text + ")";
                case Image image:
                    return "{" + (image.Source as FileImageSource)?.File + "}";
                case ListView list:
                    return string.Join(Environment.NewLine, list.TemplatedItems.Select(cell =>
                        "  " + string.Join(" | ", Visible(((ViewCell)cell).View).Select(Describe).Where(text => text != null))));
                case Xamarin.Forms.View view:
                    Type handler = Registrar.Registered.GetHandlerType(view.GetType());
                    if (handler == null || !typeof(ViewRenderer).IsAssignableFrom(handler))
                    {
                        return null;
                    }
                    // As the Android platform does: one renderer a view, made with the activity's
                    // context and handed its element.
                    ViewRenderer renderer = renderers.GetValue(view, v =>
                    {
                        ViewRenderer created = (ViewRenderer)Activator.CreateInstance(handler, activity);
                        created.SetElement(v);
                        return created;
                    });
                    return renderer.Control?.ToString();
            }
            return null;
        }
    }
}
