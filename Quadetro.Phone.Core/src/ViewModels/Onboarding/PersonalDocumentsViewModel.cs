/*
 * Backs the documents step of onboarding, covering the driver's licence, national ID and work
 * visa. For each one it exposes front and back photo paths from the onboarding service, plus a
 * number and an expiry stored in the shared Register. Settings decides which of these document
 * groups are required, and Validate, surfaced as CanNext, demands every field of each required
 * group. Photo paths are recomputed on every read, so RefreshPhotos has to be called after photos
 * change for the view and CanNext to update. Next saves the Register and opens vehicle details.
 */
using System;
using System.Linq.Expressions;
using Quadetro.Phone.ServiceLayers.Onboarding;
using Quadetro.Phone.Core.ViewModelsCore;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    // ReSharper disable once InconsistentNaming
    public class PersonalDocumentsViewModel : OnboardingViewModelBase
    {
        private readonly IMvxNavigationService _navigationService;

        public PersonalDocumentsViewModel(IOnboardingService onboardingService, IMvxNavigationService navigationService) : base(onboardingService, navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// When Settings or RequiredDocuments is null, the group is not required; the national ID
        /// and work visa flags use the same fallback.
        /// </summary>
        public bool DriversLicenceRequired => Settings?.RequiredDocuments?.DriverLicense ?? false;

        /// <summary>
        /// Each read asks the service for the path stored under this key; a null or empty result
        /// counts as missing in Validate.
        /// </summary>
        public string DriversLicenceFront => OnboardingService.GetPhotographPath("DriversLicenceFront");

        public string DriversLicenceBack => OnboardingService.GetPhotographPath("DriversLicenceBack");

        public string DriversLicenceNumber
        {
            get => Model.DriversLicenceNumber;

            set
            {
                Model.DriversLicenceNumber = value;
                RaiseCanNextChanged();
            }
        }

        public DateTime? DriversLicenceExpiry
        {
            get => Model.DriversLicenceExpiry;

            set
            {
                Model.DriversLicenceExpiry = value;
                RaiseCanNextChanged();
            }
        }

        public bool NationalIRequired => Settings?.RequiredDocuments?.NationalId ?? false;

        public string NationalIdFront => OnboardingService.GetPhotographPath("NationalIdFront");

        public string NationalIdBack => OnboardingService.GetPhotographPath("NationalIdBack");

        public string NationalIdNumber
        {
            get => Model.NationalIdNumber;

            set
            {
                Model.NationalIdNumber = value;
                RaiseCanNextChanged();
            }
        }

        public DateTime? NationalIdExpiry
        {
            get => Model.NationalIdExpiry;

            set
            {
                Model.NationalIdExpiry = value;
                RaiseCanNextChanged();
            }
        }

        public bool WorkVisaRequired => Settings?.RequiredDocuments?.WorkVisa ?? false;

        public string WorkVisaFront => OnboardingService.GetPhotographPath("WorkVisaFront");

        public string WorkVisaBack => OnboardingService.GetPhotographPath("WorkVisaBack");

        public string WorkVisaNumber
        {
            get => Model.WorkVisaNumber;

            set
            {
                Model.WorkVisaNumber = value;
                RaiseCanNextChanged();
            }
        }

        public DateTime? WorkVisaExpiry
        {
            get => Model.WorkVisaExpiry;

            set
            {
                Model.WorkVisaExpiry = value;
                RaiseCanNextChanged();
            }
        }
        
        public string Company
        {
            get => Model.Company;
            set
            {
                Model.Company = value;
                // Validate does not check Company or StartDate, so changing them re-raises CanNext
                // without changing its value.
                RaisePropertyChanged(nameof(Company));
                RaiseCanNextChanged();
            }
        }

        public DateTime? StartDate
        {
            get => Model.StartDate;
            set
            {
                Model.StartDate = value;
                RaiseCanNextChanged();
            }
        }

        public override bool CanNext => Validate();

        /// <summary>
        /// Each required group needs both photo paths, a non-empty number and an expiry, and groups
        /// that are not required are skipped. Example: with only the national ID required, both
        /// photos and a number but no expiry, it returns false. If no group is required, it returns
        /// true.
        /// </summary>
        private bool Validate()
        {
            if (DriversLicenceRequired)
            {
                if (string.IsNullOrEmpty(DriversLicenceFront) || 
                    string.IsNullOrEmpty(DriversLicenceBack) || 
                    string.IsNullOrEmpty(DriversLicenceNumber) ||
                    DriversLicenceExpiry.HasValue == false)
                {
                    return false;
                }
            }

            if (NationalIRequired)
            {
                if (string.IsNullOrEmpty(NationalIdFront) || 
                    string.IsNullOrEmpty(NationalIdBack) || 
                    string.IsNullOrEmpty(NationalIdNumber) ||
                    NationalIdExpiry.HasValue == false)
                {
                    return false;
                }
            }

            if (WorkVisaRequired)
            {
                if (string.IsNullOrEmpty(WorkVisaFront) || 
                    string.IsNullOrEmpty(WorkVisaBack) || 
                    string.IsNullOrEmpty(WorkVisaNumber) ||
                    WorkVisaExpiry.HasValue == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Saves before navigating, so the Register held by the service includes the documents
        /// entered here; Next itself does not consult CanNext.
        /// </summary>
        public override async void Next()
        {
            Save();
            await _navigationService.Navigate<VehicleDetailsViewModel>();
        }

        public void RefreshPhotos()
        {
            RaisePropertyChanged(() => DriversLicenceFront);
            RaisePropertyChanged(() => DriversLicenceBack);
            RaisePropertyChanged(() => NationalIdFront);
            RaisePropertyChanged(() => NationalIdBack);
            RaisePropertyChanged(() => WorkVisaFront);
            RaisePropertyChanged(() => WorkVisaBack);
            // Validate reads the photo paths, so CanNext has to be re-raised alongside them.
            RaisePropertyChanged(() => CanNext);
        }
    }
}
