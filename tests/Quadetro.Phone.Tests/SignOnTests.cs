/*
 * End-to-end sign-on tests through AppHarness: sign-on with the default vehicle, a rejected
 * password, one token refresh before the retry, and a missing resource reported as not found. The
 * last two call IAsyncWebService and IUserSession from the Mvx container directly, on the session
 * that SignedOnAsync set up.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using MvvmCross;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Xunit;

namespace Quadetro.Phone.Tests
{
    [Collection("Mvx")]
    public class SignOnTests
    {
        [Fact]
        public async Task Courier_signs_on_with_default_vehicle_and_reaches_main_panorama()
        {
            await using var app = await AppHarness.StartAsync();
            // The password is passed as the SignOn argument rather than set as a property.
            await app.Run("set UserName courier1", "call SignOn pass1");
            var signOn = app.Vm<SignOnViewModel>();
            Assert.True(signOn.RouteVehicleVisible);
            Assert.Equal("Van D-4521", signOn.SelectedVehicle.Name);

            // Branch and route are picked by list index before FinishRouteVehicleSelection.
            await app.Run("set SelectedBranch 0", "set SelectedRoute 0", "call FinishRouteVehicleSelection");

            Assert.Equal("SAM CARTER", app.Vm<MainPanoramaViewModel>().FullName);
            // The session keeps the vehicle that was preselected on the sign-on screen.
            Assert.Equal(21, Mvx.IoCProvider.Resolve<IUserSession>().Vehicle.Id);
        }

        [Fact]
        public async Task Wrong_password_shows_the_servers_message_and_stays_on_sign_on()
        {
            await using var app = await AppHarness.StartAsync();
            await app.Run("set UserName courier1", "call SignOn wrong");

            var signOn = app.Vm<SignOnViewModel>();
            Assert.Equal("The user name or password is incorrect.", signOn.ErrorMessage);
            Assert.True(signOn.UserNamePasswordVisible);
        }

        [Fact]
        public async Task Rejected_token_is_refreshed_once_and_the_call_retried()
        {
            await using var app = await AppHarness.SignedOnAsync();
            var session = Mvx.IoCProvider.Resolve<IUserSession>();
            var web = Mvx.IoCProvider.Resolve<IAsyncWebService>();
            var refresh = session.OAuthRefreshToken;

            // With a rejected access token and a valid refresh token, the call is retried after a
            // refresh, and both tokens are replaced.
            session.SetOAuthCredentials(session.UserName, "stale", DateTime.UtcNow.AddHours(1), refresh);
            await web.GetSettingsAsync();
            Assert.NotEqual("stale", session.OAuthBearerAccessToken);
            Assert.NotEqual(refresh, session.OAuthRefreshToken);

            session.SetOAuthCredentials(session.UserName, "stale", DateTime.UtcNow.AddHours(1), "unknown");
            // When the refresh also fails, the call throws UnauthorizedWebServiceException and is
            // not retried again.
            await Assert.ThrowsAsync<UnauthorizedWebServiceException>(() => web.GetSettingsAsync());
        }

        [Fact]
        public async Task Unknown_resource_is_a_not_found_error()
        {
            await using var app = await AppHarness.SignedOnAsync();

            // No customer has this number, so the HTTP status reaches the caller on
            // WebServiceException.
            var error = await Assert.ThrowsAsync<WebServiceException>(() => Mvx.IoCProvider.Resolve<IAsyncWebService>().GetCustomerAsync("999999"));
            Assert.Equal(HttpStatusCode.NotFound, error.StatusCode);
        }
    }
}
