/*
 * Converts an HTML string with Html.FromHtml so a bound TextView shows it as styled text.
 */
using System;
using System.Globalization;
using Android.Text;
using MvvmCross.Converters;

namespace Quadetro.Phone.Droid.Converters
{
    public class HtmlToTextViewConverter : MvxValueConverter<string>
    {
        protected override object Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return Html.FromHtml(value);
        }
    }
}
