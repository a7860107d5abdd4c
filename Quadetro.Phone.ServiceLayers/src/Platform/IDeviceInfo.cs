/*
 * Read-only device facts: model, versions, OS, Wi-Fi state, identifiers, GPS state and language.
 * There are also a few actions: asking for GPS with an int request code, exiting the application
 * and toggling the device id.
 */
namespace Quadetro.Phone.ServiceLayers.Platform
{
    public interface IDeviceInfo
    {
        string Model { get; }
        string HardwareVersion { get; }
        string FirmwareVersion { get; }
        string OsName { get; }
        string OsVersion { get; }
        string ApplicationVersion { get; }

        bool IsOnWIfi { get; }

        DeviceType DeviceType { get; }

        string UniqueId { get; }
       
        string SerialNumber { get; }

        bool IsGpsEnabled { get; }

        void RequestEnableGps(int requestCode);

        void ExitApplication();

        void ToggleDeviceId();

        string Language { get; }
    }

   
    public enum DeviceType
    {
        iOS,
        WindowsPhone,
        Android,
        SimulatorIos,
        Phone,
        // Other versions' names for a phone-sized device: the same value as Phone.
        Handheld = Phone,
        Mobile = Phone,
        /// <summary>
        /// Tablet continues from Phone's 4, so it is 5. Handheld and Mobile also equal 4, and
        /// ToString on that value may give any of the three names, so avoid relying on the name.
        /// </summary>
        Tablet,
        Desktop,
        Results,
        Bavigator,
        Moovit
    }

    /// <summary>
    /// Request codes passed to IDeviceInfo.RequestEnableGps.
    /// </summary>
    public static class RequestType
    {
        public const int EnableGpsSync = 1;
        public const int EnableGpsOpen = 2;
    }


}
