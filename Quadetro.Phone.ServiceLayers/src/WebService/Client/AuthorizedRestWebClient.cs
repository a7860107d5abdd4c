/*
 * Sends authorized requests through RestWebClient by adding a Bearer token header, taken from the
 * user session, and retries once after an unauthorized response. GetResponse first runs the
 * injected ensureValidToken action and then sends. On UnauthorizedWebServiceException it awaits
 * refreshToken, ignores any exception from it, and sends again, so a failure of that second
 * attempt reaches the caller. RestWebClient.GetResponse calls the virtual CreateRequest for every
 * send, so the retry reads the session token afresh. The two-parameter variant sends a JSON POST
 * body instead of a GET or form request.
 */
using Quadetro.Phone.Model;
using System;
using Quadetro.Phone.ServiceLayers.Validator;
using System.Net.Http;
using System.Threading.Tasks;
using Quadetro.Phone.ServiceLayers.UserSession;

namespace Quadetro.Phone.ServiceLayers.WebService.Client
{
    internal class AuthorizedRestWebClient<TResponse> : RestWebClient<TResponse>
    {
        private readonly IUserSession _userSession;
        private readonly Action _ensureValidToken;
        private readonly Func<Task> _refreshToken;

        public AuthorizedRestWebClient(Uri uri, IUserSession userSession, IServerDateValidation serverDateValidation, Action ensureValidToken, Func<Task> refreshToken) : base(uri, serverDateValidation)
        {
            _userSession = userSession;
            _ensureValidToken = ensureValidToken;
            _refreshToken = refreshToken;
        }

        protected override HttpRequestMessage CreateRequest()
        {
            HttpRequestMessage requestMessage = base.CreateRequest();
            requestMessage.Headers.Add("Authorization", "Bearer " + _userSession.OAuthBearerAccessToken);

            return requestMessage;
        }

        public override async Task<TResponse> GetResponse()
        {
            // Runs only before the first send; the retry path after a refresh does not call it
            // again.
            _ensureValidToken();

            try
            {
                return await base.GetResponse();
            }
            catch (UnauthorizedWebServiceException)
            {
                try
                {
                    await _refreshToken();
                }
                catch
                {
                }
             
                // This second attempt sits outside any try, so its exceptions propagate unchanged,
                // including another UnauthorizedWebServiceException.
                return await base.GetResponse();
            }
        }
    }

    internal sealed class AuthorizedRestWebClient<TResponse, TPost> : AuthorizedRestWebClient<TResponse>
    {
        private readonly TPost _jsonPost;
        /// <summary>
        /// Kept here because the base class field is private. CreateRequest below builds the whole
        /// message without calling the base, so it must add the Authorization header itself.
        /// </summary>
        private readonly IUserSession _userSession;

        public AuthorizedRestWebClient(Uri uri, TPost jsonPost, IUserSession userSession, Action ensureValidToken, Func<Task> refreshToken, IServerDateValidation serverDateValidation) : base(uri, userSession, serverDateValidation, ensureValidToken, refreshToken)
        {
            _jsonPost = jsonPost;
            _userSession = userSession;
        }

        protected override HttpRequestMessage CreateRequest()
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, Uri);

            var content = Newtonsoft.Json.JsonConvert.SerializeObject(_jsonPost);

            httpRequestMessage.Content = new StringContent(content, System.Text.Encoding.UTF8, JsonContentType);
            httpRequestMessage.Headers.Add("Accept", JsonContentType);
            httpRequestMessage.Headers.Add("Authorization", "Bearer " + _userSession.OAuthBearerAccessToken);

            //disable cache
            httpRequestMessage.Headers.IfModifiedSince = new DateTimeOffset(DateTime.Now);

            return httpRequestMessage;
        }
    }
}
