/*
 * A push messaging service that exposes a PubNub client, registers and unregisters, and accepts
 * notifications as title, message and payload strings. Those are the same three strings the
 * callback given to RegisterForNotifications takes.
 */
using System;
using Quadetro.Phone.Model.Profile;
using PubNubMessaging.Core;

namespace Quadetro.Phone.ServiceLayers.PushNotifications
{
    public interface IPushNotificationsService
    {
        Pubnub PubnubInstance { get; }

        void Register();
        void Unregister();
        void OnNotifcationReceived(string title, string message, string payload);

        void RegisterForNotifications(Action<string, string, string> callback);
    }
}
