/*
 * Generic HTTP client that sends one request and maps the reply to TResponse. The request is a
 * GET, a URL-encoded form POST when form data is given, or a JSON POST in the two-parameter
 * subclass. GetResponse builds the message through the virtual CreateRequest, which subclasses
 * override, sends it, and turns 400, 401 and 404 replies into exceptions. On success it records
 * and optionally validates the Date header, then returns either the raw body text or its JSON
 * deserialization. The body of the last 400 or 401 is kept so callers can read it afterwards with
 * TryGetErrorResponse.
 */
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Validator;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.WebService.Client
{
    internal class RestWebClient<TResponse>
    {
        /// <summary>
        /// Set only from a successful response that carries a Date header; otherwise it keeps its
        /// previous or default value.
        /// </summary>
        public DateTimeOffset ServerDate { get; private set; }
        private readonly IServerDateValidation _serverDateValidation;
        /// <summary>
        /// When non-null, CreateRequest switches from a GET to a form-encoded POST.
        /// </summary>
        private readonly IEnumerable<KeyValuePair<string, string>> _formData;
        protected const string JsonContentType = "application/json";

        /// <summary>
        /// Written by TryHandleErrorResponse before it throws for a 400 or 401, and kept until the
        /// next such reply on this instance.
        /// </summary>
        private string _errorResponseContent;

        protected Uri Uri { get; private set; }

        public RestWebClient(Uri uri) : this(uri, null)
        {
        }

        public RestWebClient(Uri uri, IServerDateValidation serverDateValidation)
        {
            _serverDateValidation = serverDateValidation;
            Uri = uri;
        }

        public RestWebClient(Uri uri, IEnumerable<KeyValuePair<string, string>> formData, IServerDateValidation serverDateValidation)
        {
            Uri = uri;
            _formData = formData;
            _serverDateValidation = serverDateValidation;
        }

        public virtual async Task<TResponse> GetResponse()
        {
            HttpResponseMessage response;
            try
            {
                // A new client and handler are created for each call; gzip or deflate responses
                // are decoded before the body is read.
                HttpClient client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip });
                client.DefaultRequestHeaders.ConnectionClose = true;

                HttpRequestMessage requestMessage = CreateRequest();

                response = await client.SendAsync(requestMessage);
                // Other failing codes, such as 500, skip this branch and also fail the success
                // check below, so GetResponse returns default(TResponse) instead of throwing.
                if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.NotFound)
                {
                    // Throws for 401 and 404. For 400 it throws only when the body parses to a
                    // non-null ErrorResponse; otherwise control returns here and the result is
                    // default(TResponse).
                    await TryHandleErrorResponse(response);
                }

                if (response.IsSuccessStatusCode)
                {
                    if (response.Headers.Date.HasValue)
                    {
                        ServerDate = response.Headers.Date.Value;
                        if (_serverDateValidation != null)
                        {
                            // Awaited before the body is read, so if the validator throws, no
                            // result is returned.
                            await _serverDateValidation.ValidateServerDate(ServerDate);
                        }
                    }

                    var bytes = await response.Content.ReadAsByteArrayAsync();
                    string jsonResponse = string.Empty;
                    if (bytes.Length > 0)
                    {
                        jsonResponse = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                    }

                    // String responses skip JSON parsing and get the decoded body text, which is
                    // an empty string when the body has no bytes.
                    if (typeof(TResponse) == typeof(string))
                    {
                        return (TResponse)((object)jsonResponse);
                    }

                    return JsonConvert.DeserializeObject<TResponse>(jsonResponse);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return default(TResponse);
        }

        /// <summary>
        /// Returns null when no 400 or 401 body was stored, or when the stored body does not
        /// deserialize into TErrorResponse; it does not throw.
        /// </summary>
        public TErrorResponse TryGetErrorResponse<TErrorResponse>() where TErrorResponse : class
        {
            if (string.IsNullOrEmpty(_errorResponseContent))
            {
                return null;
            }

            try
            {
                return JsonConvert.DeserializeObject<TErrorResponse>(_errorResponseContent);
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Order matters: a 404 throws before the body is read, so it never updates the stored
        /// error content, while a 400 or 401 stores the body first. A body that is not valid JSON
        /// makes the deserialization throw a Json.NET exception instead of a WebServiceException.
        /// </summary>
        private async Task TryHandleErrorResponse(HttpResponseMessage response)
        {
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new WebServiceException(null, "Not Found", WebServiceErrorsCodes.NotDefined, response.StatusCode);
            }

            _errorResponseContent = await response.Content.ReadAsStringAsync();
            var errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(_errorResponseContent);

            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw new UnauthorizedWebServiceException(null, GetErrorMessage(errorResponse), response.StatusCode);
            }

            if (errorResponse != null)
            {
                throw new WebServiceException(null, GetErrorMessage(errorResponse), errorResponse.ErrorCode, response.StatusCode);
            }
        }

        /// <summary>
        /// Uses the first non-empty source. For example, an empty ErrorDescription with Errors
        /// {"a","b"} gives a and b joined by a carriage return and line feed.
        /// </summary>
        private string GetErrorMessage(ErrorResponse errorResponse)
        {
            if (errorResponse != null)
            {
                if (!string.IsNullOrEmpty(errorResponse.ErrorDescription))
                {
                    return errorResponse.ErrorDescription;
                }
                else if (errorResponse.Errors != null && errorResponse.Errors.Length > 0)
                {
                    return string.Join("\r\n", errorResponse.Errors);
                }
                else if (!string.IsNullOrEmpty(errorResponse.Message))
                {
                    return errorResponse.Message;
                }
            }

            return "Server did not return error message.";
        }

        /// <summary>
        /// Both branches send Accept: application/json; subclasses that override this method must
        /// add their own headers.
        /// </summary>
        protected virtual HttpRequestMessage CreateRequest()
        {
            HttpRequestMessage requestMessage;
            if (_formData != null)
            {
                requestMessage = new HttpRequestMessage(HttpMethod.Post, Uri);
                requestMessage.Content = new FormUrlEncodedContent(_formData);
            }
            else
            {
                requestMessage = new HttpRequestMessage(HttpMethod.Get, Uri);
            }
            requestMessage.Headers.Add("Accept", JsonContentType);

            //disable cache
            requestMessage.Headers.IfModifiedSince = new DateTimeOffset(DateTime.Now);

            return requestMessage;
        }
    }

    internal sealed class RestWebClient<TResponse, TPost> : RestWebClient<TResponse>
    {
        private readonly TPost _jsonPost;

        public RestWebClient(Uri uri, TPost jsonPost, IServerDateValidation serverDateValidation) : base(uri, serverDateValidation)
        {
            _jsonPost = jsonPost;
        }

        protected override HttpRequestMessage CreateRequest()
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, Uri);

            var content = Newtonsoft.Json.JsonConvert.SerializeObject(_jsonPost);

            httpRequestMessage.Content = new StringContent(content, Encoding.UTF8, JsonContentType);
            httpRequestMessage.Headers.Add("Accept", JsonContentType);

            //disable cache
            httpRequestMessage.Headers.IfModifiedSince = new DateTimeOffset(DateTime.Now);

            return httpRequestMessage;
        }
    }

}
