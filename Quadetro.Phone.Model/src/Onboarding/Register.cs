/*
 * Collects everything an onboarding sign-up gathers. This covers personal and contact details with
 * a Country, and document groups for driving licence, national ID, work visa, vehicle insurance
 * and vehicle registration. Each document group has front/back or cover/signature strings, a
 * number and an expiry. The class also holds vehicle choices, a verification code and the access
 * token. It has no mapping attributes, so property names are the keys any name-based serializer
 * uses.
 */
using System;

namespace Quadetro.Phone.Model.Onboarding
{
    public class Register
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public string HomeAddress { get; set; }
        public string Company { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public Country Country { get; set; }

        public string DriversLicenceFront { get; set; }
        public string DriversLicenceBack { get; set; }
        public string DriversLicenceNumber { get; set; }
        /// <summary>
        /// Expiry dates are nullable, so an unset date stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DriversLicenceExpiry { get; set; }

        public string NationalIdFront { get; set; }
        public string NationalIdBack { get; set; }
        public string NationalIdNumber { get; set; }
        public DateTime? NationalIdExpiry { get; set; }

        public string WorkVisaFront { get; set; }
        public string WorkVisaBack { get; set; }
        public string WorkVisaNumber { get; set; }
        public DateTime? WorkVisaExpiry { get; set; }

        public string VehiclePlateNumber { get; set; }
        /// <summary>
        /// Nullable ints, so null stays distinct from an id of 0.
        /// </summary>
        public int? VehicleTypeId { get; set; }
        public int? VehicleManufacturerId { get; set; }
        public int? VehicleModelId { get; set; }
        public string VehicleYear { get; set; }
        public string VehicleType { get; set; }
        public string VehiclePhoto1 { get; set; }
        public string VehiclePhoto2 { get; set; }
        public string VehiclePhoto3 { get; set; }
        public string VehiclePhoto4 { get; set; }
        public string VehicleInsuranceCover { get; set; }
        public string VehicleInsuranceSignature { get; set; }
        public string VehicleInsuranceNumber { get; set; }
        public DateTime? VehicleInsuranceExpiry { get; set; }

        public string VehicleRegistrationCover { get; set; }
        public string VehicleRegistrationSignature { get; set; }
        public DateTime? VehicleRegistrationExpiry { get; set; }
        public string VehicleRegistrationNumber { get; set; }

        public string VerificationCode { get; set; }

        public OnboardingAccessToken Auth { get; set; }

        public DateTime? StartDate { get; set; }
    }
}
