// Stand-in of Google Play Services (Android.Gms.Common, .Maps, .Location; Android host not available here): services report available, maps keep their markers, location settings need no resolution.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        /// <summary>
        /// Always reports success, whereas Google Play services reports a missing, outdated or
        /// disabled service by its own code.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
        public bool IsUserResolvableError(int errorCode) => false;
        public string GetErrorString(int errorCode) => "SUCCESS";
    }
}

namespace Android.Gms.Common.Apis
{
    public static class CommonStatusCodes
    {
        public const int Success = 0;
        public const int ResolutionRequired = 6;
    }

    public class Api : Java.Lang.Object
    {
    }

    public class Statuses : Java.Lang.Object
    {
        internal Statuses(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }

        /// <summary>
        /// Does nothing: no resolution dialog appears and the activity never receives a result for
        /// requestCode.
        /// </summary>
        public void StartResolutionForResult(Android.App.Activity activity, int requestCode)
        {
        }
    }

    public interface IPendingResult : IJavaObject
    {
    }

    public static class IPendingResultExtensions
    {
        /// <summary>The result is delivered through the host's pending queue.</summary>
        public static void SetResultCallback<T>(IPendingResult self, Action<T> callback) where T : Java.Lang.Object
        {
            if (self is PendingResult<T> result)
            {
                StandInHost.Post(() => callback(result.Value), 0);
            }
        }
    }

    sealed class PendingResult<T> : Java.Lang.Object, IPendingResult
    {
        public PendingResult(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    public class GoogleApiClient : Java.Lang.Object
    {
        public void Connect()
        {
        }

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context)
            {
            }

            public Builder AddApi(Api api) => this;
            public GoogleApiClient Build() => new GoogleApiClient();
        }
    }
}

namespace Android.Gms.Location
{
    using Android.Gms.Common.Apis;

    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;

        public static LocationRequest Create() => new LocationRequest();
        public int Priority { get; private set; }

        public LocationRequest SetPriority(int priority)
        {
            Priority = priority;
            return this;
        }
    }

    public class LocationSettingsRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder AddLocationRequest(LocationRequest request) => this;
            public Builder SetAlwaysShow(bool show) => this;
            public LocationSettingsRequest Build() => new LocationSettingsRequest();
        }
    }

    public class LocationSettingsResult : Java.Lang.Object
    {
        public Statuses Status { get; } = new Statuses(CommonStatusCodes.Success);
    }

    public interface ISettingsApi : IJavaObject
    {
        IPendingResult CheckLocationSettings(GoogleApiClient client, LocationSettingsRequest request);
    }

    /// <summary>Location settings are always satisfied (the host gives the fixes).</summary>
    public static class LocationServices
    {
        public static Api API { get; } = new Api();
        public static ISettingsApi SettingsApi { get; } = new Settings();

        sealed class Settings : Java.Lang.Object, ISettingsApi
        {
            /// <summary>
            /// Every check succeeds without reading the device's settings, so ResolutionRequired
            /// never comes back from here.
            /// </summary>
            public IPendingResult CheckLocationSettings(GoogleApiClient client, LocationSettingsRequest request) => new PendingResult<LocationSettingsResult>(new LocationSettingsResult());
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => "lat/lng: (" + Latitude + "," + Longitude + ")";
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }

        public MarkerOptions SetPosition(LatLng latlng)
        {
            Position = latlng;
            return this;
        }
    }

    public class Marker : Java.Lang.Object
    {
        public LatLng Position { get; set; }
    }
}

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;

    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public static class MapsInitializer
    {
        public static int Initialize(Context context) => 0;
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        internal LatLng Target { get; }
        internal float Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool MapToolbarEnabled { get; set; } = true;
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool CompassEnabled { get; set; } = true;
    }

    /// <summary>A map without tiles: it keeps its markers and camera target.</summary>
    public class GoogleMap : Java.Lang.Object
    {
        readonly List<Marker> _markers = new List<Marker>();

        public UiSettings UiSettings { get; } = new UiSettings();
        public int MapType { get; set; } = 1;
        public LatLng CameraTarget { get; private set; }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker { Position = options.Position };
            _markers.Add(marker);
            return marker;
        }

        /// <summary>
        /// Only the target is kept; the zoom of the update is dropped.
        /// </summary>
        public void MoveCamera(CameraUpdate update) => CameraTarget = update.Target;
        public void Clear() => _markers.Clear();

        /// <summary>
        /// Each call hands the callback a new GoogleMap, so the markers and camera of an earlier
        /// callback are not on it; Android gives a map view's callbacks its one map.
        /// </summary>
        internal static void Deliver(IOnMapReadyCallback callback) => StandInHost.Post(() => callback.OnMapReady(new GoogleMap()), 0);
    }

    [Register("com/google/android/gms/maps/MapView")]
    public class MapView : FrameLayout
    {
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void OnCreate(Bundle savedInstanceState)
        {
        }

        public void GetMapAsync(IOnMapReadyCallback callback) => GoogleMap.Deliver(callback);
    }

    public class MapFragment : Android.App.Fragment
    {
        public static MapFragment NewInstance() => new MapFragment();
        public void GetMapAsync(IOnMapReadyCallback callback) => GoogleMap.Deliver(callback);
    }
}
