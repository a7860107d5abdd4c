/*
 * Collects name, mobile number, email, country, city and postal code for the first onboarding
 * step. Each edit is written straight into the shared Register and re-raises CanNext, so the Next
 * button tracks completeness. Init starts an async country load that fills a cached full list and
 * the Countries list that search text narrows. Choosing a country clears the city and pre-fills
 * the mobile number with that country's calling prefix. Next asks for confirmation before saving
 * and moving to verification, and Cancel resets the onboarding service before closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Quadetro.Phone.Model.Onboarding;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.ServiceLayers.Onboarding;
using Quadetro.Phone.ServiceLayers.Platform;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    // ReSharper disable once InconsistentNaming
    public sealed class PersonalDetailsViewModel : OnboardingViewModelBase
    {
        private readonly ILogger _logger = Logging.Get<PersonalDetailsViewModel>();
        private readonly IMessageBoxService _messageBoxService;
        private readonly IMvxNavigationService _navigationService;
        private IList<Country> _countries;
        private List<Country> _allCountries;

        public ICommand CitySearchCommand => new MvxCommand(async () => await _navigationService.Navigate<CitySearchViewModel>());

        public PersonalDetailsViewModel(IOnboardingService onboardingService, IMessageBoxService messageBoxService, IMvxNavigationService navigationService) : base(onboardingService, navigationService)
        {
            _messageBoxService = messageBoxService;
            _navigationService = navigationService;
        }

        public string FirstName
        {
            get => Model.FirstName;
            set
            {
                Model.FirstName = value;
                RaiseCanNextChanged();
            }
        }

        public string LastName
        {
            get => Model.LastName;
            set
            {
                Model.LastName = value;
                RaiseCanNextChanged();
            }
        }

        public string MobileNumber
        {
            get => Model.MobileNumber;
            set
            {
                Model.MobileNumber = value;
                RaiseCanNextChanged();
                RaisePropertyChanged(nameof(MobileNumber));
                // MobileNumberError is derived from MobileNumber, so it is re-raised here to
                // refresh the error text.
                RaisePropertyChanged(() => MobileNumberError);
            }
        }

        private string PhoneNumberNotNumeric = TranslationService.Format("OnBoarding_PhoneNumberNotNumeric");
        public string MobileNumberError
        {
            get
            {
                string result = null;

                if (!string.IsNullOrEmpty(MobileNumber))
                {
                    // Accepts only digits, whitespace and '+'. For example, "+12 345" gives no
                    // error, while "12-345" returns the not-numeric message; empty or null input
                    // gives no error.
                    bool isAllDigits = MobileNumber.Cast<char>().All(c => char.IsDigit(c) || Char.IsWhiteSpace(c) || c == '+');

                    if (!isAllDigits)
                    {
                        result = PhoneNumberNotNumeric;
                    }
                }

                return result;
            }
        }

        public string Email
        {
            get => Model.Email;
            set
            {
                Model.Email = value;
                RaiseCanNextChanged();
                RaisePropertyChanged(() => EmailError);
            }
        }

        private string InvalidEmail = TranslationService.Format("OnBoarding_InvalidEmail");

        public string EmailError
        {
            get
            {
                string result = null;

                if (!string.IsNullOrEmpty(Email))
                {
                    if (!Regex.IsMatch(Email, ".+@.+\\..+$"))
                    {
                        result = InvalidEmail;
                    }
                }

                return result;
            }
        }

        public Country Country
        {
            get => Model.Country;
            set
            {
                // Clearing City first goes through the City setter, so HasCity and CanNext
                // listeners are notified before the country changes, and a city from the previous
                // country does not survive a switch.
                City = null;
                Model.Country = value;
                RaiseCanNextChanged();
                RaisePropertyChanged(nameof(Country));
                RaisePropertyChanged(() => HasCountry);
                RaisePropertyChanged(() => PostalCodeRequired);

                if (Country != null)
                {
                    // Replaces any typed number with the new country's calling prefix, and through
                    // the MobileNumber setter refreshes MobileNumberError and CanNext.
                    MobileNumber = Country.InternationalCallingPrefix;
                }
            }
        }

        public bool HasCountry
        {
            get { return Country != null; }
        }

        public IList<Country> Countries
        {
            get => _countries;
            private set => SetProperty(ref _countries, value, nameof(Countries));
        }

        public string City
        {
            get => Model.City;
            set
            {
                Model.City = value;
                RaiseCanNextChanged();
                RaisePropertyChanged(nameof(City));
                RaisePropertyChanged(() => HasCity);
            }
        }

        public bool HasCity
        {
            // Only null counts as no city; an empty string gives true here, although CanNext
            // requires a non-empty city.
            get => Model.City != null;
        }

        public string PostalCode
        {
            get => Model.PostalCode;
            set
            {
                Model.PostalCode = value;
                RaiseCanNextChanged();
            }
        }
        
        /// <summary>
        /// With no country selected, the postal code is treated as required.
        /// </summary>
        public bool PostalCodeRequired => (Country?.PostCodeRequired) ?? true;

        /// <summary>
        /// Country.PostCodeRequired is read only after the Country != null check, so the &amp;&amp;
        /// chain avoids a null dereference. Example: a country with PostCodeRequired false and an
        /// empty PostalCode still passes.
        /// </summary>
        public override bool CanNext =>
            !string.IsNullOrEmpty(FirstName) &&
            !string.IsNullOrEmpty(LastName) &&
            !string.IsNullOrEmpty(MobileNumber) &&
            !string.IsNullOrEmpty(Email) &&
            Country != null &&
            !string.IsNullOrEmpty(Model.City) &&
            (Country.PostCodeRequired == false || !string.IsNullOrEmpty(PostalCode) );

        public override void Next()
        {
            DoNext();
        }

        private async void DoNext()
        {
            // A true result from the confirmation dialog ends here without saving or navigating;
            // only a false result goes on to save the Register and open verification.
            if (await _messageBoxService.ShowOkCancelAsync(TranslationService.Format("OnBoarding_MobileNumberVerification"), TranslationService.Format("OnBoarding_MobileNumberVerificationMessage", MobileNumber)))
            {
                return;
            }

            Save();
            await _navigationService.Navigate<VerificationViewModel>();
        }

        public override void Cancel()
        {
            OnboardingService.Reset();
            base.Cancel();
        }

        public void Init()
        {
            LoadCountriesAsync();
        }

        /// <summary>
        /// Being async void, it cannot be awaited by Init, so load failures are handled inside the
        /// catch rather than thrown to the caller. The early return still runs finally, which
        /// clears IsBusy.
        /// </summary>
        private async void LoadCountriesAsync()
        {
            try
            {
                // Countries are fetched once per view model; later Init calls reuse the cached
                // list.
                if (_allCountries != null)
                {
                    return;
                }

                IsBusy = true;
                _allCountries = await OnboardingService.LoadCountriesAsync();
                Countries = _allCountries.OrderBy(c => c.Name).ToList();
            }
            catch (Exception e)
            {
                HandleException(_logger, e, TranslationService.Format("OnBoarding_ErrorLoadingCountries"));
                // After a failed load _allCountries stays null, so CountrySearchTextChanged does
                // nothing.
                await _navigationService.Close(this);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public void CountrySearchTextChanged(string s)
        {
            if (_allCountries == null)
            {
                return;
            }

            // Filters the full list rather than the current filtered one, so deleting characters
            // widens the result again; an empty search string matches every country.
            Countries = _allCountries.Where(r => r.Name.Contains(s, StringComparison.CurrentCultureIgnoreCase)).OrderBy(r => r.Name).ToList();
        }

        /// <summary>
        /// Re-raises City, HasCity and MobileNumber from the Register, so bindings pick up values
        /// written there while this screen was not raising notifications, and re-checks CanNext.
        /// </summary>
        public void OnNavigatedTo()
        {
            RaisePropertyChanged(() => City);
            RaisePropertyChanged(() => HasCity);
            RaisePropertyChanged(() => MobileNumber);
            RaiseCanNextChanged();
        }
    }
}
