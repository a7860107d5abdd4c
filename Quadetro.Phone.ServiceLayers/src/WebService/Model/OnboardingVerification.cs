/*
 * Pairs a mobile number with a numeric verification code for a request body.
 */
namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class OnboardingVerification
    {
        public string MobileNumber { get; set; }
        public int VerificationCode { get; set; }
    }
}
