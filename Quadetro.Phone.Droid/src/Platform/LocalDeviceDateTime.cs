/*
 * Gives the device's local time from the Java clock and timezone offset, falling back to .NET when
 * that fails.
 */
using System;
using Java.Util;
using Quadetro.Phone.ServiceLayers.Platform;

namespace Quadetro.Phone.Droid.Platform
{
	public class LocalDeviceDateTime : ILocalDeviceDateTime
	{
		public DateTime Now
		{
			get
			{
				try
				{
					Java.Util.Date date = new Java.Util.Date();
					// TimezoneOffset is minutes behind UTC, so at UTC+2 it is -120 and subtracting
					// -7,200,000 ms moves the epoch value forward to local wall time.
					DateTime localDeviceDateTime = DateTimeOffset.FromUnixTimeMilliseconds(date.Time - (date.TimezoneOffset * 60 * 1000)).DateTime;
					DateTime.SpecifyKind(localDeviceDateTime, DateTimeKind.Local);
					return localDeviceDateTime;
				}
				catch (Exception)
				{
					// Falls back to the .NET local clock if the Java call throws.
					return DateTime.Now;
				}
			}
		}

		public DateTime Today
		{
			// Midnight on Now's date.
			get { return new DateTime(Now.Year, Now.Month, Now.Day, 0, 0, 0); }
		}

		public DateTime UtcNow
		{
			get { return DateTime.UtcNow; }
		}
	}
}
