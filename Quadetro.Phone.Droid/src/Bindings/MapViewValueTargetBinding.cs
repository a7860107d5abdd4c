/*
 * Two-way MvvmCross binding between a string property and the LocationString of the app's own
 * MapView control. Setting the source writes LocationString; each LocationStringChanged event
 * reads it back and reports it to the source.
 */
using System;
using Quadetro.Phone.Droid.Controls;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Binding;

namespace Quadetro.Phone.Droid.Bindings
{
    public class MapViewValueTargetBinding : MvxAndroidTargetBinding
    {
        protected Controls.MapView MapView
        {
            get { return (Controls.MapView)Target; }
        }

        /// <summary>
        /// Takes any object, but the MapView property casts Target, so anything other than a
        /// Controls.MapView throws once events are subscribed.
        /// </summary>
        public MapViewValueTargetBinding(object target) : base(target)
        {

        }

        public override void SubscribeToEvents()
        {
            MapView.LocationStringChanged += MapView_LocationStringChanged;
        }

        /// <summary>
        /// The value is read from the control, not from the event arguments.
        /// </summary>
        private void MapView_LocationStringChanged(object sender, EventArgs e)
        {
            var locationString = MapView.LocationString;
            FireValueChanged(locationString);
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// A null value is passed through, since a cast to string accepts null.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            var mapView = (Controls.MapView)target;
            mapView.LocationString = (string)value;
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.TwoWay; }
        }

        /// <summary>
        /// Removes the event handler only when disposing explicitly, guarding against a target that
        /// is already gone or has another type.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var mapView = Target as Controls.MapView;
                if (mapView != null)
                {
                    mapView.LocationStringChanged -= MapView_LocationStringChanged;
                }
            }

            base.Dispose(isDisposing);
        }
    }
}
