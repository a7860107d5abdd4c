/*
 * Small string, decimal and sequence helpers: lenient parsing that yields zero on bad input,
 * settings-driven rounding and text formatting, and de-duplication that keeps the first element
 * for each key.
 */
using System;
using Quadetro.Phone.ServiceLayers.Settings;
using MvvmCross;
using System.Collections.Generic;

namespace Quadetro.Phone.Core
{
    static class ExtensionMethods
    {
        internal static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            return source.IndexOf(toCheck, comp) >= 0;
        }

        internal static decimal ToDecimalSafe(this string source)
        {
            decimal result;

            // On failure TryParse sets result to 0, so null, empty or unparsable text such as
            // "abc" returns 0 instead of throwing. Parsing follows the current culture.
            Decimal.TryParse(source, out result);

            return result;
        }

        internal static int ToIntSafe(this string source)
        {
            int result;

            int.TryParse(source, out result);

            return result;
        }

        internal static string GetRoundedNumberAsString(this decimal number)
        {
            try
            {
                var settingsProvider = Mvx.IoCProvider.Resolve<ISettingsProvider>();

                var roundingPoint = settingsProvider.GetQuadetroSettings().EntityInformation.RoundingPoint;

                // With RoundingPoint 2, the value 2.345 rounds away from zero to 2.35, and the
                // "{0:F2}" format gives "2.35". Any exception in this block, such as a missing
                // settings object, drops to the fixed two-decimal fallback below.
                var roundedNumber = Math.Round(number, roundingPoint, MidpointRounding.AwayFromZero);

                var formatString = "{0:F" + roundingPoint.ToString() + "}";

                return String.Format(System.Globalization.CultureInfo.InvariantCulture, formatString, roundedNumber);
            }

            catch
            {
                return number.ToString("0.00");
            }
        }

        public static IEnumerable<TSource> DistinctBy<TSource, TKey>
            (this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> seenKeys = new HashSet<TKey>();
            foreach (TSource element in source)
            {
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
    }
}
