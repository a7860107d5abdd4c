/*
 * Reports device, OS, app and connectivity details to shared code through IDeviceInfo, reading
 * most values from Android Build constants and system services. Several members resolve the
 * current top activity that MvvmCross tracks on each access, so their results depend on which
 * activity is showing when they are read. SerialNumber chains through getDeviceId and falls back
 * to UniqueId. IsGpsEnabled checks the location providers, and RequestEnableGps asks the user to
 * change location settings. Language reads the static ApplicationLanguage, which other code in the
 * assembly sets.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Android.Util;
using Quadetro.Phone.ServiceLayers.Platform;
using Firebase.Analytics;
using Firebase.Crashlytics;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Build = Android.OS.Build;
using Environment = System.Environment;
using Settings = Android.Provider.Settings;
using Activity = Android.App.Activity;
using System.Diagnostics;
using Google.Android.Material.TextField;
using Android.Widget;

namespace Quadetro.Phone.Droid.Platform
{
    public class DeviceInfo : IDeviceInfo
    {
        /// <summary>
        /// Manufacturer and model joined by one space, e.g. "Maker X1"; Scanheads looks for keys
        /// such as "CN51" anywhere in this string, ignoring case.
        /// </summary>
        public string Model => $"{Build.Manufacturer} {Build.Model}";

        /// <summary>
        /// Reports the radio (baseband) version as the hardware version.
        /// </summary>
        public string HardwareVersion => Build.RadioVersion;

        /// <summary>
        /// Reports the bootloader version as the firmware version.
        /// </summary>
        public string FirmwareVersion => Build.Bootloader;

        public string OsName => "Android";

        public string OsVersion => Build.VERSION.Release;

        public string ApplicationVersion
        {
            get
            {
                // Asks the top activity's package manager on every read; flag 0 requests only the
                // basic package info, which already holds VersionName.
                var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                var info = activity.PackageManager.GetPackageInfo(activity.PackageName, 0);
                return info.VersionName;
            }

        }

        public bool IsOnWIfi
        {
            get
            {
                Activity activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as Activity;
                var connectivityManager = (ConnectivityManager)activity.GetSystemService(Android.Content.Context.ConnectivityService);
                // ActiveNetworkInfo is null when no network is active, which gives false; any
                // other active network, such as mobile data, also gives false.
                var activeConnection = connectivityManager.ActiveNetworkInfo;
                if (activeConnection == null)
                {
                    return false;
                }

                return activeConnection.Type == ConnectivityType.Wifi;
            }
        }

        public DeviceType DeviceType => DeviceType.Mobile;

        /// <summary>
        /// Reads the secure Android ID setting through the top activity's content resolver on each
        /// access.
        /// </summary>
        public string UniqueId => Settings.Secure.GetString(Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity.ContentResolver, Settings.Secure.AndroidId);

        public string SerialNumber
        {
            get
            {
                // Prefers the IMEI or build serial from getDeviceId. A null or whitespace result,
                // or any exception from the telephony lookup, falls back to UniqueId.
                try
                {
                    string imei = getDeviceId(Android.App.Application.Context);
                    return !String.IsNullOrWhiteSpace(imei) ? imei : UniqueId;
                }
                catch (Exception)
                {
                    return UniqueId;
                }

            }
        }

        /// <summary>
        /// Returns the IMEI when the telephony service gives one, otherwise the build serial unless
        /// it equals Build.Unknown, otherwise null. SerialNumber handles both a null result and a
        /// thrown exception.
        /// </summary>
        public string getDeviceId(Android.Content.Context context)
        {
            var telephony = (TelephonyManager)context.GetSystemService(Android.Content.Context.TelephonyService);
            string deviceId = telephony.Imei;
            if (deviceId != null)
            {
                return deviceId;
            }

            // When there is no IMEI, the build serial is used if it is known.
            string serial = Build.Serial;
            return serial != Build.Unknown ? serial : null;
        }

        public bool IsGpsEnabled
        {
            get
            {
                // Stays null if the top activity is missing or resolving it throws. Both provider
                // checks below then skip, and the property returns false.
                LocationManager locationManager = null;
                try
                {
                    var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;
                    if (activity != null)
                    {
                        locationManager = (LocationManager)activity.GetSystemService(Application.LocationService);
                    }
                }
                catch (Exception ex)
                {

                    // A failure to get the location service is logged as a Firebase "GPSEnabled"
                    // event with the message, inner exception and stack trace, and the check then
                    // carries on.
                    var parameters = new Bundle();
                    parameters.PutString("Message", ex.Message);
                    parameters.PutString("InnerException", ex.InnerException?.ToString());
                    parameters.PutString("Stacktrace", ex.StackTrace);

                    FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                    firebaseAnalytics.LogEvent("GPSEnabled", parameters);

                }
                bool gpsEnabled = false;
                bool networkEnabled = false;

                // Each provider is checked in its own try, so an exception from one does not stop
                // the other; a failed check counts as disabled.
                try
                {
                    if (locationManager != null)
                    {
                        gpsEnabled = locationManager.IsProviderEnabled(LocationManager.GpsProvider);
                    }


                }
                catch
                {
                }

                try
                {
                    if (locationManager != null)
                    {
                        networkEnabled = locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
                    }

                }
                catch
                {
                }

                // True when either the GPS or the network location provider is on; for example,
                // GPS off and network on gives true.
                return gpsEnabled || networkEnabled;
            }
        }

        public void RequestEnableGps(int requestCode)
        {
            // Builds and connects a Play services client, then asks whether the current settings
            // satisfy a high-accuracy location request built with SetAlwaysShow(true).
            var googleApiClient = new Android.Gms.Common.Apis.GoogleApiClient.Builder(Android.App.Application.Context).AddApi(Android.Gms.Location.LocationServices.API).Build();
            googleApiClient.Connect();

            var locationRequest = Android.Gms.Location.LocationRequest.Create();
            locationRequest.SetPriority(Android.Gms.Location.LocationRequest.PriorityHighAccuracy);

            var locationSettingsRequest = new Android.Gms.Location.LocationSettingsRequest.Builder().AddLocationRequest(locationRequest).SetAlwaysShow(true).Build();
            var result = Android.Gms.Location.LocationServices.SettingsApi.CheckLocationSettings(googleApiClient, locationSettingsRequest);

            // The callback runs once the settings check finishes. Only a ResolutionRequired status
            // starts the system resolution on the top activity, and the user's answer comes back
            // to that activity's OnActivityResult with requestCode. Every other status, including
            // success, does nothing.
            Android.Gms.Common.Apis.IPendingResultExtensions.SetResultCallback<Android.Gms.Location.LocationSettingsResult>(result, settingsResult =>
            {
                if (settingsResult?.Status?.StatusCode == Android.Gms.Common.Apis.CommonStatusCodes.ResolutionRequired)
                {
                    var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                    settingsResult.Status.StartResolutionForResult(activity, requestCode);
                }
            });

            locationRequest.Dispose();
        }

        public void ExitApplication()
        {
            // Ends the whole process with exit code 0.
            System.Environment.Exit(0);
        }

        public void ToggleDeviceId()
        {

        }

        /// <summary>
        /// Falls back to "en" only when ApplicationLanguage is null.
        /// </summary>
        public string Language => ApplicationLanguage??"en";

        /// <summary>
        /// Static, so every DeviceInfo instance shares one language; it is internal, so only code
        /// in this assembly can set it.
        /// </summary>
        internal static String ApplicationLanguage { get; set; }
    }
}
