/*
 * Runs the final onboarding step. Init sends the Register to the onboarding service with IsBusy
 * set, and on failure reports the error and closes the screen. CanNext stays false while the
 * submission is in progress. Next resets the onboarding service before returning to sign-on.
 */
using System;
using Quadetro.Phone.ServiceLayers.Onboarding;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.ServiceLayers.Platform;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    public class SubmitViewModel : OnboardingViewModelBase
    {
        private readonly IMvxNavigationService _navigationService;
        private readonly ILogger _logger = Logging.Get<SubmitViewModel>();

        public SubmitViewModel(IOnboardingService onboardingService, IMvxNavigationService navigationService) : base(onboardingService, navigationService)
        {
            _navigationService = navigationService;
        }

        public string FirstName => Model.FirstName;

        public override bool CanNext => !IsBusy;

        public override async void Next()
        {
            OnboardingService.Reset();

            // On tablets, sign-on is opened with a bundle carrying dumpStack=true; on other
            // devices it is opened with no parameters.
            if (Mvx.IoCProvider.Resolve<IDeviceInfo>().DeviceType == DeviceType.Tablet)
            {
                await _navigationService.Navigate<SignOnViewModel>(new MvxBundle(new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "dumpStack", "true" }
                }));
            }
            else
            {
                await _navigationService.Navigate<SignOnViewModel>();
            }
        }

        /// <summary>
        /// Overridden so that IsBusy changes reported here also re-raise CanNext, which is derived
        /// from IsBusy.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            RaiseCanNextChanged();
        }

        public void Init()
        {
            Submit();
        }

        private async void Submit()
        {
            try
            {
                IsBusy = true;
                await OnboardingService.SendRegister();
            }
            catch (Exception e)
            {
                HandleException(_logger, e, TranslationService.Format("OnBoarding_ErrorSubmittingRegistration"));
                // The finally block still clears IsBusy after the screen is closed.
                await _navigationService.Close(this);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
