
/*
 * Nested onboarding registration body with no attributes, so Json.NET writes the property names as
 * declared. One document shape, made of an id, an expiry date and image strings, is reused for the
 * driver licence, the national id, the work visa, and the vehicle's registration and insurance.
 */
namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class OnboardingRegisterRequest
    {
        public OnboardingRegisterValues DriverLicense { get; set; }
        public OnboardingRegisterValues NationalId { get; set; }
        public OnboardingRegisterValues WorkVisa { get; set; }
        public OnboardingRegisterVehicleLicenceValues Vehicle { get; set; }
        public string Company { get; set; }
        public string PreferredStartDate { get; set; }

    }

    public class OnboardingRegisterValues
    {
        public string Id { get; set; }
        public string ExpiryDate { get; set; }
        public string[] Images { get; set; }
    }

    public class OnboardingRegisterVehicleLicenceValues
    {
        /// <summary>
        /// These integer ids default to 0 when the caller does not set them.
        /// </summary>
        public int TypeId { get; set; }
        public string PlateNumber { get; set; }
        public int ManufacturerId { get; set; }
        public int ManufacturerModelId { get; set; }
        public string Year { get; set; }
        public string[] Images { get; set; }
        public OnboardingRegisterValues Registration { get; set; }
        public OnboardingRegisterValues Insurance { get; set; }
    }
}
