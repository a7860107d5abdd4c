// Stand-in for the PubNub messaging client (not served here): no network, keeps its keys and no device registrations.
using System;

namespace PubNubMessaging.Core
{
    public enum PushTypeService
    {
        GCM
    }

    public class PubnubClientError
    {
    }

    public class Pubnub
    {
        public Pubnub(string publishKey, string subscribeKey)
        {
            PublishKey = publishKey;
            SubscribeKey = subscribeKey;
        }

        public string PublishKey { get; }
        public string SubscribeKey { get; }

        /// <summary>No device is ever registered here, so there is nothing to remove and no callback runs.</summary>
        public void UnregisterDeviceForPush(PushTypeService pushType, string pushToken, Action<string> userCallback, Action<PubnubClientError> errorCallback)
        {
        }
    }
}
