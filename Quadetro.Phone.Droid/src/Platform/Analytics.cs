/*
 * Implements IAnalytics on Android with every method left empty, so no call records anything.
 */
using System;
using Quadetro.Phone.ServiceLayers.Platform;

namespace Quadetro.Phone.Droid.Platform
{
	public class Analytics : IAnalytics
	{
		public void Start()
		{
		}

		public void Stop()
		{
		}

		public void TrackException(Exception ex)
		{
		}

		public void TrackFeature(string name)
		{
		}
	}
}
