/*
 * Shows one stored photograph, chosen by the key passed to Init, and lets the user delete it;
 * CanNext is always false and Next does nothing, so there is no forward step.
 */
using Quadetro.Phone.ServiceLayers.Onboarding;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Windows.Input;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    public class ViewPhotoViewModel : OnboardingViewModelBase
    {
        private string _key;
        private readonly IMvxNavigationService _navigationService;

        public ViewPhotoViewModel(IOnboardingService onboardingService, IMvxNavigationService navigationService) : base(onboardingService, navigationService)
        {
            _navigationService = navigationService;
        }

        public override bool CanNext => false;

        public override void Next()
        {

        }

        public void Init(AddPhotoViewModel.PhotoViewModelParameters parameters)
        {
            _key = parameters.PhotoKey;
            this.RaisePropertyChanged(() => Path);
        }

        public string Key => _key;
    
        /// <summary>
        /// Null until Init supplies a key; after that, the service is asked for the path on each
        /// read.
        /// </summary>
        public string Path => _key == null ? null : OnboardingService.GetPhotographPath(_key);

        public void Delete()
        {
            // The photo is deleted before the screen closes; Close is not awaited.
            OnboardingService.DeletePhotograph(_key);
            _navigationService.Close(this);
        }
    }
}
