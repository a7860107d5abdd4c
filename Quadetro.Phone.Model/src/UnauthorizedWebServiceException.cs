/*
 * Web service exception that always reports WebServiceErrorsCodes.Unknown alongside the given HTTP
 * status code.
 */
namespace Quadetro.Phone.Model
{
	using System.Net;

	public class UnauthorizedWebServiceException : WebServiceException
	{
		public UnauthorizedWebServiceException(string[] errors, string message, HttpStatusCode statusCode) :
			base(errors, message, WebServiceErrorsCodes.Unknown, statusCode)
		{
		}
	}
}
