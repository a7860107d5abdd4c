/*
 * Wraps a Pubnub client and forwards received push notifications to a single registered callback.
 * The device registration in Register and Unregister is handed to the IDevicePushNotifications
 * resolved from the Mvx IoC. Both methods do nothing when the current session has no user name.
 * Register rebuilds the Pubnub client from the web service settings each time it runs.
 */
using System;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.Model;
using MvvmCross;
using PubNubMessaging.Core;

namespace Quadetro.Phone.ServiceLayers.PushNotifications
{
  public class PushNotificationsService : IPushNotificationsService
  {
    private readonly ISettingsProvider _settingsProvider;

    private event Action<string, string, string> NotificationReceived;

    public Pubnub PubnubInstance { get; private set; }

    public PushNotificationsService(ISettingsProvider settingsProvider)
    {
      _settingsProvider = settingsProvider;

      var splittedSettings = _settingsProvider.GetWebServiceConfig();
      PubnubInstance = new Pubnub(string.Empty, splittedSettings.PubnubSubscriberKey);

    }

    public void Register()
    {
      var splittedSettings = _settingsProvider.GetWebServiceConfig();
      // The client is replaced on every Register call, even when the method then returns early
      // because no user is signed in.
      PubnubInstance = new Pubnub(string.Empty, splittedSettings.PubnubSubscriberKey);

      // A session whose UserName is null, empty or whitespace skips device registration.
      if (string.IsNullOrWhiteSpace(Mvx.IoCProvider.Resolve<IUserSession>().UserName))
        return;

      Mvx.IoCProvider.Resolve<IDevicePushNotifications>().Register();
    }

    public void Unregister()
    {
      if (string.IsNullOrWhiteSpace(Mvx.IoCProvider.Resolve<IUserSession>().UserName))
        return;

      Mvx.IoCProvider.Resolve<IDevicePushNotifications>().Unregister();
    }

    public void OnNotifcationReceived(string title, string message, string payload)
    {
      NotificationReceived?.Invoke(title, message, payload);
    }

    /// <summary>
    /// Any previous callbacks are removed first, so at most one callback receives notifications at
    /// a time.
    /// </summary>
    public void RegisterForNotifications(Action<string, string, string> callback)
    {
      ClearNotificationReceivedListeners();
      NotificationReceived += callback;
    }

    private void ClearNotificationReceivedListeners()
    {
      if (NotificationReceived == null)
        return;

      try
      {
        // GetInvocationList returns a copy, so unsubscribing inside the loop does not change the
        // list being iterated.
        foreach (var handler in NotificationReceived?.GetInvocationList())
          NotificationReceived -= (Action<string, string, string>)handler;
      }
      catch(Exception){}
    }

    void DisplaySubscribeReturnMessage(string obj)
    {
    }

    void DisplaySubscribeConnectStatusMessage(string obj)
    {
    }

    void DisplayErrorMessage(PubnubClientError obj)
    {
    }
  }
}
