/*
 * Serializes a DateTimeOffset as a JSON string that holds only its clock time, with the offset
 * dropped.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Quadetro.Phone.Model.Converters
{
    public class DateTimeOffsetToDateTimeJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Returning false means a serializer never picks this converter by type from its
            // converter list. It acts only where it is attached by attribute.
            return false;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            try
            {
                var s = value.ToString();
                var date = (DateTimeOffset)value;
                // The clock time is kept as it is and not moved to UTC, so 14:07:09 at +03:00 is
                // written as …T14:07:09. Invariant culture keeps the digits and separators the
                // same whatever the device culture is.
                s = date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                var index = s.IndexOf("+");

                if (index >= 0)
                {
                    s = s.Substring(0, index);
                }

                serializer.Serialize(writer, s);
            }
            catch (Exception e)
            {
                // A null value, or one that is not a boxed DateTimeOffset, lands here. The error
                // is only printed, and nothing is written for the value.
                Console.WriteLine(e);

            }
        }
    }
}
