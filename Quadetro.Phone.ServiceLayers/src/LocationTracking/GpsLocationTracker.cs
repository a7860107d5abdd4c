/*
 * Tracks the device position through the MvvmCross location watcher, keeps a persisted and thinned
 * history of fixes, and drives a Heartbeat that pushes them to the web service. Every fix becomes
 * LastLocation. A fix is appended to history only when history is empty or the fix is more than
 * fifteen minutes newer than the last stored one. Each history change is saved through the
 * settings provider, and history is reloaded when the watcher starts. The heartbeat is created
 * once settings with a non-zero frequency exist and is rebuilt whenever settings are stored, and
 * it shares the history list through GetHistory and RemoveFromHistory under one lock.
 */
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross.Plugin.Location;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Quadetro.Phone.ServiceLayers.LocationTracking
{
    public class GpsLocationTracker : ILocationTracker
    {
        private const string HistorySettingsKey = "LocationHistory";
        private const int MinimumAccuracy = 80;
        
        private readonly IUserSession _userSession;
        private readonly IAsyncWebService _asyncWebService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IMvxLocationWatcher _geoLocationWatcher;
        /// <summary>
        /// This is the minimum gap between recorded fixes. A fix 10 minutes after the last recorded
        /// one only updates LastLocation; one 16 minutes after is also appended.
        /// </summary>
        private readonly TimeSpan _recordingResolution = TimeSpan.FromMinutes(15);
        /// <summary>
        /// Every read and write of this list takes _historySyncObject, because watcher callbacks
        /// and heartbeat pulses running on the thread pool both reach it.
        /// </summary>
        private readonly List<Model.Location> _history = new List<Model.Location>();
        private readonly object _historySyncObject = new object();
        private readonly ILogger _logger = Logging.Logging.Get(typeof (GpsLocationTracker));
        private Heartbeat _heartBeat;
        /// <summary>
        /// _nextTasks is kept so that fixes created later carry the current tasks in their
        /// CourierStatus.
        /// </summary>
        private NextTask[] _nextTasks;
        public GpsLocationTracker(IMvxLocationWatcher geoLocationWatcher, IUserSession userSession, IAsyncWebService asyncWebService, ISettingsProvider settingsProvider)
        {
            _userSession = userSession;
            _asyncWebService = asyncWebService;
            _settingsProvider = settingsProvider;
            _geoLocationWatcher = geoLocationWatcher;
            // Any settings store restarts the heartbeat, so newly fetched settings or a changed
            // frequency take effect without calling Start again.
            _settingsProvider.SettingsStored += settingsProvider_QuadetroSettingsStored;
        }

        public bool HasStartedPositionWatcher
        {
            get
            {
                return _geoLocationWatcher.Started;
            }
        }

        public bool IsRunningInBackground { get; set; }

        public Model.Location LastLocation { get; private set; }

        /// <summary>
        /// The watcher starts before the heartbeat. Both steps return early when already running,
        /// so repeated Start calls have no further effect.
        /// </summary>
        public void Start()
        {
            StartPositionWatcher();
            StartHeartbeat();
        }

        private void StartPositionWatcher()
        {
            if (HasStartedPositionWatcher)
            {
                return;
            }

            // History is reloaded only on a real start and replaces what is in memory, so stored
            // fixes from a previous run are available to the heartbeat again.
            LoadHistory();

            try
            {
                // Fine accuracy is requested. If location permission is denied, the exception is
                // swallowed and no fixes arrive, but Start still goes on to start the heartbeat.
                _geoLocationWatcher.Start(new MvxLocationOptions {Accuracy = MvxLocationAccuracy.Fine}, OnLocation, OnError);
            }
            catch (UnauthorizedAccessException)
            {
                //if user doesn't give permission for location data
            }
        }

        private void OnError(MvxLocationError obj)
        {
        }

        private void OnLocation(MvxGeoLocation obj)
        {
            lock (_historySyncObject)
            {
                // LastLocation is replaced on every fix, whether or not the fix is stored in
                // history.
                LastLocation = GetLocation(obj);
                var runningInBackground = IsRunningInBackground;
                // The comparison is with the newest stored fix, not with LastLocation, so the
                // fifteen-minute gap counts from the last recorded point.
                var lastLocation = _history.LastOrDefault();
                if (lastLocation == null)
                {
                    AddToHistory(LastLocation);
                    // The very first stored fix pulses the heartbeat at once, so the server gets a
                    // position without waiting a full interval.
                    if (_heartBeat != null)
                    {
                        _heartBeat.Pulse();
                    }
                }
                else if (obj.Timestamp - lastLocation.GpsReadingTimestamp > _recordingResolution)
                {
                    AddToHistory(LastLocation);
                }
            }
        }

        private void settingsProvider_QuadetroSettingsStored()
        {
            RestartHeartbeat();
        }

        private void RestartHeartbeat()
        {
            if (_heartBeat != null)
            {
                _heartBeat.End();
            }

            // The old heartbeat is ended and discarded first, because StartHeartbeat does nothing
            // while _heartBeat is set.
            _heartBeat = null;
            StartHeartbeat();
        }

        private void StartHeartbeat()
        {
            if (_heartBeat != null)
            {
                return;
            }

            // Heartbeat needs EntityInformation for its frequency. Until settings are retrieved,
            // the tracker runs without a heartbeat and waits for the next SettingsStored event.
            if (_settingsProvider.GetQuadetroSettings() == null || _settingsProvider.GetQuadetroSettings().EntityInformation == null)
            {
                _logger.Log("Not starting heartbeat timer, settings have not been retrieved", LogLevel.Message);
                return;
            }

            try
            {
                var freqInSec = _settingsProvider.GetQuadetroSettings().EntityInformation.HeartBeatFreqInSec;
                // A frequency of zero disables the heartbeat entirely.
                if (freqInSec == 0)
                {
                    _logger.Log("Not starting hearbeat due to interval of {0} seconds", LogLevel.Message, freqInSec);
                    return;
                }		

                _logger.Log("Starting hearbeat with interval of {0} seconds", LogLevel.Message, freqInSec);
                // The tracker passes itself, so the heartbeat reads LastLocation and history
                // directly from it.
                _heartBeat = new Heartbeat(this, _userSession, _asyncWebService);
                _heartBeat.Start(TimeSpan.FromSeconds(freqInSec));
            }
            catch (Exception ex)
            {
                _logger.LogException("Error starting heartbeat timer", ex, true, LogLevel.Error);
            }
        }

        /// <summary>
        /// The tasks are stored for future fixes and also patched into the current LastLocation,
        /// since that object is what the heartbeat sends next. When pushNow is set and a heartbeat
        /// exists, an immediate pulse runs off the calling thread.
        /// </summary>
        public void SetNextTasks(NextTask[] nextTasks, bool pushNow)
        {
            _nextTasks = nextTasks;
            if (LastLocation != null)
            {
                LastLocation.CourierStatus.NextTasks = nextTasks;
            }
            if (pushNow)
            {
                _heartBeat?.PulseAsync();
            }
        }

        public void ResetNextTasks()
        {
            // Clearing happens only when a fix exists. With no LastLocation, _nextTasks keeps its
            // value and later fixes still carry it.
            if (LastLocation != null)
            {
                _nextTasks = null;
                LastLocation.CourierStatus.NextTasks = null;
            }
        }

        private Model.Location GetLocation(MvxGeoLocation location)
        {
            // Speed becomes zero when it is missing, NaN or negative. For example, null gives 0,
            // -1.5 gives 0, and 3.2 stays 3.2.
            var speed = double.IsNaN(location.Coordinates.Speed ?? 0.0) ? 0.0 : ((location.Coordinates.Speed ?? 0.0) < 0 ? 0 : location.Coordinates.Speed ?? 0);
            // GpsReadingTimestamp is the device's fix time converted to local time.
            // ReadingTimestamp comes from the clock when the fix is processed.
            return new Model.Location
            {                
                Heading = location.Coordinates.Heading,
                Latitude = location.Coordinates.Latitude,
                Longitude = location.Coordinates.Longitude,
                Accuracy = location.Coordinates.Accuracy ?? 0,
                Speed = speed,
                GpsReadingTimestamp = location.Timestamp.ToLocalTime(),
                ReadingTimestamp = System.DateTimeOffset.Now.GetCurrentDateTimeWithoutOffset(),
                CourierStatus = new CourierStatus()
                {
                    AdditionalData = null,
                    LastStatus = String.Empty,
                    NextTasks = _nextTasks
                }
            };
        }

        /// <summary>
        /// The only caller, OnLocation, already holds the history lock. Setting LastLocation here
        /// keeps it equal to the newest stored entry.
        /// </summary>
        private void AddToHistory(Model.Location location)
        {
            _history.Add(location);
            LastLocation = location;
            SaveHistory();
        }

        /// <summary>
        /// The whole list is written on each save. A failing save is ignored, which leaves stored
        /// history behind memory until the next successful save.
        /// </summary>
        private void SaveHistory()
        {
            lock (_historySyncObject)
            {
                try
                {
                    _settingsProvider.SaveObjectSerialized(HistorySettingsKey, _history);
                }
                catch
                {}
            }
        }

        private void LoadHistory()
        {
            lock (_historySyncObject)
            {
                // Clearing comes before the read, so a missing or failing read leaves an empty
                // history rather than stale entries.
                _history.Clear();
                try
                {
                    var history = _settingsProvider.GetObjectSerialized<List<Model.Location>>(HistorySettingsKey);
                    if (history != null)
                    {
                        _history.AddRange(history);
                    }
                }
                catch
                {}
            }
        }

        public void Stop()
        {
            _geoLocationWatcher.Stop();
        }

        public IEnumerable<Model.Location> GetHistory()
        {
            lock (_historySyncObject)
            {
                // A snapshot copy is returned, so callers can enumerate it while new fixes are
                // added.
                return _history.ToList();
            }
        }

        public void RemoveFromHistory(IEnumerable<Model.Location> locations)
        {
            lock (_historySyncObject)
            {
                // An empty argument clears the whole history. Otherwise each item is removed with
                // List.Remove, which matches using the element type's Equals.
                if (locations.Count() == 0)
                {
                    _history.Clear();
                }
                else foreach (var location in locations)
                {
                    _history.Remove(location);
                }
                SaveHistory();
            }
        }

        /// <summary>
        /// Computes the haversine distance from LastLocation to the given point. Both points are
        /// converted from degrees to radians, num5 is the haversine of the central angle, and the
        /// atan2 form recovers that angle, which is scaled by the 6376500 radius constant. Returns
        /// 0 when there is no fix or when latitude is exactly 0.
        /// </summary>
        public double GetDistance(double Latitude, double Longitude)
        {
          if (LastLocation == null || LastLocation.Latitude == 0.0)
          {
            return 0.0;
          }

          var num1 = LastLocation.Latitude * 0.017453292519943295;
          var num2 = LastLocation.Longitude * 0.017453292519943295;
          var num3 = Latitude * 0.017453292519943295;
          var num4 = Longitude * 0.017453292519943295 - num2;
          var num5 = Math.Pow(Math.Sin((num3 - num1) / 2.0), 2.0) + Math.Cos(num1) * Math.Cos(num3) * Math.Pow(Math.Sin(num4 / 2.0), 2.0);
          return 6376500.0 * (2.0 * Math.Atan2(Math.Sqrt(num5), Math.Sqrt(1.0 - num5)));
        }
    }
}
