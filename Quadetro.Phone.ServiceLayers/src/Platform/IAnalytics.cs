/*
 * Analytics hooks: start and stop tracking, record named feature use, and record exceptions.
 */
using System;

namespace Quadetro.Phone.ServiceLayers.Platform
{
    public interface IAnalytics
    {
        void TrackFeature(string name);

        void Start();

        void Stop();

        void TrackException(Exception ex);
    }
}
