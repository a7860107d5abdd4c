using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Quadetro.Phone.Droid.Controls
{
    class DatePickerDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        private readonly Context _context;
        private DateTime _date;
        private readonly EventHandler<DatePickerDialog.DateSetEventArgs> _callback;

        public DatePickerDialogFragment(Context context, DateTime date, EventHandler<DatePickerDialog.DateSetEventArgs> callback)
        {
            _context = context;
            _date = date;
            _callback = callback;
        }

        // Android recreates a shown fragment through this constructor when it recreates the
        // activity (after a configuration change, or when the process was killed in the
        // background). The picker that opened it, and its callback, are gone with the old
        // activity, so OnCreateDialog dismisses the restored fragment.
        public DatePickerDialogFragment()
        {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (_callback == null)
            {
                DismissAllowingStateLoss();
                return base.OnCreateDialog(savedInstanceState);
            }

            // DatePickerDialog months start at 0, so the Month value is reduced by one.
            var dialog = new DatePickerDialog(_context, _callback, _date.Year, _date.Month - 1, _date.Day);
            // Minimum date is the current moment in milliseconds since the Unix epoch, so past
            // dates cannot be picked; DateTime.UtcNow is used because the epoch is in UTC.
            dialog.DatePicker.MinDate = (long) (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            return dialog;
        }
    }
}
