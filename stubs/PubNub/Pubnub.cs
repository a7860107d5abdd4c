// Stand-in for the PubNub messaging client (not served here): no network, keeps its keys and the device tokens registered for push.
using System;
using System.Collections.Generic;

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

        // The device tokens registered for push, by channel.
        private readonly Dictionary<string, HashSet<string>> _pushRegistrations = new Dictionary<string, HashSet<string>>();

        /// <summary>Keeps the token for the channel; no callback runs.</summary>
        public void RegisterDeviceForPush(string channel, PushTypeService pushType, string pushToken, Action<string> userCallback, Action<PubnubClientError> errorCallback)
        {
            lock (_pushRegistrations)
            {
                if (!_pushRegistrations.TryGetValue(channel, out var tokens))
                    _pushRegistrations[channel] = tokens = new HashSet<string>();
                tokens.Add(pushToken);
            }
        }

        /// <summary>Removes the token from every channel; no callback runs.</summary>
        public void UnregisterDeviceForPush(PushTypeService pushType, string pushToken, Action<string> userCallback, Action<PubnubClientError> errorCallback)
        {
            lock (_pushRegistrations)
            {
                foreach (var tokens in _pushRegistrations.Values)
                    tokens.Remove(pushToken);
            }
        }
    }
}
