/*
 * Checks how Newtonsoft.Json writes the model's DateTimeOffset fields. CloseDate and the
 * location's DeviceTS come out as bare clock time with no offset. GPSReadingTS keeps its offset.
 * The written year stays Gregorian when the current culture uses another calendar.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quadetro.Phone.Model;
using Xunit;

namespace Quadetro.Phone.Tests
{
    public class ModelJsonTests
    {
        [Fact]
        public void WebClientSendsCloseDateAndDeviceTimeAsClockTimeWithoutOffset()
        {
            // A +3 h offset makes conversion visible: written in UTC, the same instant would read
            // 11:30:15, not 14:30:15.
            var at1430Plus3 = new DateTimeOffset(2024, 5, 6, 14, 30, 15, TimeSpan.FromHours(3));

            // The web clients post with plain JsonConvert.SerializeObject.
            var task = JsonConvert.SerializeObject(new PushCourierTask { CloseDate = at1430Plus3 });
            var location = JsonConvert.SerializeObject(new Location { ReadingTimestamp = at1430Plus3, GpsReadingTimestamp = at1430Plus3 });

            Assert.Contains("\"CloseDate\":\"2024-05-06T14:30:15\"", task);
            Assert.Contains("\"DeviceTS\":\"2024-05-06T14:30:15\"", location);
            // The timestamp without the converter keeps its offset.
            Assert.Contains("\"GPSReadingTS\":\"2024-05-06T14:30:15+03:00\"", location);
            // The back end reads the courier's wall-clock time back.
            Assert.Equal(at1430Plus3.DateTime, JObject.Parse(task)["CloseDate"].ToObject<DateTime>());
        }

        [Fact]
        public void CloseDateKeepsTheGregorianYearOnAPhoneSetToThai()
        {
            var culture = CultureInfo.CurrentCulture;
            // th-TH defaults to the Thai Buddhist calendar, whose year is 543 above the Gregorian,
            // so a culture-sensitive format would write a different year.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                var task = JsonConvert.SerializeObject(new PushCourierTask { CloseDate = new DateTimeOffset(2024, 5, 6, 14, 30, 15, TimeSpan.FromHours(7)) });

                Assert.Contains("\"CloseDate\":\"2024-05-06T14:30:15\"", task);
            }
            finally
            {
                // Restored in finally so a failed assertion cannot leave the Thai culture on the
                // thread for later tests.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
