/*
 * The signed-in courier's session. Start records name, branch, vehicle, route and entity. OAuth
 * credentials are set and cleared separately, a trip id is opened and closed with TripIdChanged
 * and TripClosed events, and Finish ends the session. IUserSessionManager reports whether the trip
 * is old and can clear it or exit.
 */
using System;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.ServiceLayers.UserSession
{
    public interface IUserSession
    {
        bool IsAuthorized { get; }
        string UserName { get; }
        string FullName { get; }

        Vehicle Vehicle { get; }
        Route Route { get; }

        string OAuthBearerAccessToken { get; }
        DateTime OAuthBearerAccessTokenExpiry { get; }
        string OAuthRefreshToken { get; }

        void Start(string fullName, Branch branch, Vehicle vehicle, Route route, string entity);
        void ChangeRoute(Route route);
        /// <summary>
        /// The token, its expiry and the refresh token are set together here, and
        /// ClearOAuthCredentials removes them.
        /// </summary>
        void SetOAuthCredentials(string userName, string oAuthToken, DateTime oAuthTokenExpiry, string refreshToken);

        void ClearOAuthCredentials();

        void Finish();

        

        string TripId { get; }
        /// <summary>
        /// This count is a settable string, not a number.
        /// </summary>
        string CancelStartedTasksCount { get; set; }

        bool HasTripId { get; }

        event EventHandler TripIdChanged;

        void StartTrip(string tripId);

        void CloseTrip();

        string Entity { get; }

        Branch Branch { get; }

        bool IsFullySignedIn { get; }

        DateTime TripOpenedDate { get; }

        event EventHandler TripClosed;
        void RegisterForPushNotifications();
    }

    public interface IUserSessionManager
    {
        bool TripIsOld { get; }

        void ClearTripIfOld();

        bool ExitIfTripIsOld();
    }
}
