// Stand-in for MvvmCross (not served here): the platform-neutral binding types (modes, contexts, target bindings and their registry).
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Base;
using MvvmCross.Binding.Bindings.Target;

namespace MvvmCross.Binding
{
    /// <summary>
    /// Only two modes exist in this stub; MvvmCross's enum also has Default, OneTime and
    /// OneWayToSource.
    /// </summary>
    public enum MvxBindingMode
    {
        TwoWay,
        OneWay
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext : IMvxDataConsumer
    {
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    public class MvxTargetChangedEventArgs : EventArgs
    {
        public MvxTargetChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public interface IMvxTargetBinding : IDisposable
    {
        void SetValue(object value);
    }

    /// <summary>
    /// Binds one property of a target: SetValue passes view model values to SetValueImpl, and
    /// FireValueChanged reports the target's changes.
    /// </summary>
    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        protected MvxTargetBinding(object target)
        {
            Target = target;
        }

        public object Target { get; private set; }

        public abstract Type TargetType { get; }

        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

        public void SetValue(object value)
        {
            SetValueImpl(Target, value);
        }

        protected abstract void SetValueImpl(object target, object value);

        public virtual void SubscribeToEvents()
        {
        }

        protected void FireValueChanged(object newValue)
        {
            ValueChanged?.Invoke(this, new MvxTargetChangedEventArgs(newValue));
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
                Target = null;
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterCustomBindingFactory<TView>(string targetName, Func<TView, IMvxTargetBinding> factory) where TView : class;

        /// <summary>Uses the factory registered last for the name and a type the target is.</summary>
        bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly List<(Type View, string Name, Func<object, IMvxTargetBinding> Factory)> _factories =
            new List<(Type, string, Func<object, IMvxTargetBinding>)>();

        public void RegisterCustomBindingFactory<TView>(string targetName, Func<TView, IMvxTargetBinding> factory) where TView : class
        {
            _factories.Add((typeof(TView), targetName, view => factory((TView)view)));
        }

        public bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding)
        {
            // A name with no matching factory gives false in this stub, whereas MvvmCross's
            // registry then tries a reflection-based binding to a property of that name.
            var entry = _factories.LastOrDefault(f => f.Name == targetName && f.View.IsInstanceOfType(target));
            binding = entry.Factory?.Invoke(target);
            return binding != null;
        }
    }
}
