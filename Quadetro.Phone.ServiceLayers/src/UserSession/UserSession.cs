/*
 * Keeps the signed-in user's session in memory and mirrors it to the settings provider, so that it
 * survives an app restart. The session holds the user name, the OAuth tokens and their expiry, the
 * branch, vehicle, route, entity, trip id and the cancelled-tasks count. The constructor reloads
 * every stored value. SetOAuthCredentials must run before Start, or Start throws. StartTrip and
 * CloseTrip reset the cancel count, persist the session and raise TripIdChanged. Finish
 * unregisters push notifications, clears the in-memory values, closes the trip and deletes the
 * stored keys.
 */
using System;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.PushNotifications;
using Quadetro.Phone.ServiceLayers.Settings;
using MvvmCross;

namespace Quadetro.Phone.ServiceLayers.UserSession
{
    public sealed class UserSession : IUserSession
    {
        private readonly ISettingsProvider _settings;
        private readonly IPushNotificationsService _pushNotificationsService;

        private const string UserSessionSettingsPrefix = "UserSession_";

        /// <summary>
        /// These key strings are the stored identities of the values. Renaming one leaves earlier
        /// saved data unread by the constructor.
        /// </summary>
        private const string UserNameSettingsName = "UserSession_UserName";

        private const string FullNameSettingsName = "UserSession_FullName";

        private const string VehicleSettingsName = "UserSession_Vehicle";

        private const string BranchSettingsName = "UserSession_Branch";

        private const string RouteSettingsName = "UserSession_Route";

        private const string TripIdSettingsName = "UserSession_TripId";

        private const string CancelStartedTasksCountName = "UserSession_CancelStartedTasksCount";

        private const string EntitySettingsName = "UserSession_Entity";

        private const string OAuthBearerAccessTokenSettingsName = "UserSession_OAuthBearerAccessToken";

        private const string OAuthBearerAccessTokenExpirySettingsName = "UserSession_OAuthBearerAccessTokenExpiry";

        private const string OAuthRefreshTokenSettingsName = "UserSession_OAuthRefreshTokenSettingsName";
        private const string TripOpenedDateSettingsName = "UserSession_TripOpenedDate";
        /// <summary>
        /// _settings must be assigned first, because every following load goes through the Settings
        /// property, which only returns this field. The push service is resolved here but is used
        /// only by RegisterForPushNotifications and Finish.
        /// </summary>
        public UserSession()
        {
            _settings = Mvx.IoCProvider.Resolve<ISettingsProvider>();

            UserName = Settings.GetString(UserNameSettingsName);

            TripId = Settings.GetString(TripIdSettingsName);

            FullName = Settings.GetString(FullNameSettingsName);

            Branch = Settings.GetObjectSerialized<Branch>(BranchSettingsName);

            Vehicle = Settings.GetObjectSerialized<Vehicle>(VehicleSettingsName);

            Route = Settings.GetObjectSerialized<Route>(RouteSettingsName);

            Entity = Settings.GetString(EntitySettingsName);

            OAuthBearerAccessToken = Settings.GetString(OAuthBearerAccessTokenSettingsName);

            // DateTime.MinValue serves as the "no expiry" marker. Start rejects it, and
            // ClearOAuthCredentials writes it back.
            OAuthBearerAccessTokenExpiry = Settings.GetDateTime(OAuthBearerAccessTokenExpirySettingsName);

            OAuthRefreshToken = Settings.GetString(OAuthRefreshTokenSettingsName);

            _pushNotificationsService = Mvx.IoCProvider.Resolve<IPushNotificationsService>();

            CancelStartedTasksCount = Settings.GetString(CancelStartedTasksCountName);
        }

        private ISettingsProvider Settings => _settings;

        /// <summary>
        /// Only the two tokens are checked and the expiry is ignored, so a session whose access
        /// token is past OAuthBearerAccessTokenExpiry still reports true.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                return (this.OAuthBearerAccessToken != null && !String.IsNullOrEmpty(OAuthBearerAccessToken) && !String.IsNullOrEmpty(OAuthRefreshToken));
            }
        }

        public String UserName { get; private set; }

        public String FullName { get; private set; }

        public String OAuthBearerAccessToken { get; private set; }

        public DateTime OAuthBearerAccessTokenExpiry { get; private set; }

        public String OAuthRefreshToken { get; private set; }

        public Vehicle Vehicle { get; private set; }

        public Branch Branch { get; private set; }

        public Route Route { get; private set; }

        public string TripId { get; private set; }

        /// <summary>
        /// Kept as text and publicly settable. A value set from outside reaches storage only on the
        /// next SaveSessionDetails call.
        /// </summary>
        public String CancelStartedTasksCount { get; set; }

        public String Entity { get; private set; }

        public bool HasTripId
        {
            get
            {
                return !String.IsNullOrEmpty(this.TripId);
            }
        }

        public event EventHandler TripIdChanged;

        /// <summary>
        /// Branch, Vehicle and Route are filled only by Start (Route also by ChangeRoute), so this
        /// stays false until Start succeeds after the credentials are set.
        /// </summary>
        public bool IsFullySignedIn => IsAuthorized && Vehicle != null && Route != null && Branch != null;

        /// <summary>
        /// The session is saved before TripIdChanged fires, so handlers read the new id from
        /// storage. The opened date is written after the event, so a handler that reads
        /// TripOpenedDate during it still gets the earlier stored value.
        /// </summary>
        public void StartTrip(String tripId)
        {
            this.TripId = tripId;
            CancelStartedTasksCount = "0";
            this.SaveSessionDetails();

            this.OnTripIdChanged();
            // Local time is stored here. UserSessionManager.TripIsOld compares it against today's
            // local calendar day.
            _settings.SaveDateTime(TripOpenedDateSettingsName, DateTime.Now);
        }

        private void OnTripIdChanged()
        {
            TripIdChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Raises TripIdChanged first, then TripClosed. The opened-date key is removed afterwards,
        /// so a later read of TripOpenedDate returns whatever the provider gives for a missing key.
        /// </summary>
        public void CloseTrip()
        {
            this.TripId = null;
            CancelStartedTasksCount = "0";
            this.SaveSessionDetails();

            this.OnTripIdChanged();
            this.TripClosed?.Invoke(this, new EventArgs());
            _settings.Remove(TripOpenedDateSettingsName);
        }

        /// <summary>
        /// All four credential fields must be present, which only SetOAuthCredentials provides.
        /// Otherwise nothing is stored and InvalidOperationException is thrown.
        /// </summary>
        public void Start(string fullName, Branch branch, Vehicle vehicle, Route route, string entity)
        {
            if (string.IsNullOrEmpty(this.OAuthBearerAccessToken) || string.IsNullOrEmpty(this.OAuthRefreshToken) || string.IsNullOrEmpty(this.UserName) || this.OAuthBearerAccessTokenExpiry == DateTime.MinValue)
            {
                throw new InvalidOperationException("Before start is called SetOAuthCredentials must be called to set the OAuth crendentials.");
            }
            else
            {
                this.FullName = fullName;
                this.Branch = branch;
                this.Vehicle = vehicle;
                this.Route = route;
                this.Entity = entity;
                this.SaveSessionDetails();
                // Runs only after the session has been persisted.
                this.RegisterForPushNotifications();
            }
        }

        public void ChangeRoute(Route route)
        {
            this.Route = route;
            this.SaveSessionDetails();
        }

        /// <summary>
        /// Only the three credential keys are removed. UserName stays in memory and in storage.
        /// </summary>
        public void ClearOAuthCredentials()
        {
            this.OAuthBearerAccessToken = null;
            this.OAuthRefreshToken = null;
            this.OAuthBearerAccessTokenExpiry = DateTime.MinValue;
            this.Settings.Remove(OAuthBearerAccessTokenSettingsName);
            this.Settings.Remove(OAuthBearerAccessTokenExpirySettingsName);
            this.Settings.Remove(OAuthRefreshTokenSettingsName);
        }

        /// <summary>
        /// This is the single write path for the session. Every field is written on each call, null
        /// values included, so a new persisted field must be added here and loaded in the
        /// constructor.
        /// </summary>
        private void SaveSessionDetails()
        {
            this.Settings.SaveString(UserNameSettingsName, this.UserName);
            this.Settings.SaveString(FullNameSettingsName, this.FullName);
            this.Settings.SaveObjectSerialized<Vehicle>(VehicleSettingsName, this.Vehicle);
            this.Settings.SaveObjectSerialized<Branch>(BranchSettingsName, this.Branch);
            this.Settings.SaveObjectSerialized<Route>(RouteSettingsName, this.Route);
            this.Settings.SaveString(TripIdSettingsName, this.TripId);
            this.Settings.SaveString(CancelStartedTasksCountName, this.CancelStartedTasksCount);
            this.Settings.SaveString(EntitySettingsName, this.Entity);
            this.Settings.SaveString(OAuthBearerAccessTokenSettingsName, this.OAuthBearerAccessToken);
            this.Settings.SaveDateTime(OAuthBearerAccessTokenExpirySettingsName, this.OAuthBearerAccessTokenExpiry);
            this.Settings.SaveString(OAuthRefreshTokenSettingsName, this.OAuthRefreshToken);
        }

        /// <summary>
        /// Push notifications are unregistered before any state is cleared.
        /// </summary>
        public void Finish()
        {
            _pushNotificationsService.Unregister();

            this.UserName = null;
            this.Vehicle = null;
            this.Route = null;
            this.Entity = null;
            this.ClearOAuthCredentials();
            // CloseTrip saves the session again and raises both trip events. The keys removed
            // below are deleted after that save.
            this.CloseTrip();

            this.Settings.Remove(UserNameSettingsName);
            this.Settings.Remove(FullNameSettingsName);
            this.Settings.Remove(TripIdSettingsName);
            this.Settings.Remove(CancelStartedTasksCountName);
            this.Settings.Remove(RouteSettingsName);
            this.Settings.Remove(VehicleSettingsName);
            this.Settings.Remove(EntitySettingsName);
        }

        /// <summary>
        /// Persists the whole session through SaveSessionDetails, not just the credentials, so any
        /// other in-memory value is written too.
        /// </summary>
        public void SetOAuthCredentials(String userName, String oAuthToken, DateTime oAuthTokenExpiry, String refreshToken)
        {
            this.UserName = userName;
            this.OAuthBearerAccessToken = oAuthToken;
            this.OAuthBearerAccessTokenExpiry = oAuthTokenExpiry;
            this.OAuthRefreshToken = refreshToken;
            this.SaveSessionDetails();
        }

        public void RegisterForPushNotifications()
        {
            _pushNotificationsService.Register();
        }

        /// <summary>
        /// Read from settings on every access rather than cached.
        /// </summary>
        public DateTime TripOpenedDate => _settings.GetDateTime(TripOpenedDateSettingsName);

        public event EventHandler TripClosed;
    }
}
