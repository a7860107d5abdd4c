/*
 * MvvmCross target binding that maps a string source onto MapView.LocationString. Setting a value
 * assigns the property; in a two-way binding the view's LocationStringChanged event pushes the
 * current string back, and disposal removes that handler.
 */
using System;
using MvvmCross.Binding;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Quadetro.Phone.Droid.Controls
{
    public class MapViewValueTargetBinding : MvxAndroidTargetBinding
    {
        protected MapView MapView => (MapView)Target;

        public MapViewValueTargetBinding(object target) : base(target)
        {
        }

        public override void SubscribeToEvents()
        {
            this.MapView.LocationStringChanged += this.MapView_LocationStringChanged;
        }

        private void MapView_LocationStringChanged(object sender, EventArgs e)
        {
            var value = this.MapView.LocationString;
            // Reports the view's current string, not a value carried by the event.
            this.FireValueChanged(value);
        }

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(object target, object value)
        {
            var map = (MapView)target;
            map.LocationString = (string)value;
        }

        /// <summary>
        /// Bindings stay one-way unless a mode is given explicitly.
        /// </summary>
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (Target is MapView target)
                    target.LocationStringChanged -= this.MapView_LocationStringChanged;
            }

            base.Dispose(isDisposing);
        }
    }
}
