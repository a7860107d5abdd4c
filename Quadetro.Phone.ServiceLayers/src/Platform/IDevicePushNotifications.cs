/*
 * Push notification registration and unregistration at device level, with no arguments or results.
 */
namespace Quadetro.Phone.ServiceLayers.Platform
{
    public interface IDevicePushNotifications
    {
        void Register();
        void Unregister();
    }
}
