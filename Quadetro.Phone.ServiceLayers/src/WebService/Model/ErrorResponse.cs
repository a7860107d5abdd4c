/*
 * Error body parsed from 400 and 401 replies; GetErrorMessage uses ErrorDescription first, then
 * Errors, then Message.
 */
using System.Runtime.Serialization;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    [DataContract]
    public class ErrorResponse
    {
        /// <summary>
        /// Has no DataMember attribute, so opt-in DataContract serialization leaves it unset.
        /// </summary>
        public string Error { get; set; }
        [DataMember(Name = "errors")]
        public string[] Errors { get; set; }
        [DataMember(Name = "message")]
        public string Message { get; set; }
        [DataMember(Name = "error_description")]
        public string ErrorDescription { get; set; }
        [DataMember(Name = "errorCode")]
        public WebServiceErrorsCodes ErrorCode { get; set; }
    }
}
