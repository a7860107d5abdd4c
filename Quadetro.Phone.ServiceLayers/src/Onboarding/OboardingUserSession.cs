/*
 * Implements IUserSession for onboarding, where the only working member is OAuthBearerAccessToken,
 * copied from the onboarding access token in the constructor. Every other property and method
 * throws NotSupportedException or NotImplementedException. Callers must therefore treat this
 * session as a carrier for the bearer token only. No code here raises the TripIdChanged or
 * TripClosed events.
 */
using System;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Onboarding;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.UserSession;
using Vehicle = Quadetro.Phone.Model.Settings.Vehicle;

namespace Quadetro.Phone.ServiceLayers.Onboarding
{
  public class OboardingUserSession : IUserSession
  {
    public OboardingUserSession(OnboardingAccessToken accessToken)
    {
      // The token is read once at construction. Later changes to accessToken are not seen, because
      // the property is get-only.
      OAuthBearerAccessToken = accessToken.Token;
    }

    public string OAuthBearerAccessToken { get; }

    public bool IsAuthorized
    {
      // Reading this throws rather than returning false, so code that checks authorization before
      // using a session must not receive this type.
      get { throw new NotSupportedException(); }
    }

    public string UserName
    {
      get { throw new NotSupportedException(); }
    }

    public string FullName
    {
      get { throw new NotSupportedException(); }
    }

    public Vehicle Vehicle
    {
      get { throw new NotSupportedException(); }
    }

    public Route Route
    {
      get { throw new NotSupportedException(); }
    }

    public DateTime OAuthBearerAccessTokenExpiry
    {
      get { throw new NotSupportedException(); }
    }

    public string OAuthRefreshToken
    {
      get { throw new NotSupportedException(); }
    }

    public void Start(string fullName, Branch branch, Vehicle vehicle, Route route, string entity)
    {
      throw new NotSupportedException();
    }

    public void ChangeRoute(Route route)
    {
      throw new NotSupportedException();
    }

    public void SetOAuthCredentials(string userName, string oAuthToken, DateTime oAuthTokenExpiry, string refreshToken)
    {
      throw new NotSupportedException();
    }

    public void ClearOAuthCredentials()
    {
      throw new NotSupportedException();
    }

    public void Finish()
    {
      throw new NotSupportedException();
    }

    public string TripId
    {
      get { throw new NotSupportedException(); }
    }

    public bool HasTripId
    {
      get { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Nothing in this class raises this event, so subscribers get no calls.
    /// </summary>
    public event EventHandler TripIdChanged;

    public void StartTrip(string tripId)
    {
      throw new NotSupportedException();
    }

    public event EventHandler TripClosed;

    public void CloseTrip()
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Unlike the other members, this throws NotImplementedException instead of
    /// NotSupportedException.
    /// </summary>
    public void RegisterForPushNotifications()
    {
      throw new NotImplementedException();
    }

    public string Entity
    {
      get { throw new NotSupportedException(); }
    }

    public Branch Branch
    {
      get { throw new NotSupportedException(); }
    }

    public bool IsFullySignedIn
    {
      get { throw new NotSupportedException(); }
    }

    public DateTime TripOpenedDate
    {
      get { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Both the getter and the setter throw, so this property can be neither read nor written.
    /// </summary>
    public string CancelStartedTasksCount
    {
      get
      {
        throw new NotImplementedException();
      }

      set
      {
        throw new NotImplementedException();
      }
    }
  }
}
