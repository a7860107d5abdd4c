// Stand-in start playing Android's part: the typed lines it reads, worked on the top screen; the tests drive the app through it too.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.App;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Plugin.Location;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.AndroidHost
{
    /// <summary>
    /// Works one typed line on the top screen and returns what the host prints: after the input it
    /// lets the app's pending work finish, then describes the top screen (activity, view model, its
    /// properties and commands, dialogs, popup menu) and the toasts, notifications and errors since
    /// the last input. App work started by an input runs under a context that records its
    /// exceptions instead of ending the process.
    /// </summary>
    public class HostShell
    {
        public const string Help =
            "set <Property> <value>   set a property of the top view model (an item of a list shown on it: its index)\n" +
            "do <Command> [arg]       run a command of the top view model (with or without the Command suffix)\n" +
            "call <Method> [args]     call a public method of the top view model (the last argument takes the rest of the line)\n" +
            "press <button>           press a button of the top dialog, or a view of the top screen, by text or id name\n" +
            "pick <n or text>         pick an item of the top dialog or popup menu\n" +
            "back                     the back key\n" +
            "gps <lat> <lng>          a location fix\n" +
            "screen                   print the top screen again\n" +
            "help, quit\n";

        const BindingFlags Instance = BindingFlags.Public | BindingFlags.Instance;
        static readonly ConcurrentQueue<Exception> _errors = new ConcurrentQueue<Exception>();
        static readonly HostContext _context = new HostContext();

        public bool Quit { get; private set; }

        public static Activity TopActivity => StandInHost.Top;

        public static IMvxViewModel TopViewModel => (StandInHost.Top as MvxActivity)?.ViewModel;

        public static T ViewModel<T>() where T : class => TopViewModel as T;

        /// <summary>Launches the app (SplashScreen, which runs Setup and App) with the given data folder.</summary>
        public static async Task<HostShell> StartAsync(string dataFolder)
        {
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
            try
            {
                string note = null;
                switch (verb)
                {
                    case "screen":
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
                        await Run(() => Do(rest));
                        break;
                    case "call":
                        note = await Run(() => Call(rest));
                        break;
                    case "press":
                        note = Run(() => StandInHost.Press(rest)) ? null : "nothing to press: " + rest;
                        break;
                    case "pick":
                        note = Run(() => StandInHost.Pick(rest)) ? null : "nothing to pick: " + rest;
                        break;
                    case "back":
                        Run(StandInHost.Back);
                        break;
                    case "gps":
                        var fix = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
                        Run(() => ((MvxLocationWatcher)Mvx.IoCProvider.Resolve<IMvxLocationWatcher>()).OnLocation(fix[0], fix[1]));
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
            output.Append(Describe());
            foreach (var toast in StandInHost.TakeToasts())
            {
                output.AppendLine("toast: " + toast);
            }
            foreach (var n in StandInHost.TakeNotifications())
            {
                output.AppendLine("notification #" + n.Id + ": " + (n.Title == null && n.Text == null ? "(cancelled)" : n.Title + " | " + n.Text));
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
        /// Runs the posted work until the top screen has not changed for 200 ms and its view model is
        /// not busy, for at most five seconds.
        /// </summary>
        public static async Task SettleAsync()
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            string last = null;
            var since = 0L;
            while (clock.ElapsedMilliseconds < 5000)
            {
                try
                {
                    Run(StandInHost.RunPending);
                }
                catch (Exception e)
                {
                    _errors.Enqueue(e);
                }
                var now = Describe();
                if (now != last)
                {
                    last = now;
                    since = clock.ElapsedMilliseconds;
                }
                else if (clock.ElapsedMilliseconds - since >= 200 && !(TopViewModel?.GetType().GetProperty("IsBusy")?.GetValue(TopViewModel) is true))
                {
                    return;
                }
                await Task.Delay(20);
            }
        }

        /// <summary>The top screen: activity, view model, properties, commands, dialogs and popup menu.</summary>
        public static string Describe()
        {
            var text = new StringBuilder();
            var activity = StandInHost.Top;
            var vm = TopViewModel;
            text.Append("screen: " + (activity == null ? "(none)" : activity.GetType() == typeof(MvxActivity) ? "MvxActivity (stand-in, no view in the app)" : activity.GetType().Name));
            text.AppendLine(" | view model: " + (vm?.GetType().Name ?? "(none)") + " | stack: " + string.Join(" > ", StandInHost.Stack.Select(a => a.GetType().Name)));
            if (vm != null)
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
            foreach (var dialog in StandInHost.Dialogs)
            {
                var info = StandInHost.Describe(dialog);
                text.Append("dialog " + dialog.GetType().Name + ": " + info.Title + (info.Message == null ? "" : " | " + info.Message));
                text.Append(info.Buttons.Count == 0 ? "" : " | buttons: " + string.Join(", ", info.Buttons.Where(b => b != null).Select(b => "[" + b + "]")));
                text.AppendLine(info.Items.Count == 0 ? "" : " | items: " + string.Join(", ", info.Items.Select((item, i) => i + ": " + item + (i == info.CheckedItem ? " (checked)" : ""))));
            }
            if (StandInHost.MenuItems.Count > 0)
            {
                text.AppendLine("menu: " + string.Join(", ", StandInHost.MenuItems.Select((item, i) => i + ": " + item)));
            }
            return text.ToString();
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

        static void Set(string rest)
        {
            var vm = RequireViewModel();
            var parts = rest.Split(' ', 2);
            var property = vm.GetType().GetProperties(Instance).FirstOrDefault(p => string.Equals(p.Name, parts[0], StringComparison.OrdinalIgnoreCase) && p.SetMethod?.IsPublic == true)
                ?? throw new ArgumentException("no settable property " + parts[0] + " on " + vm.GetType().Name);
            property.SetValue(vm, ConvertText(vm, parts.Length > 1 ? parts[1] : "", property.PropertyType, property.Name));
        }

        static async Task Do(string rest)
        {
            var vm = RequireViewModel();
            var parts = rest.Split(' ', 2);
            var property = vm.GetType().GetProperties(Instance).FirstOrDefault(p => typeof(ICommand).IsAssignableFrom(p.PropertyType)
                && (string.Equals(p.Name, parts[0], StringComparison.OrdinalIgnoreCase) || string.Equals(p.Name, parts[0] + "Command", StringComparison.OrdinalIgnoreCase)))
                ?? throw new ArgumentException("no command " + parts[0] + " on " + vm.GetType().Name);
            var command = (ICommand)property.GetValue(vm) ?? throw new InvalidOperationException(property.Name + " is null");
            object arg = parts.Length > 1 ? parts[1] : null;
            if (arg != null && command.GetType().IsGenericType)
            {
                arg = ConvertText(vm, (string)arg, command.GetType().GetGenericArguments()[0], "");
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
        }

        /// <summary>Calls the overload whose parameter count is nearest the number of words given; returns what it returned, if anything.</summary>
        static async Task<string> Call(string rest)
        {
            var vm = RequireViewModel();
            var parts = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var argText = parts.Length > 1 ? parts[1].Trim() : "";
            var words = argText.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length;
            var method = vm.GetType().GetMethods(Instance).Where(m => !m.IsSpecialName && parts.Length > 0 && string.Equals(m.Name, parts[0], StringComparison.OrdinalIgnoreCase))
                .OrderBy(m => Math.Abs(m.GetParameters().Length - words)).ThenBy(m => m.GetParameters().Length).FirstOrDefault()
                ?? throw new ArgumentException("no method " + rest + " on " + vm.GetType().Name);
            var parameters = method.GetParameters();
            var texts = parameters.Length == 0 ? new string[0] : argText.Split(' ', parameters.Length, StringSplitOptions.RemoveEmptyEntries);
            var args = parameters.Select((p, i) => ConvertText(vm, i < texts.Length ? texts[i] : "", p.ParameterType, p.Name)).ToArray();
            var result = method.Invoke(vm, args);
            if (result is Task task)
            {
                await task;
                result = method.ReturnType.IsGenericType ? task.GetType().GetProperty("Result").GetValue(task) : null;
            }
            return method.ReturnType == typeof(void) || method.ReturnType == typeof(Task) ? null : "returned " + Show(result, true);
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

        static T Run<T>(Func<T> action)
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

        /// <summary>Runs continuations on the thread pool, keeping the exceptions that would end the process (those of async void work).</summary>
        sealed class HostContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback callback, object state)
            {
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
                });
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
