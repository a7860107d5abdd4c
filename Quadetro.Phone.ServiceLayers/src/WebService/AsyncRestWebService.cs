/*
 * Wraps each backend REST endpoint of the courier app in an async method. Each method takes a path
 * template from the web service settings, fills in its placeholders, resolves it against the base
 * URI and sends the request through a generic REST client. Most calls use an authorized client
 * that receives EnsureValidToken and RefreshTokenAsync as callbacks, so the client can check the
 * OAuth tokens stored in the user session and renew them. Sign-in, onboarding sign-up and lookup
 * calls use plain clients without a token. The user session and the settings provider are the
 * shared state: the session supplies the tokens and the user, trip and entity values for paths.
 * AuthenticateAsync only returns its token, so authorized calls need tokens already placed in the
 * session, or EnsureValidToken throws.
 */
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Onboarding;
using Quadetro.Phone.Model.Payment;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.Model.Smart;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Onboarding;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.Validator;
using Quadetro.Phone.ServiceLayers.WebService.Client;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.WebService
{
    /// <summary>
    /// Holds no cached tokens or responses of its own, so each call reads the current session and
    /// settings; the only mutable member is ServerDateValidation, which callers may swap.
    /// </summary>
    public sealed class AsyncRestWebService : IAsyncWebService
    {
        private readonly ISettingsProvider _settingsProvider;
        private readonly IUserSession _userSession;
        private readonly IDeviceInfo _deviceInfo;
        private readonly TaskPhotoPost _taskPhotoPost;
        /// <summary>
        /// Obtained once per instance from the logging facade, keyed by this type.
        /// </summary>
        private readonly ILogger _logger = Logging.Logging.Get(typeof(AsyncRestWebService));

        public AsyncRestWebService(ISettingsProvider settingsProvider, IUserSession userSession, IServerDateValidation serverDateValidation, ITaskPhotoResizer taskPhotoResizer, IDeviceInfo deviceInfo)
        {
            _settingsProvider = settingsProvider;
            _userSession = userSession;
            _deviceInfo = deviceInfo;
            // One TaskPhotoPost serves both task photo uploads and the resizing of onboarding
            // photos, and it shares the same user session as the rest of the class.
            _taskPhotoPost = new TaskPhotoPost(userSession, taskPhotoResizer);
            // Handed to nearly every client; AuthenticateAsync and GetSettingsAsync pass null in
            // its place instead.
            ServerDateValidation = serverDateValidation;
        }

        public IServerDateValidation ServerDateValidation { get; set; }

        /// <summary>
        /// Re-read from the provider on each access, so a config change applies from the next call;
        /// a method that touches it several times calls GetWebServiceConfig several times.
        /// </summary>
        private WebServiceSettings WebServiceSettings => _settingsProvider.GetWebServiceConfig();

        /// <summary>
        /// Resolution follows System.Uri relative rules: a base ending in a slash keeps its last
        /// segment, a base without it loses that segment, and a path starting with a slash replaces
        /// the whole base path. Callers that fill their own placeholders do so before calling here,
        /// since auto-formatting only knows the session ones.
        /// </summary>
        private Uri GetFullUri(string path, bool autoFormat = true)
        {
            if (autoFormat == true)
            {
                path = AutoFormatPath(path);
            }
            return new Uri(new Uri(WebServiceSettings.BaseUri), path);
        }

        /// <summary>
        /// Each placeholder is replaced only when the session has a value; otherwise the literal
        /// text such as {userid} stays in the path. Replace is case-sensitive, so {tripId} is not
        /// touched here, and values are escaped, so a user name "a b/c" becomes "a%20b%2Fc".
        /// </summary>
        private string AutoFormatPath(string path)
        {
            if (_userSession.HasTripId)
            {
                // The null-conditional is inside the HasTripId guard, so it only matters if
                // HasTripId is true while TripId is null.
                path = path.Replace("{tripid}", System.Uri.EscapeDataString(_userSession.TripId?.ToString()));
            }
            if (_userSession.UserName != null)
            {
                path = path.Replace("{userid}", System.Uri.EscapeDataString(_userSession.UserName));
            }
            if (_userSession.Entity != null)
            {
                path = path.Replace("{entity}", System.Uri.EscapeDataString(_userSession.Entity));
            }
            return path;
        }

        /// <summary>
        /// Uses the OAuth password grant with the configured client id and secret plus device id
        /// and app version. No server date validation is passed, and unlike RefreshTokenAsync the
        /// token type is not checked and nothing is written to the session; the caller gets the raw
        /// token.
        /// </summary>
        public async Task<AccessToken> AuthenticateAsync(string userName, string password)
        {
            var uri = GetFullUri(WebServiceSettings.OAuth);

            var request = new AuthenticateRequest
            {
                UserName = userName,
                Password = password,
                GrantType = "password",
                ClientId = WebServiceSettings.ClientId,
                ClientSecret = WebServiceSettings.ClientSecret,
                DeviceId = _deviceInfo.UniqueId,
                AppVersion = _deviceInfo.ApplicationVersion,
            };

            await _logger.LogAsync("Trying to authenticate user {0}", LogLevel.Message, userName);

            var client = new RestWebClient<AccessToken>(uri, request, null);
            var accessToken = await client.GetResponse();
            return accessToken;
        }

        /// <summary>
        /// Passed to every authorized client as its renewal callback. It sends the stored refresh
        /// token, not a password, so it only works after the session already holds OAuth
        /// credentials.
        /// </summary>
        private async Task RefreshTokenAsync()
        {
            var uri = GetFullUri(WebServiceSettings.OAuth);

            var request = new AuthenticateRequest
            {
                RefreshToken = _userSession.OAuthRefreshToken,
                GrantType = "refresh_token",
                ClientId = WebServiceSettings.ClientId,
                ClientSecret = WebServiceSettings.ClientSecret,
                DeviceId = _deviceInfo.UniqueId,
            };

            await _logger.LogAsync("Refreshing user token", LogLevel.Message);
            var client = new RestWebClient<AccessToken>(uri, request, ServerDateValidation);
            var accessToken = await client.GetResponse();

            // The comparison ignores case, so "bearer" and "BEARER" both pass; any other type
            // throws before the session is touched, leaving the old credentials in place.
            if (!string.Equals(accessToken.TokenType, "Bearer", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("OAuth token is not Bearer type");
            }

            // Keeps the session's current user name and replaces the access token, expiry and
            // refresh token together.
            _userSession.SetOAuthCredentials(_userSession.UserName, accessToken.Token, accessToken.Expires, accessToken.RefreshToken);
        }

        /// <summary>
        /// Checks only that both tokens are non-empty, not whether they have expired; it runs as
        /// the authorized clients' pre-request callback, and any exception it throws aborts the
        /// request.
        /// </summary>
        private void EnsureValidToken()
        {
            if (_userSession == null)
            {
                throw new NullReferenceException("User session must have a value.");
            }

            if (string.IsNullOrEmpty(_userSession.OAuthBearerAccessToken))
            {
                throw new Exception("OAuth token is not set or is invalid.");
            }

            if (string.IsNullOrEmpty(_userSession.OAuthRefreshToken))
            {
                throw new Exception("OAuth refresh token is not set or is invalid.");
            }
        }

        /// <summary>
        /// Any failure except UnauthorizedWebServiceException is rewrapped as a WebServiceException
        /// with error code 0 and BadRequest, keeping only the message. Callers can therefore single
        /// out authorization failures by type, while every other cause looks the same.
        /// </summary>
        public async Task<IEnumerable<CourierTask>> PullTasksAsync()
        {
            try
            {
                var client = new AuthorizedRestWebClient<List<CourierTask>>(GetFullUri(WebServiceSettings.PullTasks), _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
                var courierTasks = await client.GetResponse();
                return courierTasks;
            }
            catch (Exception ex)
            {
                if (ex is UnauthorizedWebServiceException)
                {
                    throw ex;
                }
                throw new WebServiceException(null, ex.Message, 0, HttpStatusCode.BadRequest);
            }
        }

        /// <summary>
        /// The server answers with the GUIDs it stored. Every pushed task's Guid must appear in
        /// that answer: pushing A and B and receiving only A throws, while extra GUIDs in the
        /// answer are ignored, and an empty input never throws.
        /// </summary>
        public async Task PushTasksAsync(IEnumerable<PushCourierTask> tasks)
        {
            var uri = GetFullUri(WebServiceSettings.PushTasks);

            // Materialized once so the same tasks are both sent and checked against the response.
            var tasksArray = tasks.ToArray();

            var client = new AuthorizedRestWebClient<Guid[], PushCourierTask[]>(uri, tasksArray, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var syncedTasks = await client.GetResponse();
            if (tasksArray.Select(t => t.Guid).Any(pushedTaskId => syncedTasks.All(t => t != pushedTaskId)))
            {
                throw new Exception("Web service did not receive item.");
            }
        }

        /// <summary>
        /// A null result means success, and in that case the server reference has been written onto
        /// the passed runsheet. A non-null result lists the rejected items the server reported
        /// instead of throwing.
        /// </summary>
        public async Task<RunsheetItemWithError[]> PushRunsheetAsync(Quadetro.Phone.Model.Runsheet runsheet)
        {
            var uri = GetFullUri(WebServiceSettings.PushRunsheet);

            var client = new AuthorizedRestWebClient<SuccessfulRunsheet, Quadetro.Phone.Model.Runsheet>(uri, runsheet, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            try
            {
                var response = await client.GetResponse();
                runsheet.Reference = response.Reference;
                return null; //null meaning success;
            }
            catch (Exception xe)
            {
                // The error body is parsed as a list of failing items; only a non-empty list is
                // returned, and an empty or unparseable body rethrows the original exception with
                // its stack trace.
                var errorResult = client.TryGetErrorResponse<RunsheetItemWithError[]>();
                if (errorResult != null && errorResult.Length > 0)
                {
                    return errorResult;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// When any task is a collection, the whole array first goes through
        /// PushCollectionPhotosAsync and is awaited, so a failure there throws before the general
        /// upload starts. After that, the same array is passed to Generate for the images endpoint.
        /// </summary>
        public async Task PushPhotosAsync(KeyValuePair<CourierTask, string[]>[] photos)
        {
            if (photos.Any(x => x.Key.Type == CourierTaskType.COLLECTION))//Collection Tasks
            {
                await this.PushCollectionPhotosAsync(photos);
            }
            List<TaskPhotoUpload> photosToUpload = await _taskPhotoPost.Generate(photos);
            var uri = GetFullUri(WebServiceSettings.Images);

            // A request is only made when Generate produced at least one upload, so an input with
            // no photos sends nothing.
            if (photosToUpload.Count > 0 && photosToUpload != null)
            {
                var client = new AuthorizedRestWebClient<string, TaskPhotoUpload[]>(uri, photosToUpload.ToArray(), _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
                var syncedPhotos = await client.GetResponse();
            }
            else
            {
                System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
                _cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Same flow as PushPhotosAsync, but GenerateCollection builds the payload and it goes to
        /// the collection images endpoint; the response text is discarded.
        /// </summary>
        public async Task PushCollectionPhotosAsync(KeyValuePair<CourierTask, string[]>[] photos)
        {
            List<TaskCollectionPhotoUpload> photosToUpload = await _taskPhotoPost.GenerateCollection(photos);
            var uri = GetFullUri(WebServiceSettings.CollectionImages);

            if (photosToUpload.Count > 0 && photosToUpload != null)
            {
                var client = new AuthorizedRestWebClient<string, TaskCollectionPhotoUpload[]>(uri, photosToUpload.ToArray(), _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
                var syncedPhotos = await client.GetResponse();
            }
            else
            {
                System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
                _cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Posts the GUIDs of the tasks that were just pulled. The response is discarded, so the
        /// method only signals acceptance by completing without an exception.
        /// </summary>
        public async Task HandshakeAsync(IEnumerable<Guid> pulledTasks)
        {
            var uri = GetFullUri(WebServiceSettings.Handshake);
            var client = new AuthorizedRestWebClient<string, IEnumerable<Guid>>(uri, pulledTasks, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var response = await client.GetResponse();
        }

        /// <summary>
        /// Copies every parameter into one MobileRequest and posts it; the response body is not
        /// used.
        /// </summary>
        public async Task PostMobileAsync(string uniqueId, string type, string family, string model, string hardwareVersion, string firmwareVersion, string operatingSystem, string operatingSystemVersion,
            string applicationVersion, string entity, int branchId, string macAddress, string courierName)
        {
            var uri = GetFullUri(WebServiceSettings.Mobile);

            var postData = new MobileRequest
            {
                UniqueId = uniqueId,
                Type = type,
                Family = family,
                Model = model,
                HardwareVersion = hardwareVersion,
                FirmWareVersion = firmwareVersion,
                OperatingSystem = operatingSystem,
                OperatingSystemVersion = operatingSystemVersion,
                ApplicationVersion = applicationVersion,
                Entity = entity,
                BranchId = branchId,
                MacAddress = macAddress,
                CourierName = courierName
            };

            await _logger.LogAsync("Posting mobile info", LogLevel.Message);
            var client = new AuthorizedRestWebClient<string, MobileRequest>(uri, postData, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            await client.GetResponse();
        }

        /// <summary>
        /// Duplicates by exact latitude and longitude are removed first, keeping the first reading
        /// of each pair in input order, and the rest are sorted by timestamp. With three readings,
        /// two of them at the same point, two requests are sent, each holding a one-element array.
        /// </summary>
        public async Task PushLocationsAsync(IEnumerable<Quadetro.Phone.Model.Location> locations)
        {
            // Reassigning the parameter means the dropped duplicates are never marked as synced
            // below, because only the deduplicated list is iterated.
            locations = locations.GroupBy(p => new { p.Latitude, p.Longitude }).Select(g => g.First()).OrderBy(p => p.ReadingTimestamp).ToList();

            foreach (var loc in locations)
            {
                List<Quadetro.Phone.Model.Location> items = new List<Quadetro.Phone.Model.Location>();
                items.Add(loc);
                // Rebuilt on each pass, so the settings and session are read once per location.
                var uri = GetFullUri(WebServiceSettings.CourierLocation);
                var result = new AuthorizedRestWebClient<string, Quadetro.Phone.Model.Location[]>(uri, items.ToArray(), _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
                await result.GetResponse();
            }

            // Flags are set only after every post has succeeded; if one post fails, no reading is
            // marked, including those already sent, so a retry sends them again.
            foreach (var loc in locations)
            {
                loc.IsSynced = true;
            }
        }

        /// <summary>
        /// Maps the app language to a code, falling back to "en" for any language not listed. The
        /// fetched settings are stored through the provider before returning, and the return value
        /// is the server date the client read from the response.
        /// </summary>
        public async Task<DateTimeOffset> GetSettingsAsync()
        {
            string language = "en";
            if (_settingsProvider.AppLanguage == Language.English)
                language = "en";
            else if (_settingsProvider.AppLanguage == Language.Arabic)
                language = "ar";
            else if (_settingsProvider.AppLanguage == Language.Turkish)
                language = "tr";
            else if (_settingsProvider.AppLanguage == Language.Russian)
                language = "ru";

            // The language code is filled in here because GetFullUri only knows the session
            // placeholders.
            var path = WebServiceSettings.Settings.Replace("{langcode}", language);
            var uri = GetFullUri(path);

            // Passes null instead of ServerDateValidation, so no server date validation object is
            // involved in this call.
            var client = new AuthorizedRestWebClient<QuadetroSettings>(uri, _userSession, null, EnsureValidToken, RefreshTokenAsync);
            var quadetroSettings = await client.GetResponse();

            _settingsProvider.StoreQuadetroSettings(quadetroSettings);

            return client.ServerDate;
        }

        /// <summary>
        /// Throws before any request when the configured template has no {customerid} placeholder.
        /// The id is inserted as given, and the other placeholders are then filled from the
        /// session.
        /// </summary>
        public async Task<Quadetro.Phone.Model.Customer> GetCustomerAsync(string customerId)
        {
            if (!WebServiceSettings.Customers.Contains("{customerid}"))
            {
                throw new Exception("Path not formatted correctly, missing {cusomerid} for " + WebServiceSettings.Customers);
            }
            var path = WebServiceSettings.Customers.Replace("{customerid}", customerId);
            var uri = GetFullUri(path);

            var client = new AuthorizedRestWebClient<Quadetro.Phone.Model.Customer>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
            var customer = await client.GetResponse();

            return customer;
        }

        /// <summary>
        /// Auto-formatting is switched off so that {entity} takes the given origin rather than the
        /// session entity. Other session placeholders such as {userid} or {tripid} therefore stay
        /// unreplaced.
        /// </summary>
        public async Task<Quadetro.Phone.Model.Customer> GetCustomerAsync(string customerId, string origin)
        {
            var path = WebServiceSettings.Customers.Replace("{customerid}", customerId).Replace("{entity}", origin);
            var uri = GetFullUri(path, autoFormat: false);

            var client = new AuthorizedRestWebClient<Quadetro.Phone.Model.Customer>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
            var customer = await client.GetResponse();

            return customer;
        }

        /// <summary>
        /// Returns the trip id issued by the server without storing it, so the caller is
        /// responsible for putting it into the session for later {tripid} paths.
        /// </summary>
        public async Task<string> OpenTripAsync(int vehicleId, int routeId)
        {
            var postData = new OpenTripRequest() { VehicleId = vehicleId, RouteId = routeId };

            var uri = GetFullUri(WebServiceSettings.OpenTrip);

            await _logger.LogAsync("Opening trip", LogLevel.Message);

            var client = new AuthorizedRestWebClient<OpenTripResponse, OpenTripRequest>(uri, postData, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var response = await client.GetResponse();

            return response.TripId;
        }

        /// <summary>
        /// The tripId argument is only logged; the URI gets its trip from the session through
        /// {tripid} auto-formatting, and the body is an empty string.
        /// </summary>
        public async Task CloseTripAsync(string tripId)
        {
            var uri = GetFullUri(WebServiceSettings.CloseTrip);

            await _logger.LogAsync("Closing trip {0}", LogLevel.Message, tripId);

            try
            {
                var client = new AuthorizedRestWebClient<string, string>(uri, string.Empty, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
                var response = await client.GetResponse();
            }
            catch (WebServiceException ex)
            {
                // A trip that cannot be closed or is already closed counts as done: it is logged
                // and the method returns normally. Any other WebServiceException, and any other
                // exception type, propagates to the caller.
                if (ex.ErrorCode == WebServiceErrorsCodes.TRIP_CANNOT_CLOSE || ex.ErrorCode == WebServiceErrorsCodes.TRIP_ALREADY_CLOSED)
                {
                    await _logger.LogAsync(ex.ErrorCode + ", silently handling", LogLevel.Message);
                    return;
                }
                throw;
            }
        }

        /// <summary>
        /// Posts the log text as the body; the response is ignored.
        /// </summary>
        public async Task PushLogsAsync(string logText)
        {
            var uri = GetFullUri(WebServiceSettings.PushLogs);

            var client = new AuthorizedRestWebClient<string, string>(uri, logText, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var response = await client.GetResponse();
        }

        /// <summary>
        /// Posts the error object; the response is ignored.
        /// </summary>
        public async Task PostErrorAsync(Quadetro.Phone.Model.ApplicationError error)
        {
            var uri = GetFullUri(WebServiceSettings.ReportError);

            var client = new AuthorizedRestWebClient<string, Quadetro.Phone.Model.ApplicationError>(uri, error, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var response = await client.GetResponse();
        }

        /// <summary>
        /// Sends the version through the {appversion} placeholder rather than a body, and the typed
        /// response is discarded.
        /// </summary>
        public async Task PushAppVersion(string appVersion)
        {
            var formattedPath = WebServiceSettings.AppVersion.Replace("{appversion}", appVersion);
            var uri = GetFullUri(formattedPath);

            var client = new AuthorizedRestWebClient<ApplicationError>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
            var response = await client.GetResponse();
        }

        /// <summary>
        /// On failure, the server's error body is read for a Description; a non-empty one is thrown
        /// as a plain Exception carrying that text, and otherwise the original exception is
        /// rethrown unchanged.
        /// </summary>
        public async Task<TaskOptimizationResult> OptimizeTasks(double latitude, double longitude)
        {
            var postData = new OptimizeRequest() { StartLatitude = latitude, StartLongitude = longitude };

            var uri = GetFullUri(WebServiceSettings.Optimize);

            var client = new AuthorizedRestWebClient<TaskOptimizationResult, OptimizeRequest>(uri, postData, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            try
            {
                var response = await client.GetResponse();
                return response;
            }
            catch (Exception e)
            {
                var res = client.TryGetErrorResponse<YetAnotherQuadetroErrorModel>();
                if (!string.IsNullOrEmpty(res?.Description))
                    throw new Exception(res.Description);
                else
                    throw;
            }
        }

        #region Onboarding

        /// <summary>
        /// Runs before the user has any token, so it uses the plain client with no session. Server
        /// error text is translated the same way as in OptimizeTasks.
        /// </summary>
        public async Task PushOnboardingSignUp(Register model)
        {
            var data = new OnboardingSignupRequest()
            {
                FirstName = model.FirstName,
                LastName = model.LastName,
                MobileNumber = model.MobileNumber,
                Email = model.Email,
                CountryCode = model.Country.Code,
                City = model.City,
                PostCode = model.PostalCode,
            };

            var uri = GetFullUri(WebServiceSettings.OnboardingSignUp);

            var client = new RestWebClient<string, OnboardingSignupRequest>(uri, data, ServerDateValidation);
            try
            {
                await client.GetResponse();
            }
            catch (Exception ex)
            {
                var res = client.TryGetErrorResponse<YetAnotherQuadetroErrorModel>();
                if (!string.IsNullOrEmpty(res?.Description))
                    throw new Exception(res.Description);
                else
                    throw;
            }
        }

        /// <summary>
        /// The code must parse as an int before any request is sent. Leading zeros are lost ("0123"
        /// becomes 123), and surrounding whitespace or a sign is accepted by the default integer
        /// parse.
        /// </summary>
        public async Task<OnboardingAccessToken> VerifyOnboardingCode(Register model)
        {
            int verificationCode;
            if (!int.TryParse(model.VerificationCode, out verificationCode))
                throw new Exception("VerificationCode must be a number");

            var data = new OnboardingVerification()
            {
                MobileNumber = model.MobileNumber,
                VerificationCode = verificationCode,
            };

            var uri = GetFullUri(WebServiceSettings.OnboardingVerification);

            var client = new RestWebClient<OnboardingAccessToken, OnboardingVerification>(uri, data, ServerDateValidation);
            var result = await client.GetResponse();

            return result;
        }

        /// <summary>
        /// The onboarding token is wrapped in its own session object instead of the user session.
        /// The pre-request callback does nothing, and the renewal callback throws "Access token
        /// expired", so an expired onboarding token is never refreshed.
        /// </summary>
        public async Task<Quadetro.Phone.Model.Onboarding.Settings> PullOnboardingSettings(OnboardingAccessToken auth, string mobileNumber, string countryCode)
        {
            OboardingUserSession session = new OboardingUserSession(auth);

            var path = WebServiceSettings.OnboardingSettings
                .Replace("{mobileNumber}", System.Uri.EscapeDataString(mobileNumber))
                .Replace("{countryCode}", System.Uri.EscapeDataString(countryCode));

            var uri = GetFullUri(path);

            var client = new OnboardingAuthRestWebClient<Quadetro.Phone.Model.Onboarding.Settings>(uri, session, ServerDateValidation, () => { }, () => { throw new Exception("Access token expired"); });
            var result = await client.GetResponse();

            return result;
        }

        /// <summary>
        /// All photos are resized while the request is built, before anything is sent; the post
        /// then uses the onboarding token from the model with the same no-refresh callbacks.
        /// </summary>
        public async Task PushOnboardingRegister(Register model, Func<string, string> imagePathLookup)
        {
            var data = await GenerateOnboardingRegisterRequest(model, imagePathLookup);

            var path = WebServiceSettings.OnboardingRegister
                .Replace("{mobileNumber}", System.Uri.EscapeDataString(model.MobileNumber));

            var uri = GetFullUri(path);

            OboardingUserSession session = new OboardingUserSession(model.Auth);

            var client = new OnboardingAuthRestWebClient<string, OnboardingRegisterRequest>(uri, data, session, () => { }, () => { throw new Exception("Access token expired"); }, ServerDateValidation);
            await client.GetResponse();
        }

        /// <summary>
        /// Unauthenticated lookup; the parsed country list is returned as is.
        /// </summary>
        public async Task<List<Country>> GetOnboardingCountries()
        {
            var uri = GetFullUri(WebServiceSettings.OnboardingCountries);

            var client = new RestWebClient<List<Country>>(uri, ServerDateValidation);
            var countries = await client.GetResponse();

            return countries;
        }

        /// <summary>
        /// Fills {city} and {countrycode} before auto-formatting and uses the unauthenticated
        /// client.
        /// </summary>
        public async Task<List<string>> GetOnboardingCitiesAsync(Quadetro.Phone.Model.Onboarding.Country country, string searchPredicate)
        {
            var uri = GetFullUri(WebServiceSettings.OnboardingCities
                .Replace("{city}", searchPredicate)
                .Replace("{countrycode}", country.Code));

            var client = new RestWebClient<List<string>>(uri, ServerDateValidation);
            var cities = await client.GetResponse();

            return cities;
        }

        /// <summary>
        /// The lookup is asked for fixed keys such as "NationalIdFront". A group's image array
        /// holds only the paths that came back non-empty, so a licence with only a front photo
        /// yields one element. Unset vehicle ids become 0, a null company becomes an empty string,
        /// and unset dates stay null.
        /// </summary>
        private async Task<OnboardingRegisterRequest> GenerateOnboardingRegisterRequest(Register model, Func<string, string> imagePathLookup)
        {
            var result = new OnboardingRegisterRequest
            {
                DriverLicense = new OnboardingRegisterValues()
                {
                    Images = await ResizeOnboardingPhotos(imagePathLookup("DriversLicenceFront"), imagePathLookup("DriversLicenceBack")),
                    Id = model.DriversLicenceNumber,
                    ExpiryDate = FormatOnboardingDate(model.DriversLicenceExpiry),
                },

                NationalId = new OnboardingRegisterValues()
                {
                    Images = await ResizeOnboardingPhotos(imagePathLookup("NationalIdFront"), imagePathLookup("NationalIdBack")),
                    Id = model.NationalIdNumber,
                    ExpiryDate = FormatOnboardingDate(model.NationalIdExpiry),
                },

                WorkVisa = new OnboardingRegisterValues()
                {
                    Images = await ResizeOnboardingPhotos(imagePathLookup("WorkVisaFront"), imagePathLookup("WorkVisaBack")),
                    Id = model.WorkVisaNumber,
                    ExpiryDate = FormatOnboardingDate(model.WorkVisaExpiry),
                },

                Vehicle = new OnboardingRegisterVehicleLicenceValues()
                {
                    TypeId = model.VehicleTypeId.GetValueOrDefault(),
                    ManufacturerId = model.VehicleManufacturerId.GetValueOrDefault(),
                    ManufacturerModelId = model.VehicleModelId.GetValueOrDefault(),
                    PlateNumber = model.VehiclePlateNumber,
                    Year = model.VehicleYear,

                    Images = await ResizeOnboardingPhotos(imagePathLookup("VehiclePhoto1"), imagePathLookup("VehiclePhoto2"), imagePathLookup("VehiclePhoto3"), imagePathLookup("VehiclePhoto4")),

                    Registration = new OnboardingRegisterValues()
                    {
                        Images = await ResizeOnboardingPhotos(imagePathLookup("VehicleRegistrationCover"), imagePathLookup("VehicleRegistrationSignature")),
                        Id = model.VehicleRegistrationNumber,
                        ExpiryDate = FormatOnboardingDate(model.VehicleRegistrationExpiry),
                    },

                    Insurance = new OnboardingRegisterValues()
                    {
                        Images = await ResizeOnboardingPhotos(imagePathLookup("VehicleInsuranceCover"), imagePathLookup("VehicleInsuranceSignature")),
                        Id = model.VehicleInsuranceNumber,
                        ExpiryDate = FormatOnboardingDate(model.VehicleInsuranceExpiry),
                    }
                },

                Company = string.IsNullOrEmpty(model.Company) ? string.Empty : model.Company,
                PreferredStartDate = FormatOnboardingDate(model.StartDate),
            };

            return result;
        }

        /// <summary>
        /// Returns null for an empty path; the resizing itself is delegated to TaskPhotoPost.
        /// </summary>
        private async Task<string> ResizeOnboardingPhoto(string photoPath)
        {
            if (string.IsNullOrEmpty(photoPath))
                return null;

            return await _taskPhotoPost.ResizePhoto(photoPath);
        }

        /// <summary>
        /// Skips empty paths and resizes the rest one after another, keeping their input order in
        /// the result.
        /// </summary>
        private async Task<string[]> ResizeOnboardingPhotos(params string[] photoPaths)
        {
            var items = new List<string>();

            foreach(var photoPath in photoPaths.Where(photoPath => !string.IsNullOrEmpty(photoPath)))
            {
                items.Add(await ResizeOnboardingPhoto(photoPath));
            }

            return items.ToArray();
        }

        /// <summary>
        /// Produces a four-digit year, a two-digit month and a two-digit day joined by hyphens
        /// under the invariant culture, and a null input gives null.
        /// </summary>
        private static string FormatOnboardingDate(DateTime? value)
        {
            return value?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        #endregion

        /// <summary>
        /// An empty response counts as not paid. A single item whose Cc, Cod or Custom flag is
        /// explicitly false makes the result false, while null flags are ignored. So [{Cc = true,
        /// Cod = null}] gives true, and an item with every flag null also counts as paid.
        /// </summary>
        public async Task<bool> GetIsAlreadyPaid(List<string> awbIds)
        {
            var uri = GetFullUri(WebServiceSettings.PaymentRefresh);

            var request = new PaymentRefreshItemRequest
            {
                Id = awbIds.ToArray(),
            };

            var client = new AuthorizedRestWebClient<List<PaymentRefreshItemResponse>, PaymentRefreshItemRequest>(uri, request, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var response = await client.GetResponse();

            if (response.Count == 0) return false;

            foreach (var item in response)
            {
                if (item.Charges.Cc.HasValue && item.Charges.Cc == false)
                {
                    return false;
                }

                if (item.Charges.Cod.HasValue && item.Charges.Cod == false)
                {
                    return false;
                }

                if (item.Charges.Custom.HasValue && item.Charges.Custom == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the provider id with the scanned QR data and copies the resolved payment fields
        /// into the model; TxDate is converted with ToString, and null stays null.
        /// </summary>
        public async Task<Quadetro.Phone.Model.TaskDeliveryPaymentPull> ResolvePayment(int providerId, string qrCodeData)
        {
            var uri = GetFullUri(WebServiceSettings.PaymentResolve);

            var request = new PaymentResolveRequest
            {
                Id = providerId,
                Data = qrCodeData,
            };

            var client = new AuthorizedRestWebClient<PaymentResolveResponse, PaymentResolveRequest>(uri, request, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var response = await client.GetResponse();

            var result = new Quadetro.Phone.Model.TaskDeliveryPaymentPull
            {
                Amount = response.Amount,
                AuthorizationNumber = response.AuthorizationNumber,
                CardExDate = response.CardExDate,
                CardNumber = response.CardNumber,
                CardType = response.CardType,
                Currency = response.Currency,
                ReferenceNumber = response.ReferenceNumber,
                TerminalNumber = response.TerminalNumber,
                TxDate = response.TxDate?.ToString()
            };

            return result;
        }

        /// <summary>
        /// When no endpoint is configured, this returns an empty list without making a request, so
        /// callers cannot tell that case from a server with no sessions.
        /// </summary>
        public async Task<List<SurveySession>> PullSurveySessions()
        {
            if (string.IsNullOrWhiteSpace(WebServiceSettings.PullSurveySessions))
            {
                return new List<SurveySession>();
            }

            var uri = GetFullUri(WebServiceSettings.PullSurveySessions);

            var client = new AuthorizedRestWebClient<List<SurveySession>>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);

            return await client.GetResponse();
        }

        /// <summary>
        /// When no endpoint is configured, the answers are dropped without a request and without an
        /// error.
        /// </summary>
        public async Task PushSurveyAnswers(WebService.Model.SurveyAnswersRequest[] surveyAnswers)
        {
            if (string.IsNullOrWhiteSpace(WebServiceSettings.PushSurveyAnswers))
            {
                return;
            }

            var uri = GetFullUri(WebServiceSettings.PushSurveyAnswers);
            var client = new AuthorizedRestWebClient<string, WebService.Model.SurveyAnswersRequest[]>(uri, surveyAnswers, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            await client.GetResponse();
        }

        /// <summary>
        /// Both values are escaped before they go into the path, then the session placeholders are
        /// filled.
        /// </summary>
        public async Task<List<CustomerAddress>> PullCustomerAddress(string phoneNumber, string countryCode)
        {
            var uri = GetFullUri(WebServiceSettings.CustomerAddress
                .Replace("{phoneNumber}", System.Uri.EscapeDataString(phoneNumber))
                .Replace("{countryCode}", System.Uri.EscapeDataString(countryCode)));

            var client = new AuthorizedRestWebClient<List<CustomerAddress>>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);

            var result = await client.GetResponse();
            return result;
        }

        public async Task<RatingCollection> PullProfileRatings(DateTime fromDate, DateTime toDate)
        {
            // Uses the invariant culture, so the calendar, the separators and the "MM/dd/yyyy"
            // order are all fixed.
            string fromDateString = fromDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            // The end date uses the same invariant month/day/year format as the start date.
            string toDateString = toDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

            string path = WebServiceSettings.ProfileRatings
                .Replace("{dateFrom}", fromDateString)
                .Replace("{dateTo}", toDateString);

            var uri = GetFullUri(path);
            var client = new AuthorizedRestWebClient<RatingCollection>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);

            var response = await client.GetResponse();
            return response;
        }

        /// <summary>
        /// Posts the reschedule request; the response body is not used.
        /// </summary>
        public async Task RescheduleCollection(RescheduleCollectionRequest rescheduledCollection)
        {
            var uri = GetFullUri(WebServiceSettings.RescheduleCollection);

            await _logger.LogAsync("POSTing collection reschedule", LogLevel.Message);

            var client = new AuthorizedRestWebClient<string, RescheduleCollectionRequest>(uri, rescheduledCollection, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            await client.GetResponse();
        }

        /// <summary>
        /// Bypasses the REST clients and their token handling. It posts a form with HTTP Basic
        /// credentials taken from the entity information in the stored settings. Every failure, at
        /// any step, is returned as the exception message instead of thrown, so the caller gets a
        /// string either way.
        /// </summary>
        public async Task<string> SendCallRedirect(string awbNumber, List<string> customerNumbers, bool sendAlphaCode)
        {
            try
            {
                EntityInformation entityInformation = _settingsProvider.GetQuadetroSettings().EntityInformation;

                using (var client = new HttpClient())
                {
                    // Asks the server to close the connection after this single request.
                    client.DefaultRequestHeaders.ConnectionClose = true;
                    // The stored password is base64 text; it is decoded to UTF-8, joined as
                    // user:password, and base64-encoded again as the Basic scheme requires.
                    byte[] passwordBytes = Convert.FromBase64String(entityInformation.PhoneCallRedirectURLPassword);
                    var key = Encoding.UTF8.GetString(passwordBytes, 0, passwordBytes.Length);
                    var authStringToBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(entityInformation.PhoneCallRedirectURLUser + ":" + key));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authStringToBase64);

                    // Customer numbers are sent as one comma-joined field, and AlphaCode is empty
                    // unless sendAlphaCode is true.
                    var content = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        ["AWBNumber"] = awbNumber,
                        ["CustomerNumber"] = string.Join(",", customerNumbers),
                        ["AlphaCode"] = sendAlphaCode ? entityInformation.EntityCode : "",
                        ["AgentNumber"] = entityInformation.CourierNotificationNo,
                    });

                    try
                    {
                        var definition = new
                        {
                            Message = ""
                        };

                        var response = await client.PostAsync(entityInformation.PhoneCallRedirectURL, content);
                        var response1 = await response.Content.ReadAsStringAsync();
                        // Only the Message property of the JSON reply is read; any other fields
                        // are ignored.
                        var message = JsonConvert.DeserializeAnonymousType(response1, definition);
                        return message.Message;
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// The current user name fills {skipCourierId}, so the server is asked to leave the caller
        /// out of the returned couriers.
        /// </summary>
        public async Task<List<Quadetro.Phone.Model.Profile.Courier>> PullCouriers(string entityId)
        {
            var uri = GetFullUri(WebServiceSettings.Couriers
                .Replace("{entityId}", System.Uri.EscapeDataString(entityId))
                .Replace("{skipCourierId}", System.Uri.EscapeDataString(_userSession.UserName)));

            var client = new AuthorizedRestWebClient<List<Quadetro.Phone.Model.Profile.Courier>>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);

            var result = await client.GetResponse();
            return result;
        }

        /// <summary>
        /// When no endpoint is configured, the reassignment is skipped silently.
        /// </summary>
        public async Task PushReassign(Quadetro.Phone.Model.ReassignCollection collection)
        {
            if (string.IsNullOrWhiteSpace(WebServiceSettings.PushReassign))
            {
                return;
            }
            var uri = GetFullUri(WebServiceSettings.PushReassign.Replace("{courierid}", System.Uri.EscapeDataString(_userSession.UserName)));

            var client = new AuthorizedRestWebClient<string, Quadetro.Phone.Model.ReassignCollection>(uri, collection, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            await client.GetResponse();
        }

        /// <summary>
        /// Request failures never reach the caller as exceptions: they come back as isOk false with
        /// the exception message. A missing endpoint gives isOk false with the text "Check App
        /// Setting".
        /// </summary>
        public async Task<ServiceResponse> VerifiyDelivery(VerifiyDelivery param)
        {
            ServiceResponse response = new ServiceResponse();
            if (string.IsNullOrWhiteSpace(WebServiceSettings.VerifiyDelivery))
            {
                response.isOk = false;
                response.message = "Check App Setting";
                return response;
            }
            var uri = GetFullUri(WebServiceSettings.VerifiyDelivery.Replace("{courierid}", System.Uri.EscapeDataString(_userSession.UserName)));
            var client = new AuthorizedRestWebClient<string, VerifiyDelivery>(uri, param, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            try
            {
                await client.GetResponse();
                response.isOk = true;
                return response;
            }
            catch (Exception e)
            {
                response.isOk = false;
                response.message = e.Message;
                return response;
            }
        }

        /// <summary>
        /// Posts the profiling request and returns the server's verdict unchanged; errors
        /// propagate.
        /// </summary>
        public async Task<WebService.Model.ShipmentProfilingResponse> ValidateShipmentProfiling(WebService.Model.ShipmentProfilingRequest request)
        {
            var uri = GetFullUri(WebServiceSettings.Shipmentprofiling);

            var client = new AuthorizedRestWebClient<WebService.Model.ShipmentProfilingResponse, WebService.Model.ShipmentProfilingRequest>(uri, request, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var result = await client.GetResponse();
            return result;
        }

        /// <summary>
        /// Every failure, including building the URI, is swallowed, so the caller is never told
        /// whether the call was recorded.
        /// </summary>
        public async Task AddCallToHistory(Quadetro.Phone.Model.History.HistoryCall request)
        {
            try
            {
                //if failed then no need to throw exception.
                var uri = GetFullUri(WebServiceSettings.HistoryCalling);

                var client = new AuthorizedRestWebClient<string, Quadetro.Phone.Model.History.HistoryCall>(uri, request, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
                await client.GetResponse();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null without a request when no endpoint is configured, and null is also how
        /// callers see that case.
        /// </summary>
        public async Task<Quadetro.Phone.Model.Settings.MerchantInfo> GetMerchantSettings(Quadetro.Phone.Model.Settings.MerchantCode merchant)
        {
            if (string.IsNullOrWhiteSpace(WebServiceSettings.MerchantSettings))
            {
                return null;
            }

            var uri = GetFullUri(WebServiceSettings.MerchantSettings
                .Replace("{courierid}", System.Uri.EscapeDataString(_userSession.UserName)));

            var client = new AuthorizedRestWebClient<Quadetro.Phone.Model.Settings.MerchantInfo, Quadetro.Phone.Model.Settings.MerchantCode>(uri, merchant, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var result = await client.GetResponse();

            return result;
        }

        /// <summary>
        /// Returns null without a request when the endpoint is not configured; otherwise it posts
        /// an empty body with the shipment number in the path.
        /// </summary>
        public async Task<SmartOtpResponse> ResendSmartPin(string shipmentNumber)
        {
            if (string.IsNullOrWhiteSpace(WebServiceSettings.ResendSmartPin))
            {
                return null;
            }

            var uri = GetFullUri(WebServiceSettings.ResendSmartPin.Replace("{shipmentNumber}", System.Uri.EscapeDataString(shipmentNumber)));

            var client = new AuthorizedRestWebClient<SmartOtpResponse, string>(uri, string.Empty, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var result = await client.GetResponse();
            return result;
        }

        /// <summary>
        /// Both the shipment number and the pin are escaped into the path, and the body is empty.
        /// </summary>
        public async Task<SmartOtpResponse> ValidateSmartPin(string shipmentNumber, string pin)
        {
            if (string.IsNullOrWhiteSpace(WebServiceSettings.ResendSmartPin))
            {
                return null;
            }
            var uri = GetFullUri(WebServiceSettings.ValidateSmartPin.Replace("{shipmentNumber}", System.Uri.EscapeDataString(shipmentNumber)).Replace("{pin}", System.Uri.EscapeDataString(pin)));

            var client = new AuthorizedRestWebClient<SmartOtpResponse, string>(uri, string.Empty, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var result = await client.GetResponse();
            return result;
        }

        /// <summary>
        /// The ecr value is escaped into the path, and the status is fetched with the user token.
        /// </summary>
        public async Task<GeideaStatus> GetGeideaStatus(string ecr)
        {
            var uri = GetFullUri(WebServiceSettings.GeideaStatus.Replace("{ecr}", System.Uri.EscapeDataString(ecr)));

            var client = new AuthorizedRestWebClient<Quadetro.Phone.Model.Payment.GeideaStatus>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
            var response = await client.GetResponse();

            return response;
        }

        /// <summary>
        /// Uses the tripId argument for {tripId}, which differs in case from the session's
        /// {tripid}, so the session trip is not used here.
        /// </summary>
        public async Task<SpotLocation> GetSpotShipments(string tripId)
        {
            var uri = GetFullUri(WebServiceSettings.SpotLocation.Replace("{tripId}", System.Uri.EscapeDataString(tripId)));

            var client = new AuthorizedRestWebClient<Quadetro.Phone.Model.SpotLocation>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
            var response = await client.GetResponse();
            return response;
        }

        /// <summary>
        /// Both ids are escaped into their placeholders before the session placeholders are filled.
        /// </summary>
        public async Task<Quadetro.Phone.Model.Dashboard.DashboardModel> GetDashboardRating(string userId, string statusId)
        {
            var uri = GetFullUri(WebServiceSettings.Dashboard.Replace("{userId}", System.Uri.EscapeDataString(userId)).Replace("{statusId}", System.Uri.EscapeDataString(statusId)));
            var client = new AuthorizedRestWebClient<Quadetro.Phone.Model.Dashboard.DashboardModel>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
            var response = await client.GetResponse();
            return response;
        }

        /// <summary>
        /// The courier id in the path is taken from the uploaded data, not from the session user.
        /// </summary>
        public async Task UploadCourierImage(CourierImage data)
        {
            var path = WebServiceSettings.UploadCourierImage.Replace("{courierId}", System.Uri.EscapeDataString(data.CourierId));
            var uri = GetFullUri(path);
            var client = new AuthorizedRestWebClient<string, CourierImage>(uri, data, _userSession, EnsureValidToken, RefreshTokenAsync, ServerDateValidation);
            var response = await client.GetResponse();
        }

        /// <summary>
        /// The response is requested as raw bytes rather than parsed JSON.
        /// </summary>
        public async Task<byte[]> GetCourierImage(string courierId)
        {
            var path = WebServiceSettings.CourierImage.Replace("{courierId}", System.Uri.EscapeDataString(courierId));
            var uri = GetFullUri(path);
            var client = new AuthorizedRestWebClient<byte[]>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
            var response = await client.GetResponse();
            return response;
        }

        /// <summary>
        /// Every failure is passed on to the caller, so it learns whether the time slots were
        /// saved.
        /// </summary>
        public async Task PushTasksWithTimeSlot(WebService.Model.TasksWithNewTimeSlot request)
        {
            // The current user name, escaped, fills {courierid}.
            var uri = GetFullUri(WebServiceSettings.PushTimeslots.Replace("{courierid}", System.Uri.EscapeDataString(_userSession.UserName)));

            var client = new AuthorizedRestWebClient<string, WebService.Model.TasksWithNewTimeSlot>(uri, request, _userSession, this.EnsureValidToken, this.RefreshTokenAsync, this.ServerDateValidation);
            var response = await client.GetResponse();
        }

        /// <summary>
        /// The flag is written as lowercase "true" or "false". Any failure returns null instead of
        /// throwing, so callers must handle null separately from an empty list.
        /// </summary>
        public async Task<List<Frames>> PullTimeFrames(string routeCode, bool includeToday)
        {
            try
            {
                var uri = GetFullUri(WebServiceSettings.TimeFrames.Replace("{routeCode}", System.Uri.EscapeDataString(routeCode)).Replace("{includeToday}", System.Uri.EscapeDataString(includeToday.ToString().ToLower())));

                var client = new AuthorizedRestWebClient<List<Frames>>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
                var response = await client.GetResponse();

                return response;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The label for the given shipment is returned as raw bytes.
        /// </summary>
        public async Task<byte[]> GetPrinterLabel(string hawb)
        {
            var uri = GetFullUri(WebServiceSettings.PrintLabel.Replace("{hawb}", System.Uri.EscapeDataString((hawb))));
            var client = new AuthorizedRestWebClient<byte[]>(uri, _userSession, ServerDateValidation, EnsureValidToken, RefreshTokenAsync);
            var response = await client.GetResponse();
            return response;
        }

        /// <summary>
        /// Error body shape read by OptimizeTasks and PushOnboardingSignUp; only Description is
        /// used, and an empty one leads to the original exception being rethrown.
        /// </summary>
        public class YetAnotherQuadetroErrorModel
        {
            public string Description { get; set; }
        }
    }
}
