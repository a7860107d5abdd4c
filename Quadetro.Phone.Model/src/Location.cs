/*
 * Records one GPS reading with heading, speed, accuracy, a sync flag and the courier status at
 * that moment, marked for data-contract serialization. The two timestamps are serialized under the
 * names GPSReadingTS and DeviceTS. Only the device timestamp goes through the
 * DateTimeOffset-to-DateTime JSON converter.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quadetro.Phone.Model.Converters;

namespace Quadetro.Phone.Model
{
    [DataContract]
	public class Location
	{
        /// <summary>
        /// Heading is nullable, so a reading without a direction stays null; the other measurements
        /// are plain doubles that default to 0.
        /// </summary>
        [DataMember]
        public double? Heading { get; set; }

        [DataMember]
        public double Latitude { get; set; }
        
        [DataMember]
        public double Longitude { get; set; }
        
        [DataMember]
        public double Speed { get; set; }
        
        [DataMember]
        public double Accuracy { get; set; }

        [DataMember]
		public bool IsSynced { get; set; }

        /// <summary>
        /// The timestamp of the GPS reading
        /// </summary>
        [DataMember(Name = "GPSReadingTS")]
        public DateTimeOffset GpsReadingTimestamp { get; set; }
      
        /// <summary>
        /// The timestamp recorded by the device
        /// </summary>
        [DataMember(Name = "DeviceTS")]
        [JsonConverter(typeof(DateTimeOffsetToDateTimeJsonConverter))]
        public DateTimeOffset ReadingTimestamp { get; set; }

        /// <summary>
        /// Attaches the courier's status snapshot to the reading; it has no initializer and can be
        /// null.
        /// </summary>
        [DataMember]
        public CourierStatus CourierStatus { get; set; }
	}
}
