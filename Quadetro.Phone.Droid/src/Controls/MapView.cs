/*
 * Android view that embeds a Google Maps fragment and shows one marker at the position given by
 * LocationString, centring the camera on it at a fixed zoom. The map arrives asynchronously
 * through OnMapReady, so a location set earlier is remembered by _updateWaiting and replayed once
 * the map exists. The marker is created for the first usable location and moved on later ones.
 */
using System;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Quadetro.Phone.Droid.Support;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;


namespace Quadetro.Phone.Droid.Controls
{
    [Register("quadetro.phone.droid.controls.MapView")]
    public class MapView : RelativeLayout, IOnMapReadyCallback
    {
        private const float ZoomLevel = 14;

        private readonly MapFragment _mapFragment;
        private GoogleMap _map;
        private Marker _marker;
        private string _locationString;

        /// <summary>
        /// Set when a location arrived before the map; cleared once a marker has been placed.
        /// </summary>
        private bool _updateWaiting;

        public event EventHandler LocationStringChanged;

        public MapView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var unwrappedContext = context;
            // Walks down wrapper contexts until it reaches an AppCompatActivity; the cast below
            // needs the view to be hosted in one.
            while (unwrappedContext is ContextWrapper && !(unwrappedContext is AppCompatActivity))
            {
                unwrappedContext = ((ContextWrapper)unwrappedContext).BaseContext;
            }

            var activity = (AppCompatActivity)unwrappedContext;

            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.map_view, this);

            var manager = activity.SupportFragmentManager;
            // Looks the map fragment up by tag in the framework fragment manager so an existing
            // one is reused instead of adding a second map into innerView.
            _mapFragment = activity.FragmentManager.FindFragmentByTag("map_fragment") as MapFragment;
            if (_mapFragment == null) {
                _mapFragment = Android.Gms.Maps.MapFragment.NewInstance() as MapFragment;
                activity.FragmentManager.BeginTransaction()

                .Add(Resource.Id.innerView, _mapFragment, "map_fragment").Commit();
            } else {
                var ft =  manager.BeginTransaction();
                ft.Commit();
            }
            _mapFragment.GetMapAsync(this);
        }

        public string LocationString
        {
            get => _locationString;
            set
            {
                _locationString = value;
                // Fires on every assignment, before the marker update, even when the value is
                // unchanged or is not a coordinate.
                LocationStringChanged?.Invoke(this, EventArgs.Empty);
                UpdateMarker();
            }
        }

        private void UpdateMarker()
        {
            // Values without a comma are ignored before parsing, so they neither move the marker
            // nor set the waiting flag.
            if (string.IsNullOrEmpty(_locationString) || !_locationString.Contains(",")) return;

            var latlng = LiteMapViewHolder.StringToLatLng(_locationString);

            if (_map == null)
            {
                _updateWaiting = true;
                return;
            }

            // If parsing yields null the map is left unchanged and any pending wait stays set.
            if (latlng != null)
            {
                _updateWaiting = false;

                if (_marker == null)
                {
                    _marker = _map.AddMarker(new MarkerOptions().SetPosition(latlng));
                }
                else
                {
                    _marker.Position = latlng;
                }

                _map.MoveCamera(CameraUpdateFactory.NewLatLngZoom(latlng, ZoomLevel));
            }
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;
            if (_updateWaiting)
            {
                UpdateMarker();
            }
        }
    }
}
