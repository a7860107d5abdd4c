/*
 * Personal and contact details for an onboarding signup body, all strings, serialized by Json.NET
 * under their property names.
 */
namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class OnboardingSignupRequest
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public string CountryCode { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
    }
}
