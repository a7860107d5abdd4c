/*
 * Colors a courier task's sync state: SyncedWithError and SyncFailed get blue, and every other
 * state, as well as null or a value of another type, gets light gray.
 */
using System;
using System.Drawing;
using System.Globalization;
using Quadetro.Phone.Droid.Support;
using Quadetro.Phone.Model;
using MvvmCross.Plugin.Color;

namespace Quadetro.Phone.Droid.Converters
{
    public class SyncStateToCashBrushConverter : MvxColorValueConverter
    {
        protected override Color Convert(object value, object parameter, CultureInfo culture)
        {
            if (value is CourierTaskSyncStatus)
            {
                // The type check above guarantees the value is a CourierTaskSyncStatus, so this
                // cast cannot fail.
                CourierTaskSyncStatus syncStatus = (CourierTaskSyncStatus)(value as CourierTaskSyncStatus?);
                if (syncStatus == CourierTaskSyncStatus.SyncedWithError ||
                    syncStatus == CourierTaskSyncStatus.SyncFailed)
                {
                    return Color.FromArgb(Common.GetColor(Resource.Color.color_pesa_blue).ToArgb());
                }
           }

            return Color.FromArgb(Common.GetColor(Resource.Color.color_foreground_light_gray).ToArgb());
        }
    }
}
