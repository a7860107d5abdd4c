/*
 * Backs the onboarding step where the user picks a vehicle type, manufacturer, model and year,
 * enters plate, registration and insurance details, and supplies document and vehicle photos. Each
 * editable property writes straight into the shared onboarding Model and then calls
 * RaiseCanNextChanged, so that CanNext re-runs Validate after the edit. Selections are stored only
 * as ids and resolved on read against the current lists. The search methods replace those lists
 * with filtered copies of the service settings. Photo paths are fetched from the service on every
 * read, so RefreshPhotos has to be called after photos change for bindings to update.
 */
using Quadetro.Phone.Model.Onboarding;
using Quadetro.Phone.ServiceLayers.Onboarding;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    public sealed class VehicleDetailsViewModel : OnboardingViewModelBase
    {
        /// <summary>
        /// Backing field so the Vehicles setter can raise change notification; it holds either the
        /// full manufacturer list or a search-filtered copy.
        /// </summary>
        private List<Model.Onboarding.Vehicle> _vehicles;
        private readonly IMvxNavigationService _navigationService;

        public VehicleDetailsViewModel(IOnboardingService onboardingService, IMvxNavigationService navigationService) : base(onboardingService, navigationService)
        {
            _navigationService = navigationService;

            VehicleYears = new List<string>();

            // Fills 40 years counting back from the current one, newest first: if the current year
            // is Y, the list runs Y, Y-1, … Y-39.
            for (int i = 0; i < 40; i++)
            {
                VehicleYears.Add((DateTime.Now.Year - i).ToString());
            }

            // Vehicles must be set before VehicleModels, because the Vehicle getter used on the
            // next line looks the stored manufacturer id up in Vehicles; without settings both
            // lists stay null and nothing resolves.
            Vehicles = OnboardingService.Settings?.Vehicles;
            VehicleTypes = OnboardingService.Settings?.VehicleTypes;
            VehicleModels = this.Vehicle?.Models;
        }

        public List<VehicleType> VehicleTypes { get; set; }

        public VehicleType VehicleType
        {
            // Resolves the stored id against the current, possibly filtered, VehicleTypes, so a
            // chosen type hidden by a search reads as null and Validate fails until the filter
            // shows it again.
            get => this.Model.VehicleTypeId == null ? null : VehicleTypes?.FirstOrDefault(t => t.Id == this.Model.VehicleTypeId);
            set
            {
                this.Model.VehicleTypeId = value?.Id;
                this.RaiseCanNextChanged();
            }
        }

        public string VehiclePlateNumber
        {
            get => this.Model.VehiclePlateNumber;
            set
            {
                this.Model.VehiclePlateNumber = value;
                this.RaiseCanNextChanged();
            }
        }

        public List<Model.Onboarding.Vehicle> Vehicles
        {
            get => _vehicles;
            set { _vehicles = value; this.RaisePropertyChanged(nameof(this.Vehicles)); }
        }

        public Model.Onboarding.Vehicle Vehicle
        {
            get => this.Model.VehicleManufacturerId == null ? null : Vehicles?.FirstOrDefault(t => t.Id == this.Model.VehicleManufacturerId);
            set
            {
                // Clearing stores -1 rather than null, so the getter still performs the lookup.
                // Changing manufacturer swaps the model list but keeps VehicleModelId; that id
                // resolves to null unless the new list contains it, which is why VehicleModel is
                // re-raised.
                this.Model.VehicleManufacturerId = value?.Id ?? -1;
                VehicleModels = value?.Models;
                RaiseCanNextChanged();
                RaisePropertyChanged(nameof(Vehicle));
                RaisePropertyChanged(nameof(VehicleModels));
                RaisePropertyChanged(nameof(VehicleModel));
            }
        }

        /// <summary>
        /// Plain auto-property with no notification; code that replaces it raises VehicleModels
        /// itself, as the Vehicle setter and model search do.
        /// </summary>
        public List<VehicleModel> VehicleModels { get; set; }
        public VehicleModel VehicleModel
        {
            get => this.Model.VehicleModelId == null ? null : VehicleModels?.FirstOrDefault(t => t.Id == this.Model.VehicleModelId);
            set
            {
                this.Model.VehicleModelId = value?.Id;
                this.RaiseCanNextChanged();
            }
        }

        public List<string> VehicleYears { get; }
        public string VehicleYear
        {
            get => this.Model.VehicleYear;
            set
            {
                this.Model.VehicleYear = value;
                this.RaiseCanNextChanged();
            }
        }
        /// <summary>
        /// Each Required flag falls back to false when settings or RequiredDocuments are missing,
        /// and Validate then skips that document group.
        /// </summary>
        public bool VehiclePhotoRequired => Settings?.RequiredDocuments?.VehiclePhotos ?? false;
        /// <summary>
        /// Each photo is looked up with its own property name as the key; a null or empty path
        /// counts as not yet taken.
        /// </summary>
        public string VehiclePhoto1 => OnboardingService.GetPhotographPath(nameof(VehiclePhoto1));
        public string VehiclePhoto2 => OnboardingService.GetPhotographPath(nameof(VehiclePhoto2));
        public string VehiclePhoto3 => OnboardingService.GetPhotographPath(nameof(VehiclePhoto3));
        public string VehiclePhoto4 => OnboardingService.GetPhotographPath(nameof(VehiclePhoto4));
        public bool VehicleInsuranceRequired => Settings?.RequiredDocuments?.InsuranceDocument ?? false;
        public string VehicleInsuranceCover => OnboardingService.GetPhotographPath(nameof(VehicleInsuranceCover));

        public string VehicleInsuranceSignature =>
            OnboardingService.GetPhotographPath(nameof(VehicleInsuranceSignature));

        public string VehicleInsuranceNumber
        {
            get => this.Model.VehicleInsuranceNumber;
            set
            {
                this.Model.VehicleInsuranceNumber = value;
                this.RaiseCanNextChanged();

            }
        }

        public DateTime? VehicleInsuranceExpiry
        {
            get => this.Model.VehicleInsuranceExpiry;
            set
            {
                this.Model.VehicleInsuranceExpiry = value;
                this.RaiseCanNextChanged();
            }
        }

        public bool VehicleRegistrationRequired => Settings?.RequiredDocuments?.RegistrationDocument ?? false;

        public string VehicleRegistrationCover => OnboardingService.GetPhotographPath(nameof(VehicleRegistrationCover));
        public string VehicleRegistrationSignature => OnboardingService.GetPhotographPath(nameof(VehicleRegistrationSignature));
        public string VehicleRegistrationNumber
        {
            get => this.Model.VehicleRegistrationNumber;
            set
            {
                this.Model.VehicleRegistrationNumber = value;
                this.RaiseCanNextChanged();
            }
        }

        public DateTime? VehicleRegistrationExpiry
        {
            get => this.Model.VehicleRegistrationExpiry;
            set
            {
                this.Model.VehicleRegistrationExpiry = value;
                this.RaiseCanNextChanged();
            }
        }


        public override bool CanNext => Validate();

        /// <summary>
        /// Checks run in a fixed order and return false at the first gap: type, manufacturer, model
        /// and plate first, then registration, insurance and photo groups only when required. With
        /// no document flags set, those four values are enough; VehicleYear is never checked.
        /// </summary>
        private bool Validate()
        {
            if (VehicleType == null)
            {
                return false;
            }

            if (Vehicle == null)
            {
                return false;
            }

            if (VehicleModel == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(VehiclePlateNumber))
            {
                return false;
            }

            if (VehicleRegistrationRequired)
            {
                if (string.IsNullOrEmpty(VehicleRegistrationCover) ||
                    string.IsNullOrEmpty(VehicleRegistrationSignature) ||
                    string.IsNullOrEmpty(VehicleRegistrationNumber) ||
                    VehicleRegistrationExpiry == null)
                {
                    return false;
                }
            }

            if (VehicleInsuranceRequired)
            {
                if (string.IsNullOrEmpty(VehicleInsuranceSignature) ||
                    string.IsNullOrEmpty(VehicleInsuranceCover) ||
                    string.IsNullOrEmpty(VehicleInsuranceNumber) ||
                    VehicleInsuranceExpiry == null)
                {
                    return false;
                }
            }

            if (VehiclePhotoRequired)
            {
                if (string.IsNullOrEmpty(VehiclePhoto1) ||
                    string.IsNullOrEmpty(VehiclePhoto2) ||
                    string.IsNullOrEmpty(VehiclePhoto3) ||
                    string.IsNullOrEmpty(VehiclePhoto4))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Save runs before navigation starts; as async void, callers do not wait for the
        /// navigation.
        /// </summary>
        public override async void Next()
        {
            Save();
            await _navigationService.Navigate<SubmitViewModel>();
        }


        /// <summary>
        /// The path properties hold no state of their own, so views only see new photos after this
        /// re-raises them; raising CanNext picks up newly met photo requirements.
        /// </summary>
        public void RefreshPhotos()
        {
            this.RaisePropertyChanged(() => VehiclePhoto1);
            this.RaisePropertyChanged(() => VehiclePhoto2);
            this.RaisePropertyChanged(() => VehiclePhoto3);
            this.RaisePropertyChanged(() => VehiclePhoto4);

            this.RaisePropertyChanged(() => VehicleInsuranceCover);
            this.RaisePropertyChanged(() => VehicleInsuranceSignature);

            this.RaisePropertyChanged(() => VehicleRegistrationCover);
            this.RaisePropertyChanged(() => VehicleRegistrationSignature);

            this.RaisePropertyChanged(() => CanNext);
        }


        /// <summary>
        /// Keeps types whose names contain args, ignoring case under the current culture, sorted by
        /// name; an empty string keeps every type, while a null args makes string.Contains throw.
        /// </summary>
        public void VehicleTypeSearchTextChanged(string args)
        {
            VehicleTypes = OnboardingService.Settings?.VehicleTypes?
                .Where(v => v.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(v => v.Name).ToList();
            this.RaisePropertyChanged(() => VehicleTypes);
        }
        /// <summary>
        /// No explicit raise here because the Vehicles setter already notifies.
        /// </summary>
        public void VehicleManufacturerSearchTextChanged(string args)
        {
            Vehicles = OnboardingService.Settings?.Vehicles?
                .Where(v => v.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(v => v.Name).ToList();
        }


        /// <summary>
        /// Filters the models of the currently resolved manufacturer; with none selected the list
        /// becomes null.
        /// </summary>
        public void VehicleModelSearchTextChanged(string args)
        {
            VehicleModels = Vehicle?.Models?
                .Where(v => v.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(v => v.Name).ToList();

            this.RaisePropertyChanged(() => VehicleModels);
        }
    }
}
