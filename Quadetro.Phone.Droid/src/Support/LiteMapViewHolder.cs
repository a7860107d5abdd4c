/*
 * Sets up a Google Maps MapView and pins a location given as a string. InitializeMapView starts
 * the view and asks for the map. OnMapReady then stores the map and, when the view's Tag holds a
 * location string, calls SetMapLocation, which parses it with StringToLatLng.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Util;
using Java.Lang;

namespace Quadetro.Phone.Droid.Support
{
    public class LiteMapViewHolder : Java.Lang.Object, IOnMapReadyCallback
    {
        private const float ZoomLevel = 14;

        public LiteMapViewHolder(MapView mapView)
        {
            MapView = mapView;
        }

        public MapView MapView { get; set; }
        public GoogleMap Map { get; set; }

        public void OnMapReady(GoogleMap googleMap)
        {
            MapsInitializer.Initialize(Android.App.Application.Context);
            Map = googleMap;

            Map.UiSettings.MapToolbarEnabled = false;
            Map.UiSettings.MyLocationButtonEnabled = false;
            Map.UiSettings.CompassEnabled = false;

            //check to ensure that the place we are going to put the pin is a valid one.  This comes from a Databinding call earlier
            var loc = (string)MapView.Tag;
            // A null Tag leaves the map without a pin.
            if (loc != null)
            {
                LiteMapViewHolder.SetMapLocation(Map, loc);
            }
        }

        public void InitializeMapView()
        {
            if (MapView != null)
            {
                // A MapView needs OnCreate before the map is requested; null means there is no
                // saved state. OnMapReady is called back once the map is available.
                MapView.OnCreate(null);

                MapView.GetMapAsync(this);
            }
        }

        public static void SetMapLocation(GoogleMap map, string locationString)
        {
            var locationLatLng = StringToLatLng(locationString);
            // The map is cleared before the parse result is checked, so an unparseable string
            // removes any earlier pin and leaves no marker.
            map.Clear();
            if (locationLatLng == null)
            {
                return;
            }
            map.MoveCamera(CameraUpdateFactory.NewLatLngZoom(locationLatLng, ZoomLevel));
            map.AddMarker(new MarkerOptions().SetPosition(locationLatLng));
            map.MapType = 1;
        }

        public static LatLng StringToLatLng(string coordString)
        {
            var coordParts = coordString.Split(',');

            // Four or more parts are read as latitude and longitude written with comma decimals,
            // then rejoined with the current culture's separator. For example, "51,5,-0,12" gives
            // "51.5" and "-0.12" under a culture that uses '.'. Any extra parts are ignored.
            if (coordParts.Length >= 4)
            {
                coordParts = new string[] { coordParts[0]+ System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + coordParts[1],
                    coordParts[2] + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + coordParts[3] };
            }


            double lat, lng;
            // Parsed with the current culture; if either part fails, null is returned and no pin
            // is drawn.
            if (double.TryParse(coordParts[0], out lat)
                && double.TryParse(coordParts[1], out lng))
            {
                return new LatLng(lat, lng);
            }

            return null;
        }
    }
}
