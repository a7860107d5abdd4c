/*
 * Shared base for the onboarding screens. Each subclass reads and writes the one Register and
 * Settings held by the onboarding service, persists them with Save and moves on by overriding
 * Next. CanNext decides whether moving on is allowed, and subclasses call RaiseCanNextChanged
 * after edits so bound views re-check it. The photo commands open the add or view photo screens
 * for a given photo key.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using Quadetro.Phone.Model.Onboarding;
using Quadetro.Phone.ServiceLayers.Onboarding;
using Quadetro.Phone.Core.ViewModelsCore;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    // ReSharper disable once InconsistentNaming
    public abstract class OnboardingViewModelBase : ViewModelBase
    {
        private readonly IOnboardingService _onboardingService;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Names the personal details screen as the first step of onboarding.
        /// </summary>
        public static Type First => typeof (PersonalDetailsViewModel);
        public abstract bool CanNext { get; }

        protected OnboardingViewModelBase(IOnboardingService onboardingService, IMvxNavigationService navigationService)
        {
            _onboardingService = onboardingService;
            _navigationService = navigationService;
        }

        protected IOnboardingService OnboardingService => _onboardingService;

        protected Settings Settings => _onboardingService.Settings;

        protected Register Model => _onboardingService.Register;


        public abstract void Next();

        /// <summary>
        /// The getter builds a new command on every read; the string it is executed with is the
        /// photo key passed to AddPhoto.
        /// </summary>
        public ICommand AddPhotoCommand =>
            new MvxCommand<string>(AddPhoto);

        public ICommand ViewPhotoCommand =>
            new MvxCommand<string>(ViewPhoto);

        protected void Save()
        {
            _onboardingService.SaveRegister();
        }

        protected void RaiseCanNextChanged()
        {
            RaisePropertyChanged(() => CanNext);
        }

        public virtual void Cancel()
        {
            _navigationService.Close(this);
        }

        public async void AddPhoto(string key)
        {
            await _navigationService.Navigate<AddPhotoViewModel, object>(new AddPhotoViewModel.PhotoViewModelParameters { PhotoKey = key });
        }

        public async void ViewPhoto(string key)
        {
            // Uses the same parameter type as AddPhoto, so both photo screens receive the key the
            // same way.
            await _navigationService.Navigate<ViewPhotoViewModel, object>(new AddPhotoViewModel.PhotoViewModelParameters { PhotoKey = key });
        }
        protected async System.Threading.Tasks.Task LoadSettings()
        {
            await _onboardingService.LoadSettingsAsync();
        }
    }
}
