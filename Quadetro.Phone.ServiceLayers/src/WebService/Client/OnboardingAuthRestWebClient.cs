/*
 * Variant of the authorized client for onboarding calls: the session's access token goes in an
 * AMX-OnboardingToken header with no Bearer prefix. GetResponse runs ensureValidToken and sends.
 * On any exception, unauthorized or otherwise, it sends exactly once more without refreshing the
 * token in between, and an exception from that second attempt reaches the caller. The retry
 * rebuilds the request through the virtual CreateRequest, so it re-reads the session token. The
 * two-parameter variant serializes its body to JSON and posts it.
 */
using Quadetro.Phone.Model;
using System;
using Quadetro.Phone.ServiceLayers.Validator;
using System.Net.Http;
using System.Threading.Tasks;
using Quadetro.Phone.ServiceLayers.UserSession;

namespace Quadetro.Phone.ServiceLayers.WebService.Client
{
    internal class OnboardingAuthRestWebClient<TResponse> : RestWebClient<TResponse>
    {
        private readonly IUserSession _userSession;
        private readonly Action _ensureValidToken;
        private readonly Func<Task> _refreshToken;

        public OnboardingAuthRestWebClient(Uri uri, IUserSession userSession, IServerDateValidation serverDateValidation, Action ensureValidToken, Func<Task> refreshToken) : base(uri, serverDateValidation)
        {
            _userSession = userSession;
            _ensureValidToken = ensureValidToken;
            _refreshToken = refreshToken;
        }

        protected override HttpRequestMessage CreateRequest()
        {
            HttpRequestMessage requestMessage = base.CreateRequest();
            requestMessage.Headers.Add("AMX-OnboardingToken", _userSession.OAuthBearerAccessToken);

            return requestMessage;
        }

        public override async Task<TResponse> GetResponse()
        {
            _ensureValidToken();

            try
            {
                return await base.GetResponse();
            }
            catch (UnauthorizedWebServiceException)
            {
                // A 401 from RestWebClient arrives as UnauthorizedWebServiceException and is
                // retried with the same session token.
                return await base.GetResponse();
            }
            catch
            {
                // Covers every other failure, such as the WebServiceException thrown for a 404 or
                // an error from SendAsync, and retries once the same way.
                return await base.GetResponse();
            }
        }
    }

    internal sealed class OnboardingAuthRestWebClient<TResponse, TPost> : OnboardingAuthRestWebClient<TResponse>
    {
        private readonly TPost _jsonPost;
        private readonly IUserSession _userSession;

        public OnboardingAuthRestWebClient(Uri uri, TPost jsonPost, IUserSession userSession, Action ensureValidToken, Func<Task> refreshToken, IServerDateValidation serverDateValidation) : base(uri, userSession, serverDateValidation, ensureValidToken, refreshToken)
        {
            _jsonPost = jsonPost;
            _userSession = userSession;
        }

        /// <summary>
        /// Builds the whole POST itself instead of extending the base request, so the onboarding
        /// header is added here as well.
        /// </summary>
        protected override HttpRequestMessage CreateRequest()
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, Uri);

            var content = Newtonsoft.Json.JsonConvert.SerializeObject(_jsonPost);

            httpRequestMessage.Content = new StringContent(content, System.Text.Encoding.UTF8, JsonContentType);
            httpRequestMessage.Headers.Add("Accept", JsonContentType);
            httpRequestMessage.Headers.Add("AMX-OnboardingToken", _userSession.OAuthBearerAccessToken);

            //disable cache
            httpRequestMessage.Headers.IfModifiedSince = new DateTimeOffset(DateTime.Now);

            return httpRequestMessage;
        }
    }
}
