/*
 * Periodically sends the tracker's recent positions to the web service for the signed-in user's
 * active trip. A background loop waits one interval, pulses and repeats until End cancels it, and
 * PulseAsync adds an on-demand pulse from another thread. A one-slot semaphore serializes pulses.
 * Each pulse gathers today's history into a cache, adds the current position and pushes the cache;
 * once the first cached point reports synced, the pushed points are dropped from the tracker's
 * history. An instance can be started only once, because End cancels a token that is never
 * renewed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;

namespace Quadetro.Phone.ServiceLayers.LocationTracking
{
    class Heartbeat
    {
        private readonly ILocationTracker _locationTracker;
        private readonly IUserSession _userSession;
        private readonly IAsyncWebService _asyncWebSerivce;
        private readonly CancellationTokenSource _ct;
        private Task _heartbeatTask;
        private TimeSpan _hearbeatTimeSpan;
        private readonly ILogger _logger = Logging.Logging.Get(typeof(Heartbeat));
        /// <summary>
        /// The cache persists across pulses. Points from a pulse skipped for missing authorization
        /// or trip are sent with a later pulse, and the cache is cleared only after a synced push.
        /// </summary>
        private readonly List<Model.Location> _locationCache = new List<Model.Location>();
        /// <summary>
        /// Only one pulse runs at a time, so the timer loop and PulseAsync cannot push or change
        /// the cache concurrently.
        /// </summary>
        private readonly SemaphoreSlim _pulseLock = new SemaphoreSlim(1, 1);

        internal Heartbeat(ILocationTracker locationTracker, IUserSession userSession, IAsyncWebService asyncWebSerivce)
        {
            _locationTracker = locationTracker;
            _userSession = userSession;
            _asyncWebSerivce = asyncWebSerivce;
            _ct = new CancellationTokenSource();
        }

        public void Start(TimeSpan hearbeatTimeSpan)
        {
            // A second Start is ignored, even with a different interval.
            if (_heartbeatTask != null)
            {
                return;
            }

            _hearbeatTimeSpan = hearbeatTimeSpan;
            _heartbeatTask = Task.Run(RunHearbeatTask);
        }

        private async Task RunHearbeatTask()
        {
            while (true)
            {
                try
                {
                    // The wait comes before the pulse, so the first timed push happens one
                    // interval after Start. Pulse is not awaited, so a slow push overlaps the next
                    // wait, but the semaphore still keeps pulses apart.
                    await Task.Delay(_hearbeatTimeSpan, _ct.Token);
                    Pulse();
                }
                catch (TaskCanceledException)
                {
                    // Cancellation from End surfaces here from Delay and ends the loop for good.
                    _logger.Log("Heartbeat exited", LogLevel.Message);
                    break;
                }
                catch (Exception ex)
                {
                    _logger.LogException("Error in heartbeat thread", ex, true, LogLevel.Error);
                }
            }
        }

        internal void End()
        {
            _ct.Cancel();
        }

        /// <summary>
        /// Runs Pulse on the thread pool and returns to the caller at once; callers cannot await
        /// completion.
        /// </summary>
        internal async void PulseAsync()
        {
            await Task.Run(() =>
            {
                Pulse();
            });
        }

        internal async void Pulse()
        {
            // The finally block releases the slot on every exit path, including the early returns
            // below.
            await _pulseLock.WaitAsync();
            try
            {
            Model.Location location = _locationTracker.LastLocation;
            if (location == null)
            {
                _logger.Log("Skipping heartbeat pulse, location is empty", LogLevel.Message);
                return;
            }
            IEnumerable<Model.Location> history = _locationTracker.GetHistory();
            // Only fixes whose GPS date is today's local date are kept, so older stored points are
            // not gathered.
            history = history.Where(p => p.GpsReadingTimestamp.Date == DateTime.Now.Date);
            if (history != null && history.Count() > 1)
            {
                    // History is copied only into an empty cache and only with at least two fixes
                    // today. Every fix except the newest stored one is added, skipping duplicates.
                    // For example, with today's fixes A, B and C, the cache gets A and B, and the
                    // current location is appended below.
                    if (_locationCache?.Count == 0)
                    {
                        foreach (var item in history)
                        {
                            if (item != history.ElementAt(history.Count() - 1)
                                && !_locationCache.Contains(item))
                            {
                                _locationCache.Add(item);
                            }
                                
                        }
                    }
            }

            // A position with latitude or longitude exactly zero is replaced by the newest fix
            // recorded today. With none today, the pulse is skipped without touching the cache.
            if (location.Latitude == 0.0 || location.Longitude == 0.0)
            {
                if (history != null && history.Count() > 0)
                {
                    location = history.ElementAt(history.Count() - 1);
                }
                else
                {
                    _logger.Log("Skipping heartbeat because location contains 0 value for latitude or longitude", LogLevel.Message);
                    return;
                }
            }
            // The point is added before the authorization and trip checks, so it stays cached even
            // when this pulse does not push.
            _locationCache.Add(location);
            if (!_userSession.IsAuthorized)
            {
                _logger.Log("Not pulsing heartbeat, user is not authorized", LogLevel.Message);
                return;
            }

            if (!_userSession.HasTripId)
            {
                _logger.Log("Not pulsing heartbeat, user does not have an active trip", LogLevel.Message);
                return;
            }
            await PushLocations();
            }
            catch (Exception ex)
            {
                _logger.LogException("Error in heartbeat pulse", ex, false, LogLevel.Error);
            }
            finally
            {
                _pulseLock.Release();
            }
        }

        private async Task PushLocations()
        {
            try
            {
                _logger.Log("Pulsing heartbeat", LogLevel.Message);
                // ToArray sends a separate array, so later changes to the cache do not alter the
                // request.
                await _asyncWebSerivce.PushLocationsAsync(_locationCache.ToArray());
                _logger.Log("Finished Pulsing heartbeat", LogLevel.Message);

                // Only the first cached point's IsSynced decides the outcome for the whole batch.
                if (_locationCache[0].IsSynced)
                {
                    // When synced, all cached points except the last are removed from tracker
                    // history; for example, a cache of A, B and C removes A and B and keeps C.
                    // With a single point the removal is skipped, because passing an empty list
                    // would make RemoveFromHistory clear everything.
                    if (_locationCache.Count() > 1) 
                    {
                        _locationCache.Remove(_locationCache[_locationCache.Count - 1]);
                        _locationTracker.RemoveFromHistory(_locationCache);
                    }
                    _locationCache.Clear();
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the cache is kept, so the same points are
                // retried on the next pulse.
                _logger.LogException("Error pulsing heartbeat", ex, false, LogLevel.Error);
            }
        }
    }
}
