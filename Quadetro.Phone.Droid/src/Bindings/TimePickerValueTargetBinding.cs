using System;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Binding;

namespace Quadetro.Phone.Droid.Bindings
{
    /// <summary>
    /// Two-way binding between a TimeSpan (time of day) and the TimePicker's hour and minute.
    /// </summary>
    public class TimePickerValueTargetBinding : MvxAndroidTargetBinding
    {
        protected TimePicker TimePicker
        {
            get { return (TimePicker)Target; }
        }

        public TimePickerValueTargetBinding(TimePicker target) : base(target)
        {

        }

        public override void SubscribeToEvents()
        {
            TimePicker.TimeChanged += TimePicker_TimeChanged;
        }

        /// <summary>
        /// Pushes the picker's new time back to the view model.
        /// </summary>
        private void TimePicker_TimeChanged(object sender, TimePicker.TimeChangedEventArgs e)
        {
            FireValueChanged(new TimeSpan(e.HourOfDay, e.Minute, 0));
        }

        protected override void SetValueImpl(object target, object value)
        {
            var timePicker = (TimePicker)target;

            // The bound value must be a non-null TimeSpan or the cast throws.
            var time = (TimeSpan)value;
            timePicker.Hour = time.Hours;
            timePicker.Minute = time.Minutes;
        }

        public override Type TargetType
        {
            get { return typeof(TimeSpan); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.TwoWay; }
        }

        /// <summary>
        /// Unsubscribes so the picker does not keep this binding alive.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var timePicker = Target as TimePicker;
                if (timePicker != null)
                {
                    timePicker.TimeChanged -= TimePicker_TimeChanged;
                }
            }

            base.Dispose(isDisposing);
        }
    }
}
