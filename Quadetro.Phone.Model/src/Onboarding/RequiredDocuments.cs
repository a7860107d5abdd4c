/*
 * One flag per document kind. Each flag defaults to false when not set.
 */
namespace Quadetro.Phone.Model.Onboarding
{
    public class RequiredDocuments
    {
        public bool NationalId { get; set; }
        public bool WorkVisa { get; set; }
        public bool DriverLicense { get; set; }
        public bool JudicialRecord { get; set; }
        public bool InsuranceDocument { get; set; }
        public bool RegistrationDocument { get; set; }
        public bool VehiclePhotos { get; set; }
        public bool CarPermit { get; set; }
    }
}
