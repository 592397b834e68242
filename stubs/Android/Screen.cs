// Stand-in of the phone itself (no Android here): its main thread, which the screen runs between
// commands, and its text screen. After each command the screen prints the page or popup in view
// and its visible elements, numbering those a user can use, then any dialog the app shows and what
// else appeared on the phone (share sheets, the browser). Commands: tap N, type N text, pick N
// item-or-index, date N yyyy-mm-dd, time N hh:mm, check N, answer text, back, wait seconds, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace StandIn
{
    public static class Phone
    {
        static readonly object Gate = new object();
        static readonly Queue<Action> Work = new Queue<Action>();
        static readonly List<(DateTime Due, TimeSpan Every, Func<bool> Tick)> Timers = new List<(DateTime, TimeSpan, Func<bool>)>();
        static readonly List<object> Dialogs = new List<object>();
        static readonly List<string> Notes = new List<string>();
        static int _mainThread, _running;

        internal static Activity Activity;

        // The main thread has Android's looper: awaits on it come back to it through the queue. It
        // counts the async handlers still running, whose work may yet come back.
        class Looper : SynchronizationContext
        {
            /// <summary>
            /// Posted work waits in the queue until a command or a wait pumps it, whereas Android's
            /// looper keeps running while the user is idle; here nothing posted or awaited runs
            /// between commands.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => Phone.Post(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
            public override void OperationStarted() => Interlocked.Increment(ref _running);
            public override void OperationCompleted() => Interlocked.Decrement(ref _running);
        }

        internal static bool OnMainThread => Thread.CurrentThread.ManagedThreadId == _mainThread;

        internal static void UseThisThread()
        {
            _mainThread = Thread.CurrentThread.ManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new Looper());
        }

        internal static void Post(Action action) { lock (Gate) Work.Enqueue(action); }
        /// <summary>
        /// Timers tick only while a command is handled or during a wait. A tick that falls due
        /// between commands runs late, and only once, at the next pump, because the timer is
        /// re-added from the time of that tick rather than catching up as on a device.
        /// </summary>
        internal static void StartTimer(TimeSpan every, Func<bool> tick) { lock (Gate) Timers.Add((DateTime.Now + every, every, tick)); }
        internal static void Note(string text) { lock (Gate) Notes.Add(text); }
        internal static void Show(object dialog) { lock (Gate) Dialogs.Add(dialog); }

        /// <summary>
        /// The oldest dialog is printed and answered first. On Android a later dialog opens over an
        /// earlier one, so the user meets the newest first.
        /// </summary>
        internal static object Dialog { get { lock (Gate) return Dialogs.FirstOrDefault(); } }
        internal static void CloseDialog() { lock (Gate) Dialogs.RemoveAt(0); }

        internal static List<string> TakeNotes()
        {
            lock (Gate) { var notes = Notes.ToList(); Notes.Clear(); return notes; }
        }

        internal static void Reset()
        {
            lock (Gate) { Work.Clear(); Timers.Clear(); Dialogs.Clear(); Notes.Clear(); _running = 0; }
        }

        // An activity the app starts: the share sheet with what it shares.
        internal static void Start(Intent intent)
        {
            // Starting an activity opens nothing here. The intent, unwrapped from a chooser, is
            // only written as a note under the screen, and the app's own activity keeps running as
            // if nothing came to the front.
            var target = intent.Action == Intent.ActionChooser ? (Intent)intent.GetExtra(Intent.ExtraIntent) : intent;
            var text = new StringBuilder($"share sheet \"{intent.GetExtra(Intent.ExtraTitle)}\": {target.Action} {target.Type}");
            if (target.GetExtra(Intent.ExtraSubject) is string subject)
                text.Append("\n  subject: " + subject);
            if (target.GetExtra(Intent.ExtraText) is string message)
                text.Append("\n  text: " + message.Replace("\r\n", "\n").Replace("\n", "\n        "));
            if (target.GetExtra(Intent.ExtraStream) is Android.Net.Uri uri)
                text.Append($"\n  file: {uri.Path ?? uri.ToString()}" + (File.Exists(uri.Path) ? $" ({new FileInfo(uri.Path).Length} bytes)" : " (missing)"));
            Note(text.ToString());
        }

        static void Run(Action action)
        {
            // On Android an exception thrown on the main thread and not caught ends the app. Here
            // it is printed as a note, and the phone carries on with the next work item.
            try { action(); }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                Note($"!! the app threw {ex.GetType().Name}: {ex.Message}");
            }
        }

        // Runs the queued work and the due timers until none is left, showing the page in view as it
        // changes. Work the app started elsewhere may come back soon: the phone gives it a moment, and
        // up to a second while async handlers run, unless a dialog waits for the user.
        internal static void Pump()
        {
            var start = DateTime.Now;
            // Pumping stops after two seconds at most. Work that comes back later appears only at
            // the next command or wait, whereas a device would update the screen when that work
            // arrives.
            for (var quiet = start; DateTime.Now < start.AddSeconds(2); Thread.Sleep(5))
            {
                if (RunOnce())
                    quiet = DateTime.Now;
                else if (Dialog != null || DateTime.Now > (_running > 0 ? start.AddSeconds(1) : quiet.AddMilliseconds(30)))
                    break;
            }
        }

        static bool RunOnce()
        {
            var busy = false;
            for (Action next; (next = Next()) != null; busy = true)
                Run(next);
            List<(DateTime Due, TimeSpan Every, Func<bool> Tick)> due;
            lock (Gate) { due = Timers.Where(t => t.Due <= DateTime.Now).ToList(); Timers.RemoveAll(due.Contains); }
            foreach (var timer in due)
            {
                var again = false;
                Run(() => again = timer.Tick());
                if (again)
                    StartTimer(timer.Every, timer.Tick);
                busy = true;
            }
            (Activity as FormsAppCompatActivity)?.ShowPages();
            return busy;
        }

        static Action Next() { lock (Gate) return Work.Count > 0 ? Work.Dequeue() : null; }

        // Lets the phone run for a while: timers tick and delayed work arrives.
        internal static void Wait(TimeSpan time)
        {
            for (var end = DateTime.Now + time; DateTime.Now < end; Thread.Sleep(20))
                RunOnce();
            Pump();
        }
    }

    public sealed class Screen
    {
        readonly FormsAppCompatActivity _activity;
        readonly List<(Element View, int Index, object Item)> _targets = new List<(Element, int, object)>();
        readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> _itemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        StringBuilder _out;

        Screen(FormsAppCompatActivity activity) { _activity = activity; }

        // The screen as last printed.
        public string Text { get; private set; }

        public bool Closed => _activity.IsFinishing;

        // Starts the head's MainLauncher activity as Android does (OnCreate with no saved state) on a
        // phone fresh as after a new process: no messages, popups, work or timers of an earlier start,
        // and the thread's culture not yet set by the app (so culture names read in English, as on Android).
        public static Screen Launch(Assembly head)
        {
            // An earlier start's activity is gone: the pages it showed disappear (stopping their own timers).
            foreach (var page in Enumerable.Reverse((Phone.Activity as FormsAppCompatActivity)?.PagesInView() ?? new List<Page>()))
                page.SendDisappearing();
            PopupNavigation.Instance.PopAllAsync(false);
            typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Phone.Reset();
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            var type = head.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (FormsAppCompatActivity)Activator.CreateInstance(type);
            Phone.Activity = activity;
            activity.Create(null);
            var screen = new Screen(activity);
            Phone.Pump();
            screen.Print("");
            return screen;
        }

        // Reads commands until quit, the end of the input or the app closes.
        public void Run(TextReader input, TextWriter output)
        {
            output.Write(Text);
            string line;
            while (!Closed && (line = input.ReadLine()) != null && line.Trim() != "quit")
                output.Write(Do(line));
        }

        public string Do(string command)
        {
            var words = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var verb = words.Length > 0 ? words[0] : "";
            var rest = words.Length > 1 ? words[1].Trim() : "";
            string said;
            try
            {
                said = Closed ? "?? the app has closed" : Command(verb, rest);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                said = $"!! the app threw {ex.GetType().Name}: {ex.Message}";
            }
            Phone.Pump();
            return Print(said);
        }

        string Command(string verb, string rest)
        {
            var dialog = Phone.Dialog;
            switch (verb)
            {
                case "":
                    return "";
                case "wait":
                    if (!double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                        return "?? wait seconds";
                    Phone.Wait(TimeSpan.FromSeconds(seconds));
                    return "";
                case "answer":
                    return dialog == null ? "?? no dialog to answer" : Answer(dialog, rest);
                case "back":
                    if (dialog != null)
                        return Answer(dialog, null);
                    _activity.OnBackPressed();
                    return "";
            }
            if (!new[] { "tap", "type", "pick", "date", "time", "check" }.Contains(verb))
                return "?? commands: tap N, type N text, pick N item-or-index, date N yyyy-mm-dd, time N hh:mm, check N, answer text, back, wait seconds, quit";
            if (dialog != null)
                return "?? answer the dialog first";
            var args = rest.Split(' ', 2);
            if (!int.TryParse(args[0], out var n) || n < 1 || n > _targets.Count)
                return $"?? no element {args[0]}";
            var target = _targets[n - 1];
            var value = args.Length > 1 ? args[1] : "";
            if (target.View is VisualElement v && !v.IsEnabled)
                return $"?? {n} is not enabled";
            switch (verb, target.View)
            {
                case ("tap", _):
                    return Tap(target.View, target.Index, target.Item) ? "" : $"?? {n} cannot be tapped";
                case ("type", InputView input):
                    // The user taps into the field, types, and moves on.
                    input.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                    input.Text = value;
                    input.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                    return "";
                case ("pick", Picker picker):
                    var index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, value, StringComparison.OrdinalIgnoreCase)));
                    if (index < 0 && (!int.TryParse(value, out index) || index < 0 || index >= picker.Items.Count))
                        return $"?? {n} has no item {value}";
                    picker.SelectedIndex = index;
                    return "";
                case ("date", DatePicker date) when DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day):
                    date.Date = day;
                    return "";
                case ("time", TimePicker time) when TimeSpan.TryParseExact(value, "hh\\:mm", CultureInfo.InvariantCulture, out var clock):
                    time.Time = clock;
                    return "";
                case ("check", CheckBox box):
                    box.IsChecked = !box.IsChecked;
                    return "";
            }
            return $"?? {n} takes no {verb} {value}";
        }

        // An answer of null is the back button: the dialog is cancelled.
        static string Answer(object dialog, string answer)
        {
            bool Is(string button) => button != null && answer != null && string.Equals(button, answer, StringComparison.OrdinalIgnoreCase);
            switch (dialog)
            {
                case AlertArguments alert when answer == null || Is(alert.Accept) || Is(alert.Cancel):
                    Phone.CloseDialog();
                    alert.SetResult(Is(alert.Accept));
                    return "";
                case ActionSheetArguments sheet when answer == null || sheet.Buttons.Append(sheet.Cancel).Append(sheet.Destruction).Any(Is):
                    Phone.CloseDialog();
                    sheet.SetResult(answer == null ? sheet.Cancel : sheet.Buttons.Append(sheet.Cancel).Append(sheet.Destruction).First(Is));
                    return "";
                case PromptArguments prompt:
                    Phone.CloseDialog();
                    // An empty answer gives null, the cancel result, whereas in Xamarin.Forms
                    // pressing OK on an empty field gives an empty string.
                    prompt.SetResult(string.IsNullOrEmpty(answer) ? null : answer);
                    return "";
            }
            return $"?? no button {answer}";
        }

        bool Tap(Element element, int index, object item)
        {
            switch (element)
            {
                case ListView list:
                    list.NotifyRowTapped(index, (Cell)item);
                    return true;
                case SelectableItemsView items when items.SelectionMode == SelectionMode.Multiple:
                    if (!items.SelectedItems.Remove(item))
                        items.SelectedItems.Add(item);
                    return true;
                case SelectableItemsView items when items.SelectionMode == SelectionMode.Single:
                    items.SelectedItem = item;
                    return true;
                case IButtonController button:
                    button.SendPressed();
                    button.SendReleased();
                    button.SendClicked();
                    return true;
                case CheckBox box:
                    box.IsChecked = !box.IsChecked;
                    return true;
                case View view when IsTappable(view):
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        tap.SendTapped(view);
                    var command = XamEffects.Commands.GetTap(view);
                    var parameter = XamEffects.Commands.GetTapParameter(view);
                    if (command != null && command.CanExecute(parameter))
                        command.Execute(parameter);
                    return true;
            }
            return false;
        }

        static bool IsTappable(View view) =>
            view.GestureRecognizers.OfType<TapGestureRecognizer>().Any() || XamEffects.Commands.GetTap(view) != null;

        string Print(string said)
        {
            _out = new StringBuilder();
            _targets.Clear();
            if (said.Length > 0)
                _out.AppendLine(said);
            if (Closed)
                _out.AppendLine("== the app has closed");
            else
            {
                var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
                var page = popup ?? _activity.PagesInView().LastOrDefault();
                _out.AppendLine($"== {page?.GetType().Name}" + (string.IsNullOrEmpty(page?.Title) ? "" : $" \"{page.Title}\""));
                if (popup == null && page?.Parent is NavigationPage && NavigationPage.GetHasNavigationBar(page))
                    Walk(NavigationPage.GetTitleView(page));
                Walk(page);
                switch (Phone.Dialog)
                {
                    case AlertArguments alert:
                        _out.AppendLine($"!! alert \"{alert.Title}\": {alert.Message} " + Buttons(alert.Accept, alert.Cancel));
                        break;
                    case ActionSheetArguments sheet:
                        _out.AppendLine($"!! action sheet \"{sheet.Title}\": " + Buttons(sheet.Buttons.Append(sheet.Destruction).Append(sheet.Cancel).ToArray()));
                        break;
                    case PromptArguments prompt:
                        _out.AppendLine($"!! prompt \"{prompt.Title}\": {prompt.Message} (answer with the text; an empty answer cancels)");
                        break;
                }
            }
            foreach (var note in Phone.TakeNotes())
                _out.AppendLine(note);
            return Text = _out.ToString();
        }

        static string Buttons(params string[] buttons) => string.Join(" ", buttons.Where(b => !string.IsNullOrEmpty(b)).Select(b => $"[{b}]"));

        void Line(string text, Element target = null, int index = -1, object item = null)
        {
            if (target == null)
                _out.AppendLine("    " + text.Replace("\n", "\n    "));
            else
            {
                _targets.Add((target, index, item));
                _out.AppendLine($"[{_targets.Count}] {text}");
            }
        }

        /// <summary>
        /// Only IsVisible and Opacity decide here; nothing is laid out. Elements that are clipped,
        /// scrolled off or of zero size are still printed and can be used, unlike on a device
        /// screen.
        /// </summary>
        static bool Shows(Element e) => !(e is VisualElement v) || (v.IsVisible && v.Opacity > 0);

        static string Flat(string text) => (text ?? "").Replace("\r\n", "\n").Trim();

        static string TextOf(Label label) => Flat(label.Text ?? label.FormattedText?.ToString());

        static string ImageName(Element e)
        {
            var source = e.GetType().GetProperty("Source")?.GetValue(e) as ImageSource;
            switch (source)
            {
                case null: return null;
                case FileImageSource file: return string.IsNullOrEmpty(file.File) ? null : $"({file.File})";
                case UriImageSource uri: return $"({uri.Uri})";
                default: return "(photo)";
            }
        }

        // The texts and images inside a visible element, in order, with the element each comes from.
        static IEnumerable<(string Text, Element From)> Texts(Element e)
        {
            if (e == null || !Shows(e))
                yield break;
            var text = e is Label label ? TextOf(label)
                : e is Button button ? Flat(button.Text) : e is View ? ImageName(e) : null;
            if (!string.IsNullOrEmpty(text))
                yield return (text, e);
            foreach (var child in ((IElementController)e).LogicalChildren)
                foreach (var t in Texts(child))
                    yield return t;
        }

        // Prints an element and what it holds; quiet leaves out texts and images (already on an item's
        // line), and a tapped view's pictures are part of it (a picture button there takes no taps of its own).
        void Walk(Element e, Element skip = null, bool quiet = false, bool inTap = false)
        {
            if (e == null || e == skip || !Shows(e))
                return;
            if (e is View tappable && IsTappable(tappable))
            {
                var texts = Texts(e).ToList();
                var caption = texts.Where(t => t.From is Label || t.From is Button).Append(texts.FirstOrDefault()).First();
                Line("tap: " + caption.Text, e);
                skip = caption.From;
                inTap = true;
            }
            else switch (e)
            {
                case Label label:
                    if (!quiet && TextOf(label).Length > 0)
                        Line(TextOf(label));
                    return;
                case InputView input:
                    Line($"{(e is Editor ? "editor" : "entry")} \"{input.Text}\"" + (string.IsNullOrEmpty(input.Text) && !string.IsNullOrEmpty(input.Placeholder) ? $" ({input.Placeholder})" : ""), e);
                    return;
                case Button button:
                    Line($"button \"{button.Text}\"", e);
                    return;
                case ImageButton button:
                    if (!inTap)
                        Line($"button {ImageName(button)}", e);
                    return;
                case Picker picker:
                    Line($"picker \"{picker.Title}\": {(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "-")} [{string.Join(" | ", picker.Items)}]", e);
                    return;
                case DatePicker date:
                    Line($"date {date.Date:yyyy-MM-dd}", e);
                    return;
                case TimePicker time:
                    Line($"time {time.Time:hh\\:mm}", e);
                    return;
                case CheckBox box:
                    Line($"check [{(box.IsChecked ? "x" : " ")}]", e);
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning)
                        Line("(busy)");
                    return;
                case WebView web:
                    if (!quiet)
                        Line(web.Source is HtmlWebViewSource html ? HtmlText(html.Html) : $"web page {(web.Source as UrlWebViewSource)?.Url}");
                    return;
                case ListView list:
                    var cells = list.TemplatedItems;
                    for (var i = 0; i < cells.Count; i++)
                    {
                        var cell = cells[i];
                        var view = (cell as ViewCell)?.View;
                        var texts = view != null ? Texts(view).Select(t => t.Text) : new[] { (cell as TextCell)?.Text, (cell as TextCell)?.Detail };
                        Line("item: " + string.Join("  ", texts.Where(t => !string.IsNullOrEmpty(t))), list, i, cell);
                        Walk(view, null, true);
                    }
                    return;
                case ItemsView items:
                    // Each item gets one view, made on its first print and kept for the
                    // ItemsView's lifetime with the item as the key, so items equal by Equals
                    // share one view. Android's renderer instead creates views only for the rows
                    // in view and recycles them.
                    var made = _itemViews.GetOrCreateValue(items);
                    var selectable = (items as SelectableItemsView)?.SelectionMode > SelectionMode.None;
                    foreach (var item in items.ItemsSource ?? new object[0])
                    {
                        if (!made.TryGetValue(item, out var view))
                        {
                            var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                            made[item] = view = template?.CreateContent() as View ?? new Label { Text = item?.ToString() };
                            view.BindingContext = item;
                            view.Parent = items;
                        }
                        if (selectable)
                            Line("item: " + string.Join("  ", Texts(view).Select(t => t.Text)), items, -1, item);
                        Walk(view, null, selectable || quiet);
                    }
                    return;
                default:
                    var image = e is View ? ImageName(e) : null;
                    if (image != null && !quiet && !inTap)
                        Line("image " + image);
                    if (e is View && e.GetType().GetProperty("Progress")?.GetValue(e) is double progress)
                        Line("progress " + progress.ToString("0.00", CultureInfo.InvariantCulture));
                    break;
            }
            foreach (var child in ((IElementController)e).LogicalChildren.ToList())
                Walk(child, skip, quiet, inTap);
        }

        // A web view's text: the page without markup, a line per block.
        static string HtmlText(string html)
        {
            html = Regex.Replace(html ?? "", @"<(head|script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<(br|/p|/h\d|/li|/div|/tr|/ul|/ol)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " "));
            return string.Join("\n", html.Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l.Length > 0));
        }
    }
}
