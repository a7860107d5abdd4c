/*
 * Returns red when the bound value is the boolean true, and the primary foreground color for
 * false, null or any other value, both taken from Android color resources.
 */
using System;
using System.Drawing;
using System.Globalization;
using Quadetro.Phone.Droid.Support;
using MvvmCross.Plugin.Color;

namespace Quadetro.Phone.Droid.Converters
{
    public class StartedTasksBackgroundConverter : MvxColorValueConverter
    {
        protected override Color Convert(object value, object parameter, CultureInfo culture)
        {
            if(value is bool isComplete && isComplete)
                return Color.FromArgb(Common.GetColor(Resource.Color.color_pesa_red).ToArgb());

            return Color.FromArgb(Common.GetColor(Resource.Color.color_foreground_primary).ToArgb());
        }
    }
}
