using Quadetro.Phone.ServiceLayers.Onboarding;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    /// <summary>
    /// Takes the photo of one document side and stores it, with the thumbnail the view makes,
    /// under the key the previous screen passed.
    /// </summary>
    public class AddPhotoViewModel : OnboardingViewModelBase
    {
        private readonly IMvxNavigationService _navigationService;
        private string _key;

        public AddPhotoViewModel(IOnboardingService onboardingService, IMvxNavigationService navigationService) : base(onboardingService, navigationService)
        {
            _navigationService = navigationService;
        }

        public class PhotoViewModelParameters
        {
            public string PhotoKey { get; set; }
        }

        public override void Prepare(object parameter)
        {
            _key = (parameter as PhotoViewModelParameters)?.PhotoKey;
            base.Prepare(parameter);
        }

        public override bool CanNext => false;

        public override void Next()
        {
        }

        /// <summary>
        /// Replaces any photo already stored under the key, then goes back; the previous screen
        /// refreshes its photo paths when it shows again.
        /// </summary>
        public void StorePhoto(byte[] imageBytes, byte[] thumbnailImageBytes)
        {
            if (_key == null || imageBytes == null)
                return;

            if (thumbnailImageBytes != null)
                OnboardingService.SetPhotograph(_key, imageBytes, thumbnailImageBytes);
            else
                OnboardingService.SetPhotograph(_key, imageBytes);
            _navigationService.Close(this);
        }
    }
}
