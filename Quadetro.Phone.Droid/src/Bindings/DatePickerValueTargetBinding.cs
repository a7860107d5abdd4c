/*
 * Two-way MvvmCross binding between a DateTime property and the Value of the app's own DatePicker
 * control. Values flow in through SetValueImpl, and each DateChanged event pushes the control's
 * current Value back to the source.
 */
using System;
using Quadetro.Phone.Droid.Controls;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Binding;

namespace Quadetro.Phone.Droid.Bindings
{
    public class DatePickerValueTargetBinding : MvxAndroidTargetBinding
    {
        protected Controls.DatePicker DatePicker
        {
            get { return (Controls.DatePicker)Target; }
        }

        public DatePickerValueTargetBinding(Controls.DatePicker target) : base(target)
        {

        }

        /// <summary>
        /// Called by the binding framework once the binding is set up; it must be paired with the
        /// unsubscribe in Dispose.
        /// </summary>
        public override void SubscribeToEvents()
        {
            DatePicker.DateChanged += DatePicker_DateChanged;
        }

        /// <summary>
        /// Re-reads Target rather than trusting sender; if the target is gone or has another type,
        /// nothing is sent back to the source.
        /// </summary>
        private void DatePicker_DateChanged(object sender, EventArgs e)
        {
            var datePicker = Target as Controls.DatePicker;
            if (datePicker == null) return;

            var val = datePicker.Value;

            FireValueChanged(val);
        }

        /// <summary>
        /// The value must unbox to DateTime; a null or any other type throws on the cast.
        /// </summary>
        protected override void SetValueImpl(object target, object value)
        {
            var datePicker = (Controls.DatePicker)target;

            datePicker.Value = (DateTime)value;
        }

        public override Type TargetType
        {
            get { return typeof(DateTime); }
        }

        /// <summary>
        /// Two-way is the default, so a binding that names no mode also writes picked dates back.
        /// </summary>
        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.TwoWay; }
        }

        /// <summary>
        /// Unhooks the handler only on explicit disposal, so the control no longer keeps this
        /// binding alive through its event.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var datePicker = Target as Controls.DatePicker;
                if (datePicker != null)
                {
                    datePicker.DateChanged -= DatePicker_DateChanged;
                }
            }

            base.Dispose(isDisposing);
        }
    }
}
