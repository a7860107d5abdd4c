/*
 * Picks a text color for an amount. Text with no digit from 1 to 9, such as "0.00", gets the
 * parameter color or red; anything else, including null, gets light gray.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using Quadetro.Phone.Droid.Support;
using MvvmCross.Plugin.Color;

namespace Quadetro.Phone.Droid.Converters
{
    public class CashBrushConverter : MvxColorValueConverter
    {
        protected override Color Convert(object value, object parameter, CultureInfo culture)
        {
            if (value != null && !Regex.IsMatch(value.ToString(), "[1-9]"))
            {
                if (parameter != null)
                {
                    try
                    {
                        // A parameter that ColorConverter cannot parse falls back to red.
                        var converter = new ColorConverter();
                        var otherColor = (Color)converter.ConvertFromString(parameter as string);
                        return Color.FromArgb(otherColor.ToArgb());
                    }
                    catch { }
                }

                return Color.FromArgb(Common.GetColor(Resource.Color.color_pesa_red).ToArgb());
            }
            return Color.FromArgb(Common.GetColor(Resource.Color.color_foreground_light_gray).ToArgb());
        }
    }
}
