/*
 * Drives the phone-verification step: a sign-up request sends a code to the stored mobile number,
 * the user types the code, and Next verifies it, reloads settings and moves on to the personal
 * documents step. The number can be edited in place, but edits are buffered in a private field and
 * only copied into the shared Model and saved when the user confirms. IsBusy is set during both
 * network calls, and its change handler re-raises CanNext and CanResendCode so those actions
 * disable while a request runs.
 */
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Onboarding;
using Quadetro.Phone.ServiceLayers.Platform;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Windows.Input;

namespace Quadetro.Phone.Core.ViewModels.Onboarding
{
    public class VerificationViewModel : OnboardingViewModelBase
    {
        private readonly IMessageBoxService _messageBoxService;

        private readonly IMvxNavigationService _navigationService;

        private readonly ILogger _logger = Logging.Get<VerificationViewModel>();

        /// <summary>
        /// Holds the number typed while editing; it reaches Model only through SaveMobileChanges.
        /// </summary>
        private string _tempMobileNumber;
        private bool _editMobileEnabled;

        public VerificationViewModel(IOnboardingService onboardingService, IMessageBoxService messageBoxService, IMvxNavigationService navigationService) : base(onboardingService, navigationService)
        {

            _messageBoxService = messageBoxService;
            _navigationService = navigationService;
        }

        public override bool CanNext => !IsBusy && !string.IsNullOrEmpty(VerificationCode);

        /// <summary>
        /// Each read of these command properties builds a new MvxCommand.
        /// </summary>
        public ICommand ResendCodeCommand => new MvxCommand(SendSignUp);

        public ICommand EditMobileCommand => new MvxCommand(EditMobile);

        public ICommand SaveMobileChangesCommand => new MvxCommand(SaveMobileChanges);

        public bool CanResendCode => !IsBusy;


        public string VerificationCode
        {
            get => this.Model.VerificationCode;
            set
            {
                this.Model.VerificationCode = value;
                this.RaiseCanNextChanged();
            }
        }

        public string MobileNumber
        {
            get => this.Model.MobileNumber;
            // The setter writes only the buffer, so MobileNumber keeps returning the stored number
            // until changes are saved.
            set => this._tempMobileNumber = value;
        }


        public string FormattedMobileNumber => TranslationService.Format("OnBoarding_VerificationCodeMessage", MobileNumber);

        public bool EditMobileEnabled
        {
            get => _editMobileEnabled;
            set => SetProperty(ref _editMobileEnabled, value);
        }

        public override void Next()
        {
            SendVerification();
        }

        public void Init()
        {
            SendSignUp();
        }

        /// <summary>
        /// Refuses to send while an edit is open or no number is stored. If the request fails, the
        /// error is reported and this screen is closed; IsBusy is reset in every case.
        /// </summary>
        public async void SendSignUp()
        {
            if (EditMobileEnabled)
            {
                _messageBoxService.ShowError(TranslationService.Format("Error"), TranslationService.Format("OnBoarding_CompleMobileNumberEdit"));
                return;
            }
            if (string.IsNullOrEmpty(MobileNumber))
            {
                _messageBoxService.ShowError(TranslationService.Format("Error"), TranslationService.Format("OnBoarding_CompleMobileNumber"));
                return;
            }

            try
            {
                IsBusy = true;

                await OnboardingService.SendSignUpAsync();
            }
            catch (Exception e)
            {
                await HandleExceptionAsync(_logger, e, TranslationService.Format("OnBoarding_ErrorSigningUp"));


                await _navigationService.Close(this);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Leaves edit mode first; an empty or whitespace-only entry is dropped and the stored
        /// number kept. Raising both number properties makes the view show whatever Model now
        /// holds.
        /// </summary>
        private void SaveMobileChanges()
        {
            EditMobileEnabled = false;

            if (!string.IsNullOrWhiteSpace(_tempMobileNumber))
            {
                Model.MobileNumber = _tempMobileNumber;
                Save();
            }
            this.RaisePropertyChanged(() => MobileNumber);
            this.RaisePropertyChanged(() => FormattedMobileNumber);
        }
        private void EditMobile()
        {
            EditMobileEnabled = true;
            this.RaisePropertyChanged(() => MobileNumber);
            this.RaisePropertyChanged(() => FormattedMobileNumber);
        }

        private async void SendVerification()
        {
            // Only a format check: "1234" passes, while "12a4" shows an error without any request
            // being made. The service call itself takes no arguments.
            if (!int.TryParse(Model.VerificationCode, out int verificationCode))
            {
                _messageBoxService.ShowError(TranslationService.Format("Error"), TranslationService.Format("OnBoarding_VerificationCodeError"));
                return;
            }
            try
            {
                IsBusy = true;
                await OnboardingService.VerifyCodeAsync();

                // Settings are loaded only after the code is accepted; a failure in verifying,
                // loading or navigating is reported and leaves the user on this screen.
                await LoadSettings();
                await _navigationService.Navigate<PersonalDocumentsViewModel>();
            }
            catch (Exception e)
            {
                this.HandleException(_logger, e, TranslationService.Format("OnBoarding_ErrorVerifyingCode"));

                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            this.RaisePropertyChanged(() => CanResendCode);
            this.RaiseCanNextChanged();
        }
    }
}
