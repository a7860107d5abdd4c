// Stand-in of MvvmCross's Android side (not served here): binding contexts that inflate layouts and apply their MvxBind attributes (two way where MvvmCross's are by default), and the Android target binding base.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        IMvxLayoutInflaterHolder LayoutInflaterHolder { get; }
        View BindingInflate(int resourceId, ViewGroup viewGroup);
        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    /// <summary>
    /// Layouts inflated here have their MvxBind clauses ("Target Path; Target Path") applied from
    /// the data context, again on each of its PropertyChanged: a registered custom target binding
    /// or a writable view property of that name gets the value (strings get its text); "Click"
    /// runs the command at the path when it can execute; "Visibility Visibility(Path)" shows the view for a true or non-null value. As MvvmCross's
    /// defaults are, Text of an EditText and Checked of a CompoundButton are two way: a change made on the view sets the property at the path.
    /// </summary>
    public class MvxAndroidBindingContext : IMvxAndroidBindingContext
    {
        private readonly List<(View View, string Target, string Path, IMvxTargetBinding Custom)> _bindings = new List<(View, string, string, IMvxTargetBinding)>();
        private object _dataContext;
        private readonly HashSet<INotifyPropertyChanged> _watched = new HashSet<INotifyPropertyChanged>();

        public MvxAndroidBindingContext(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null)
        {
            LayoutInflaterHolder = layoutInflaterHolder;
            DataContext = source;
        }

        public IMvxLayoutInflaterHolder LayoutInflaterHolder { get; }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                if (_dataContext is INotifyPropertyChanged old)
                    old.PropertyChanged -= OnSourcePropertyChanged;
                _dataContext = value;
                if (value is INotifyPropertyChanged source)
                    source.PropertyChanged += OnSourcePropertyChanged;
                Apply(_bindings);
            }
        }

        public View BindingInflate(int resourceId, ViewGroup viewGroup)
        {
            return BindingInflate(resourceId, viewGroup, viewGroup != null);
        }

        public View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var inflater = LayoutInflaterHolder.LayoutInflater;
            inflater = inflater.CloneInContext(inflater.Context);
            var recorder = new BindRecorder(inflater);
            inflater.Factory = recorder;
            var view = inflater.Inflate(resourceId, viewGroup, attachToRoot);

            var added = new List<(View, string, string, IMvxTargetBinding)>();
            foreach (var (target, text) in recorder.Found)
            {
                foreach (var clause in text.Split(';').Select(c => c.Split(',')[0].Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries)).Where(c => c.Length == 2))
                {
                    var (name, path) = (clause[0], clause[1].Trim());
                    if (name == "Click")
                    {
                        target.Click += (sender, args) =>
                        {
                            if (Evaluate(_dataContext, path) is ICommand command && command.CanExecute(null))
                                command.Execute(null);
                        };
                        continue;
                    }
                    IMvxTargetBinding custom = null;
                    if (Mvx.IoCProvider != null && Mvx.TryResolve(out IMvxTargetBindingFactoryRegistry registry))
                        registry.TryCreateBinding(target, name, out custom);
                    if (custom == null && name == "Text" && target is EditText edit)
                        edit.AfterTextChanged += (sender, args) => SetBack(path, edit.Text);
                    if (custom == null && name == "Checked" && target is CompoundButton button)
                        button.CheckedChange += (sender, args) => SetBack(path, args.IsChecked);
                    added.Add((target, name, path, custom));
                }
            }
            _bindings.AddRange(added);
            Apply(added);
            return view;
        }

        /// <summary>Objects met along a longer path are followed too, as MvvmCross does.</summary>
        private void Watch(object step)
        {
            if (step != _dataContext && step is INotifyPropertyChanged source && _watched.Add(source))
                source.PropertyChanged += OnSourcePropertyChanged;
        }

        private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Apply(_bindings);
        }

        private void Apply(List<(View View, string Target, string Path, IMvxTargetBinding Custom)> bindings)
        {
            foreach (var (view, target, path, custom) in bindings.ToList())
            {
                var value = Evaluate(_dataContext, path.StartsWith("Visibility(") ? path.Substring(11).TrimEnd(')') : path, Watch);
                if (target == "Visibility")
                {
                    // MvvmCross's Visibility converter: shown for true or any other non-null value.
                    view.Visibility = value == null || value is false ? ViewStates.Gone : ViewStates.Visible;
                    continue;
                }
                if (custom != null)
                {
                    custom.SetValue(value);
                    continue;
                }
                var property = view.GetType().GetProperties().FirstOrDefault(p => p.Name == target && p.CanWrite);
                if (property == null)
                    continue;
                if (property.PropertyType == typeof(string))
                    property.SetValue(view, value?.ToString());
                else if (value == null ? !property.PropertyType.IsValueType : property.PropertyType.IsInstanceOfType(value))
                    property.SetValue(view, value);
            }
        }

        /// <summary>A value from the view to the writable property at the path, unless it holds that value already.</summary>
        private void SetBack(string path, object value)
        {
            var dot = path.LastIndexOf('.');
            var owner = dot < 0 ? _dataContext : Evaluate(_dataContext, path.Substring(0, dot));
            var property = owner?.GetType().GetProperties().FirstOrDefault(p => p.Name == path.Substring(dot + 1) && p.SetMethod?.IsPublic == true && p.PropertyType.IsInstanceOfType(value));
            if (property != null && !Equals(property.GetValue(owner), value))
                property.SetValue(owner, value);
        }

        /// <summary>The value at a dotted property path, or null where a step is missing or null.</summary>
        private static object Evaluate(object source, string path, Action<object> step = null)
        {
            foreach (var name in path.Split('.'))
            {
                step?.Invoke(source);
                var property = source?.GetType().GetProperties().FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                source = property?.GetValue(source);
            }
            return source;
        }

        /// <summary>Creates the views as the inflater would, noting those with an MvxBind attribute.</summary>
        private sealed class BindRecorder : Java.Lang.Object, LayoutInflater.IFactory
        {
            private readonly LayoutInflater _inflater;
            private readonly LayoutInflater.IFactory _inner;

            public BindRecorder(LayoutInflater inflater)
            {
                _inflater = inflater;
                _inner = inflater.Factory;
            }

            public List<(View View, string Bind)> Found { get; } = new List<(View, string)>();

            public View OnCreateView(string name, Context context, IAttributeSet attrs)
            {
                var view = _inner?.OnCreateView(name, context, attrs) ?? _inflater.CreateView(name, null, attrs);
                var bind = attrs.GetAttributeValue(null, "MvxBind");
                if (bind != null)
                    Found.Add((view, bind));
                return view;
            }
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
        {
            return ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup);
        }
    }
}

namespace MvvmCross.Platforms.Android.Binding.Target
{
    public abstract class MvxAndroidTargetBinding : MvxTargetBinding
    {
        protected MvxAndroidTargetBinding(object target) : base(target)
        {
        }
    }
}

namespace MvvmCross.Platforms.Android.Binding.Extensions
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}
