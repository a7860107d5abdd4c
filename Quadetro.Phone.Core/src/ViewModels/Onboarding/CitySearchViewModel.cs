using System;
using System.Collections.Generic;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Onboarding;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    /// <summary>
    /// Looks up cities of the country chosen in the registration; picking one sets it on the
    /// registration and goes back to the personal details.
    /// </summary>
    public sealed class CitySearchViewModel : OnboardingViewModelBase
    {
        private readonly ILogger _logger = Logging.Get<CitySearchViewModel>();
        private readonly IMvxNavigationService _navigationService;
        private IList<string> _cities = new List<string>();
        private string _searchText;

        public CitySearchViewModel(IOnboardingService onboardingService, IMvxNavigationService navigationService) : base(onboardingService, navigationService)
        {
            _navigationService = navigationService;
        }

        public IList<string> Cities
        {
            get => _cities;
            private set => SetProperty(ref _cities, value, nameof(Cities));
        }

        public override bool CanNext => false;

        public override void Next()
        {
        }

        /// <summary>
        /// Each change searches again; an answer for text that has since changed is dropped.
        /// </summary>
        public async void SearchTextChanged(string s)
        {
            _searchText = s;
            try
            {
                IsBusy = true;
                var cities = await OnboardingService.LoadCitiesAsync(s ?? string.Empty);
                if (_searchText == s)
                {
                    Cities = cities ?? new List<string>();
                }
            }
            catch (Exception e)
            {
                HandleException(_logger, e, TranslationService.Format("OnBoarding_ErrorLoadingCities"));
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string SelectedCity
        {
            get => Model.City;
            set
            {
                if (string.IsNullOrEmpty(value))
                    return;

                Model.City = value;
                _navigationService.Close(this);
            }
        }
    }
}
