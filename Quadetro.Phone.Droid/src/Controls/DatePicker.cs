/*
 * Turns an AppCompat edit text into a date field: a tap opens a DatePickerDialogFragment on the
 * hosting activity, and the chosen date comes back through OnDateSet into Value, which updates the
 * text and raises DateChanged.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Widget;

namespace Quadetro.Phone.Droid.Controls
{
    [Register("quadetro.phone.droid.controls.DatePicker")]
    public class DatePicker : AndroidX.AppCompat.Widget.AppCompatEditText
    {
        public event EventHandler DateChanged;

        readonly Context _context;
        readonly AndroidX.AppCompat.App.AppCompatActivity _activity;
        DateTime _value;

        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _context = context;

            // Unwraps context wrappers until an AppCompatActivity is found; if none is reached the
            // cast below throws, so the view must sit inside such an activity.
            var activityContext = _context;
            while (activityContext is ContextWrapper && !(activityContext is AndroidX.AppCompat.App.AppCompatActivity))
                activityContext = ((ContextWrapper) activityContext).BaseContext;

            _activity = (AndroidX.AppCompat.App.AppCompatActivity) activityContext;

            InputType = InputType | InputTypes.TextFlagNoSuggestions;
            // Not focusable, so a tap raises Click and opens the picker instead of the keyboard.
            Focusable = false;

            Click += (a, b) =>
            {
                var fragment = new DatePickerDialogFragment(_activity, Value, OnDateSet);
                fragment.Show(_activity.SupportFragmentManager, "date");
            };
        }

        public DateTime Value
        {
            get { return _value; }
            set
            {
                _value = value;
                // DateTime.MinValue leaves the text unchanged, but DateChanged is still raised.
                if (value != DateTime.MinValue)
                {
                    // Shown as a two-digit day, abbreviated month name and four-digit year.
                    Text = _value.ToString("dd MMM yyyy");
                }
                DateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            Value = e.Date;
        }
    }
}
