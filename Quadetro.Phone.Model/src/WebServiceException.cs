namespace Quadetro.Phone.Model
{
	using System;
	using System.Net;

	/// <summary>
	/// Indicates the problem occurred while the server was processing a request on an online collection
	/// </summary>
	public class WebServiceException : Exception
	{
		public WebServiceErrorsCodes ErrorCode { get; private set; }
		public string[] Errors { get; set; }
		public HttpStatusCode StatusCode { get; set; }

		public WebServiceException(string[] errors, string message, WebServiceErrorsCodes errorCode, HttpStatusCode statusCode) : base(message)
		{
			// Errors is never null after construction. With errors null and message "Timeout",
			// Errors is ["Timeout"]. With both null, it holds the fixed fallback text.
			this.Errors = errors ?? new [] { message ?? "Server did not return an error message" };
			this.StatusCode = statusCode;
			this.ErrorCode = errorCode;
		}
	}
}
