// Stand-in start playing Android's part: the typed lines it reads, worked on the top screen; the tests drive the app through it too.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Metrics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.App;
using Android.Hardware.Camera2;
using Android.Views;
using Firebase.Messaging;
using IxvoRia.Phone.SignatureCapture.Droid;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Plugin.Location;
using MvvmCross.ViewModels;
using ZXing.Mobile;

namespace Quadetro.Phone.AndroidHost
{
    /// <summary>
    /// Works one typed line on the top screen and returns what the host prints: after the input it
    /// lets the app's pending work finish, then describes the top screen (activity, view model, its
    /// properties and commands, dialogs, popup menu) and the toasts, notifications, intents and errors since
    /// the last input. App work started by an input runs under a context that records its
    /// exceptions instead of ending the process.
    /// </summary>
    public class HostShell
    {
        public const string Help =
            "set <Property> <value>   set a property of the top view model (an item of a list shown on it: its index)\n" +
            "do <Command> [arg]       run a command of the top view model (with or without the Command suffix)\n" +
            "call <Method> [args]     call a public method of the top view model (the last argument takes the rest of the line)\n" +
            "                         set, do and call take a dotted path into the view models the screen holds, [n] for a list item:\n" +
            "                         set Tasks[0].IsSelected True, do MyRouteViewModel.ConfirmRouteViewModel.ConfirmRoute\n" +
            "press <button>           press a button of the top dialog, or a view of the top screen, by text or id name\n" +
            "pick <n or text>         pick an item of the top dialog or popup menu\n" +
            "type <id> <text>         type text into a field of the top dialog (or of the top screen) by its id name\n" +
            "back                     the back key\n" +
            "gps <lat> <lng>          a location fix\n" +
            "scan <code>              the camera scanner on screen reads a barcode, else the open scanhead, else a keyboard wedge types it and Enter\n" +
            "photo [file]             the open camera takes a picture: the JPEG file, or a small one it draws\n" +
            "sign x,y x,y ; x,y ...   strokes of a finger on the signature pad on screen, ';' between strokes\n" +
            "push key=value ...       a Firebase message arrives (e.g. title=... message=... payload=...)\n" +
            "called <number> <secs>   a finished call enters the call log and the courier is back in the app\n" +
            "pair <name>              a Bluetooth printer of that name is paired; what the app prints on it is shown (and kept in the data folder's bluetooth/<name>)\n" +
            "screen [path]            print the top screen again, or the part of it at the path\n" +
            "help, quit\n";

        const BindingFlags Instance = BindingFlags.Public | BindingFlags.Instance;
        static readonly ConcurrentQueue<Exception> _errors = new ConcurrentQueue<Exception>();
        static HostContext _context = new HostContext();
        static readonly object _mainThread = new object();
        static readonly MeterListener _http = ListenToHttp();
        static int _requests;

        public bool Quit { get; private set; }

        public static Activity TopActivity => StandInHost.Top;

        public static IMvxViewModel TopViewModel => (StandInHost.Top as MvxActivity)?.ViewModel;

        public static T ViewModel<T>() where T : class => TopViewModel as T;

        /// <summary>Launches the app (SplashScreen, which runs Setup and App) with the given data folder.</summary>
        public static async Task<HostShell> StartAsync(string dataFolder)
        {
            // A new process: work the last app left waiting (on a dialog that went with it) is not this one's.
            _context = new HostContext();
            Run(() => StandInHost.Start(typeof(Quadetro.Phone.Droid.Setup).Assembly, dataFolder));
            await SettleAsync();
            return new HostShell();
        }

        public async Task<string> RunAsync(string line)
        {
            var parts = (line ?? "").Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var verb = parts.Length > 0 ? parts[0].ToLowerInvariant() : "screen";
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            var output = new StringBuilder();
            string part = null;
            try
            {
                string note = null;
                switch (verb)
                {
                    case "screen":
                        part = rest == "" ? null : Run(() => DescribePart(rest));
                        break;
                    case "help":
                        return Help;
                    case "quit":
                    case "exit":
                        Quit = true;
                        return "";
                    case "set":
                        Run(() => Set(rest));
                        break;
                    case "do":
                        note = await Answerable(Run(() => Do(rest)));
                        break;
                    case "call":
                        note = await Answerable(Run(() => Call(rest)));
                        break;
                    case "press":
                        note = Run(() => StandInHost.Press(rest)) ? null : "nothing to press: " + rest;
                        break;
                    case "pick":
                        note = Run(() => StandInHost.Pick(rest)) ? null : "nothing to pick: " + rest;
                        break;
                    case "type":
                        var field = rest.Split(' ', 2);
                        note = Run(() => StandInHost.Type(field[0], field.Length > 1 ? field[1] : "")) ? null : "no field " + field[0] + " on screen";
                        break;
                    case "back":
                        Run(StandInHost.Back);
                        break;
                    case "gps":
                        var fix = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
                        Run(() => ((MvxLocationWatcher)Mvx.IoCProvider.Resolve<IMvxLocationWatcher>()).OnLocation(fix[0], fix[1]));
                        break;
                    case "scan":
                        note = Run(() => Scan(rest));
                        break;
                    case "photo":
                        note = Run(() => CameraManager.DeliverPicture(rest == "" ? null : File.ReadAllBytes(rest))) ? null : "no camera is open on screen";
                        break;
                    case "sign":
                        note = Run(() => Sign(rest));
                        break;
                    case "push":
                        Run(() => FirebaseMessagingService.Deliver(new RemoteMessage(Pairs(rest))));
                        break;
                    case "called":
                        var call = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        Run(() => StandInHost.LogCall(call[0], int.Parse(call[1])));
                        break;
                    case "pair":
                        Android.Bluetooth.BluetoothAdapter.PairPrinter(rest);
                        break;
                    default:
                        return "unknown input; type help\n";
                }
                if (note != null)
                {
                    output.AppendLine(note);
                }
            }
            catch (Exception e)
            {
                _errors.Enqueue(e);
            }
            await SettleAsync();
            output.Append(part ?? Run(Describe));
            foreach (var toast in StandInHost.TakeToasts())
            {
                output.AppendLine("toast: " + toast);
            }
            foreach (var n in StandInHost.TakeNotifications())
            {
                output.AppendLine("notification #" + n.Id + ": " + (n.Title == null && n.Text == null ? "(cancelled)" : n.Title + " | " + n.Text));
            }
            foreach (var intent in StandInHost.TakeIntents())
            {
                output.AppendLine("intent: " + intent.Action + (intent.Data == null ? "" : " " + intent.Data));
            }
            foreach (var printed in Android.Bluetooth.BluetoothAdapter.TakePrinted())
            {
                output.AppendLine("printer " + printed);
            }
            while (_errors.TryDequeue(out var error))
            {
                error = error is TargetInvocationException { InnerException: not null } invocation ? invocation.InnerException : error;
                var frames = (error.StackTrace ?? "").Split('\n').Where(f => !f.Contains(" System.") && !f.Contains("AndroidHost.HostShell"));
                output.AppendLine("error: " + error.GetType().Name + ": " + error.Message + string.Concat(frames.Select(f => "\n" + f.TrimEnd())));
            }
            return output.ToString();
        }

        /// <summary>
        /// Runs the posted work until the top screen has not changed for 200 ms, its view model is not
        /// busy, no request of the app to a server is in flight and the app's work (async void commands
        /// and handlers, posted continuations) has ended or waits on an open dialog or popup menu, for
        /// at most five seconds.
        /// </summary>
        public static Task SettleAsync() => SettleAsync(null);

        /// <summary>
        /// Runs the posted work until the screen has settled (see above); with work given, until it
        /// ends, or until the screen has not changed for 200 ms with a dialog or popup menu open that it may wait on.
        /// </summary>
        static async Task SettleAsync(Task work)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            string last = null;
            var since = 0L;
            while (work == null ? clock.ElapsedMilliseconds < 5000 : !work.IsCompleted)
            {
                try
                {
                    Run(StandInHost.RunPending);
                }
                catch (Exception e)
                {
                    _errors.Enqueue(e);
                }
                var now = Run(Describe);
                var asking = StandInHost.Dialogs.Count > 0 || StandInHost.MenuItems.Count > 0;
                if (now != last)
                {
                    last = now;
                    since = clock.ElapsedMilliseconds;
                }
                else if (clock.ElapsedMilliseconds - since >= 200
                    && (work == null ? !(TopViewModel?.GetType().GetProperty("IsBusy")?.GetValue(TopViewModel) is true) && Volatile.Read(ref _requests) <= 0 && (_context.Idle || asking) : asking))
                {
                    return;
                }
                await (work == null ? Task.Delay(20) : Task.WhenAny(work, Task.Delay(20)));
            }
        }

        /// <summary>Counts the HTTP requests the app has in flight, as .NET's HttpClient reports them (its active requests).</summary>
        static MeterListener ListenToHttp()
        {
            var listener = new MeterListener
            {
                InstrumentPublished = (instrument, l) =>
                {
                    if (instrument.Meter.Name == "System.Net.Http" && instrument.Name == "http.client.active_requests")
                    {
                        l.EnableMeasurementEvents(instrument);
                    }
                }
            };
            listener.SetMeasurementEventCallback<long>((instrument, change, tags, state) => Interlocked.Add(ref _requests, (int)change));
            listener.Start();
            return listener;
        }

        /// <summary>
        /// What the work of a do or call line returned, once it has ended; work still waiting on a
        /// dialog once the app is idle goes on (the next press or pick answers it) and returns nothing.
        /// </summary>
        static async Task<string> Answerable(Task<string> work)
        {
            await SettleAsync(work);
            if (work.IsCompleted)
            {
                return await work;
            }
            _ = work.ContinueWith(t => _errors.Enqueue(t.Exception.GetBaseException()), TaskContinuationOptions.OnlyOnFaulted);
            return null;
        }

        /// <summary>The top screen: activity, view model, properties, commands, dialogs (the top one's own view too) and popup menu.</summary>
        public static string Describe()
        {
            var text = new StringBuilder();
            var activity = StandInHost.Top;
            var vm = TopViewModel;
            text.Append("screen: " + (activity == null ? "(none)" : activity.GetType() == typeof(MvxActivity) ? "MvxActivity (stand-in, no view in the app)" : activity.GetType().Name));
            text.Append(activity?.Title == null ? "" : " | title: \"" + activity.Title + "\"");
            text.AppendLine(" | view model: " + (vm?.GetType().Name ?? "(none)") + " | stack: " + string.Join(" > ", StandInHost.Stack.Select(a => a.GetType().Name)));
            if (vm != null)
            {
                DescribeMembers(text, vm);
            }
            var dialogs = StandInHost.Dialogs;
            foreach (var dialog in dialogs)
            {
                var info = StandInHost.Describe(dialog);
                text.Append("dialog " + dialog.GetType().Name + ": " + info.Title + (info.Message == null ? "" : " | " + info.Message));
                text.Append(info.Buttons.Count == 0 ? "" : " | buttons: " + string.Join(", ", info.Buttons.Where(b => b != null).Select(b => "[" + b + "]")));
                text.AppendLine(info.Items.Count == 0 ? "" : " | items: " + string.Join(", ", info.Items.Select((item, i) => i + ": " + item + (i == info.CheckedItem ? " (checked)" : ""))));
                if (dialog == dialogs.Last() && info.Fields.Count > 0)
                {
                    text.AppendLine("  fields: " + string.Join(", ", info.Fields.Select(f => (f.Key == null ? "" : f.Key + " = ") + "\"" + f.Value + "\"")));
                }
                if (dialog == dialogs.Last() && info.Rows.Count > 0)
                {
                    text.AppendLine("  rows: " + string.Join(", ", info.Rows.Select((row, i) => i + ": " + row)));
                }
            }
            if (StandInHost.MenuItems.Count > 0)
            {
                text.AppendLine("menu: " + string.Join(", ", StandInHost.MenuItems.Select((item, i) => i + ": " + item)));
            }
            return text.ToString();
        }

        /// <summary>The part of the top screen at a path, as the screen is printed; a list item by item.</summary>
        static string DescribePart(string path)
        {
            var part = Resolve(path);
            var text = new StringBuilder("part: " + path + " | " + (part?.GetType().Name ?? "null") + "\n");
            if (part is IEnumerable list && !(part is string))
            {
                foreach (var (item, i) in list.Cast<object>().Select((item, i) => (item, i)))
                {
                    text.AppendLine("  " + i + ": " + Show(item, false));
                }
            }
            else if (part != null && !IsSimple(part.GetType()) && !(part is string))
            {
                DescribeMembers(text, part);
            }
            else
            {
                text.AppendLine("  " + Show(part, true));
            }
            return text.ToString();
        }

        /// <summary>A view model's properties, then its commands (marked when they cannot run now).</summary>
        static void DescribeMembers(StringBuilder text, object vm)
        {
            var properties = vm.GetType().GetProperties(Instance).Where(p => p.GetIndexParameters().Length == 0 && p.GetMethod != null).ToList();
            foreach (var property in properties.Where(p => !typeof(ICommand).IsAssignableFrom(p.PropertyType)))
            {
                text.AppendLine("  " + property.Name + " = " + Read(() => Show(property.GetValue(vm), true)));
            }
            var commands = properties.Where(p => typeof(ICommand).IsAssignableFrom(p.PropertyType))
                .Select(p => p.Name + Read(() => p.GetValue(vm) is ICommand c ? (c.CanExecute(null) ? "" : " (disabled)") : " (none)"));
            text.AppendLine("commands: " + (commands.Any() ? string.Join(", ", commands) : "(none)"));
        }

        static string Read(Func<string> read)
        {
            try
            {
                return read();
            }
            catch (Exception e)
            {
                return "(" + (e is TargetInvocationException { InnerException: not null } ? e.InnerException : e).GetType().Name + ")";
            }
        }

        /// <summary>A value: lists by their count and first items, objects whose ToString is their type name by a few simple properties.</summary>
        static string Show(object value, bool nested)
        {
            if (value == null || value is string || IsSimple(value.GetType()))
            {
                return value == null ? "null" : value is string s ? "\"" + s + "\"" : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (value is IEnumerable list)
            {
                var items = list.Cast<object>().ToList();
                return items.Count + " items" + (!nested || items.Count == 0 ? "" : ": " + string.Join(", ", items.Take(4).Select((item, i) => i + ": " + Show(item, false))) + (items.Count > 4 ? ", ..." : ""));
            }
            var text = value.ToString();
            if (text != value.GetType().ToString())
            {
                return text;
            }
            var simple = value.GetType().GetProperties(Instance).Where(p => p.GetIndexParameters().Length == 0 && p.GetMethod != null && (p.PropertyType == typeof(string) || IsSimple(p.PropertyType)));
            return "{" + string.Join(", ", simple.Take(4).Select(p => p.Name + "=" + Read(() => Show(p.GetValue(value), false)))) + "}";
        }

        static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid);
        }

        static IMvxViewModel RequireViewModel() => TopViewModel ?? throw new InvalidOperationException("the top screen has no view model");

        /// <summary>The object at a dotted path of properties from the top view model, "[n]" after a step for the item of a list; "" is the view model.</summary>
        static object Resolve(string path)
        {
            object target = RequireViewModel();
            foreach (var step in path.Split('.', StringSplitOptions.RemoveEmptyEntries))
            {
                var name = step.Split('[')[0];
                var property = target.GetType().GetProperties(Instance).FirstOrDefault(p => p.GetIndexParameters().Length == 0 && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("no property " + name + " on " + target.GetType().Name);
                target = property.GetValue(target) ?? throw new InvalidOperationException(name + " is null");
                foreach (Match index in Regex.Matches(step, @"\[(\d+)\]"))
                {
                    var items = (target as IEnumerable ?? throw new ArgumentException(name + " is not a list")).Cast<object>().ToList();
                    var n = int.Parse(index.Groups[1].Value);
                    target = (n < items.Count ? items[n] : throw new ArgumentException(name + " has no item " + n)) ?? throw new InvalidOperationException(step + " is null");
                }
            }
            return target;
        }

        /// <summary>The object holding the member a dotted path ends in, and that member's name.</summary>
        static (object Owner, string Name) Member(string path)
        {
            var dot = path.LastIndexOf('.');
            return (Resolve(dot < 0 ? "" : path.Substring(0, dot)), path.Substring(dot + 1));
        }

        static void Set(string rest)
        {
            var parts = rest.Split(' ', 2);
            var (owner, name) = Member(parts[0]);
            var property = owner.GetType().GetProperties(Instance).FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase) && p.SetMethod?.IsPublic == true)
                ?? throw new ArgumentException("no settable property " + name + " on " + owner.GetType().Name);
            property.SetValue(owner, ConvertText(owner, parts.Length > 1 ? parts[1] : "", property.PropertyType, property.Name));
        }

        static async Task<string> Do(string rest)
        {
            var parts = rest.Split(' ', 2);
            var (owner, name) = Member(parts[0]);
            var property = owner.GetType().GetProperties(Instance).FirstOrDefault(p => typeof(ICommand).IsAssignableFrom(p.PropertyType)
                && (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(p.Name, name + "Command", StringComparison.OrdinalIgnoreCase)))
                ?? throw new ArgumentException("no command " + name + " on " + owner.GetType().Name);
            var command = (ICommand)property.GetValue(owner) ?? throw new InvalidOperationException(property.Name + " is null");
            object arg = parts.Length > 1 ? parts[1] : null;
            if (arg != null && command.GetType().IsGenericType)
            {
                arg = ConvertText(owner, (string)arg, command.GetType().GetGenericArguments()[0], "");
            }
            if (!command.CanExecute(arg))
            {
                throw new InvalidOperationException(property.Name + " cannot run now (CanExecute is false)");
            }
            var executeAsync = command.GetType().GetMethods().FirstOrDefault(m => m.Name == "ExecuteAsync" && m.GetParameters().Length == 1);
            if (executeAsync != null)
            {
                await (Task)executeAsync.Invoke(command, new[] { arg });
            }
            else
            {
                command.Execute(arg);
            }
            return null;
        }

        /// <summary>Calls the overload whose parameter count is nearest the number of words given; returns what it returned, if anything.</summary>
        static async Task<string> Call(string rest)
        {
            var parts = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var (owner, name) = Member(parts.Length > 0 ? parts[0] : "");
            var argText = parts.Length > 1 ? parts[1].Trim() : "";
            var words = argText.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length;
            var method = owner.GetType().GetMethods(Instance).Where(m => !m.IsSpecialName && string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase))
                .OrderBy(m => Math.Abs(m.GetParameters().Length - words)).ThenBy(m => m.GetParameters().Length).FirstOrDefault()
                ?? throw new ArgumentException("no method " + rest + " on " + owner.GetType().Name);
            var parameters = method.GetParameters();
            var texts = parameters.Length == 0 ? new string[0] : argText.Split(' ', parameters.Length, StringSplitOptions.RemoveEmptyEntries);
            var args = parameters.Select((p, i) => ConvertText(owner, i < texts.Length ? texts[i] : "", p.ParameterType, p.Name)).ToArray();
            var result = method.Invoke(owner, args);
            if (result is Task task)
            {
                await task;
                result = method.ReturnType.IsGenericType ? task.GetType().GetProperty("Result").GetValue(task) : null;
            }
            return method.ReturnType == typeof(void) || method.ReturnType == typeof(Task) ? null : "returned " + Show(result, true);
        }

        /// <summary>
        /// A barcode: to the camera scanner scanning on screen, else to the open scanhead, else typed by a
        /// keyboard wedge (digits, letters, upper case ones with Shift, and '-') to the top activity, then Enter.
        /// </summary>
        static string Scan(string code)
        {
            if (ZXingScannerFragment.DeliverScan(code) || Honeywell.AIDC.CrossPlatform.BarcodeReader.DeliverScan(code))
            {
                return null;
            }
            var activity = StandInHost.Top ?? throw new InvalidOperationException("no screen to type into");
            var taken = false;
            foreach (var c in code.Where(c => char.IsAsciiLetterOrDigit(c) || c == '-').Append('\n'))
            {
                var key = c == '\n' ? Keycode.Enter : c == '-' ? Keycode.Minus : (Keycode)(char.IsDigit(c) ? c - '0' + 7 : char.ToLowerInvariant(c) - 'a' + 29);
                taken = activity.DispatchKeyEvent(new KeyEvent(0, 0, KeyEventActions.Up, key, 0, char.IsAsciiLetterUpper(c) ? MetaKeyStates.ShiftOn : 0));
            }
            return taken ? null : "no scanner on screen took " + code;
        }

        /// <summary>
        /// Strokes ("x,y x,y ... ; x,y ...") drawn with a finger, each as Down, Move..., Up, on the signature
        /// pad of the top screen; laid out first when it has no size.
        /// </summary>
        static string Sign(string strokes)
        {
            var pad = Pad(StandInHost.Top?.Decor);
            if (pad == null)
            {
                return "no signature pad on screen";
            }
            if (pad.Width == 0 || pad.Height == 0)
            {
                pad.Layout(0, 0, pad.Resources.DisplayMetrics.WidthPixels, pad.Resources.DisplayMetrics.HeightPixels / 3);
            }
            float[] Point(string point) => point.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
            foreach (var stroke in strokes.Split(';').Select(s => s.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Point).ToList()).Where(s => s.Count > 0))
            {
                for (var i = 0; i < stroke.Count; i++)
                {
                    var action = i == 0 ? MotionEventActions.Down : i < stroke.Count - 1 ? MotionEventActions.Move : MotionEventActions.Up;
                    pad.DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, stroke[i][0], stroke[i][1], 0));
                }
                if (stroke.Count == 1)
                {
                    pad.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, stroke[0][0], stroke[0][1], 0));
                }
            }
            return null;
        }

        /// <summary>The first shown signature pad (depth first).</summary>
        static SignatureCapture Pad(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return null;
            }
            var group = view as ViewGroup;
            return view as SignatureCapture ?? Enumerable.Range(0, group?.ChildCount ?? 0).Select(i => Pad(group.GetChildAt(i))).FirstOrDefault(v => v != null);
        }

        /// <summary>"key=value key=value ...": a word without '=' continues the value before it.</summary>
        static Dictionary<string, string> Pairs(string text)
        {
            var pairs = new Dictionary<string, string>();
            string key = null;
            foreach (var word in text.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var match = Regex.Match(word, @"^(\w+)=(.*)$");
                if (match.Success)
                {
                    key = match.Groups[1].Value;
                    pairs[key] = match.Groups[2].Value;
                }
                else if (key != null)
                {
                    pairs[key] += " " + word;
                }
            }
            return pairs;
        }

        /// <summary>
        /// Text to the given type; for a type that text does not convert to, the item of a list shown on
        /// the view model (preferring the list named like the property or parameter) by its index or shown text.
        /// </summary>
        static object ConvertText(object vm, string text, Type type, string name)
        {
            if (type == typeof(string) || type == typeof(object))
            {
                return text;
            }
            if (text == "" || text == "null")
            {
                return null;
            }
            var converter = TypeDescriptor.GetConverter(type);
            if (converter.CanConvertFrom(typeof(string)))
            {
                return converter.ConvertFromInvariantString(text);
            }
            var stem = name.StartsWith("Selected") ? name.Substring("Selected".Length) : name;
            var list = vm.GetType().GetProperties(Instance).Where(p => p.GetIndexParameters().Length == 0 && p.GetMethod != null && p.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(p.PropertyType))
                .Select(p => (p.Name, Items: (ReadValue(p, vm) as IEnumerable)?.Cast<object>().ToList()))
                .Where(l => l.Items != null && l.Items.Count > 0 && l.Items.All(type.IsInstanceOfType))
                .OrderBy(l => l.Name.StartsWith(stem, StringComparison.OrdinalIgnoreCase) ? 0 : 1).FirstOrDefault();
            if (list.Items == null)
            {
                throw new ArgumentException("no list of " + type.Name + " on " + vm.GetType().Name + " to pick " + text + " from");
            }
            var index = int.TryParse(text, out var number) ? number : list.Items.FindIndex(item => string.Equals(Show(item, false), text, StringComparison.OrdinalIgnoreCase));
            return index >= 0 && index < list.Items.Count ? list.Items[index] : throw new ArgumentException(list.Name + " has no item " + text);
        }

        /// <summary>A property's value, or null where its getter throws (a binding skips such a value too).</summary>
        static object ReadValue(PropertyInfo property, object vm)
        {
            try
            {
                return property.GetValue(vm);
            }
            catch (TargetInvocationException)
            {
                return null;
            }
        }

        static void Run(Action action) => Run(() =>
        {
            action();
            return 0;
        });

        /// <summary>Runs app work as on Android's main thread: one piece at a time, the input's and the posted continuations alike.</summary>
        static T Run<T>(Func<T> action)
        {
            lock (_mainThread)
            {
                var previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(_context);
                try
                {
                    return action();
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }

        /// <summary>
        /// Runs continuations on the thread pool, one at a time (see Run), keeping the exceptions that
        /// would end the process (those of async void work); counts the work not yet ended: posted
        /// continuations and async void methods (which tell their context when they start and end).
        /// </summary>
        sealed class HostContext : SynchronizationContext
        {
            int _running;

            public bool Idle => Volatile.Read(ref _running) == 0;

            public override void Post(SendOrPostCallback callback, object state)
            {
                OperationStarted();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        Run(() => callback(state));
                    }
                    catch (Exception e)
                    {
                        _errors.Enqueue(e);
                    }
                    finally
                    {
                        OperationCompleted();
                    }
                });
            }

            public override void OperationStarted() => Interlocked.Increment(ref _running);

            public override void OperationCompleted() => Interlocked.Decrement(ref _running);

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
