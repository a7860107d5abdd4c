/*
 * Adds calling, texting and map navigation to a task screen, based on the phone and mobile numbers
 * of the current CourierTask. When the task item loads, the numbers are turned into
 * PhoneNumberViewModel entries. With more than one entry, Phone and Sms open a selector whose
 * entries are all set to the chosen action, instead of acting directly. Entity settings steer
 * calls: a call redirect URL sends them through PhoneNumberViewModel.StartCallRedirect, and the
 * hide-phone-number flag blocks direct calls.
 */
namespace Quadetro.Phone.Core.ViewModelsCore
{
    using System;
    using System.Collections.Generic;
    using MvvmCross;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using Quadetro.Phone.Model;
    using Quadetro.Phone.Core.ViewModels.DataTemplate;
    using Quadetro.Phone.ServiceLayers.Settings;
    using Quadetro.Phone.ServiceLayers.Platform;
    using Quadetro.Phone.ServiceLayers.TaskData;

    public abstract class TaskSmsPhoneViewModelBase : Quadetro.Phone.Core.ViewModels.TaskViewModelBase
    {
        private bool _hidePhoneNumber;
        private bool _phoneMobileSelectorVisible = false;
        /// <summary>
        /// Undefined until a selector is opened. It drives ActionText.
        /// </summary>
        private PhoneNumberViewModel.PhoneAction _phoneAction = PhoneNumberViewModel.PhoneAction.Undefined;
        protected readonly IPhoneServices _phoneServices;
        protected readonly ISettingsProvider _settingsProvider;
        private readonly IMvxNavigationService _navigationService;

        protected TaskSmsPhoneViewModelBase(
            ITaskDataProvider taskDataProvider,
            IPhoneServices phoneServices,
            ISettingsProvider settingsProvider,
            IMvxNavigationService navigationService
            ) : base(taskDataProvider, navigationService)
        {
            _settingsProvider = settingsProvider;

            _phoneServices = phoneServices;
            this._navigationService = navigationService;

            // Read once at construction, so later changes to the setting are not reflected.
            this._hidePhoneNumber = Mvx.IoCProvider.Resolve<ISettingsProvider>().GetQuadetroSettings().EntityInformation.HidePhoneNumber;
        }

        public string PhoneNumber
        {
            get { return CourierTask.Phone; }
        }

        public string MobileNumber
        {
            get { return CourierTask.Mobile; }
        }

        public bool HasPhoneNumber
        {
            get { return !String.IsNullOrEmpty(CourierTask.Phone); }
        }

        public bool HasMobileNumber
        {
            get { return !String.IsNullOrEmpty(CourierTask.Mobile); }
        }

        public string ActionText
        {
            get
            {
                // For example, PhoneAction.Sms is shown as "SMS".
                return this._phoneAction.ToString().ToUpper();
            }
        }

        public bool HidePhoneNumber
        {
            get
            {
                return this._hidePhoneNumber;
            }
        }

        public bool PhoneMobileSelectorVisible
        {
            get
            {
                return this._phoneMobileSelectorVisible;
            }
            set
            {
                _phoneMobileSelectorVisible = value;
                RaisePropertyChanged("PhoneMobileSelectorVisible");
            }
        }

        public bool CanPhone
        {
            get
            {
                // Sms uses the same test, so a task with only a landline number still enables
                // texting.
                return !String.IsNullOrEmpty(PhoneNumber) || !String.IsNullOrEmpty(MobileNumber);
            }
        }

        public bool CanSms
        {
            get
            {
                return CanPhone;
            }
        }

        public async void Phone()
        {
            // The redirect path skips both the hide-number check and the selector. IsBusy is
            // cleared in finally even if the redirect throws.
            if (!String.IsNullOrEmpty(_settingsProvider.GetQuadetroSettings().EntityInformation.PhoneCallRedirectURL))
            {
                try
                {
                    IsBusy = true;
                    await PhoneNumberViewModel.StartCallRedirect(this.CourierTask);
                }
                finally
                {
                    IsBusy = false;
                }
            }
            else
            {
                if (HidePhoneNumber)
                {
                    Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowMessage(TranslationService.Format("Messages_Unavailable"), TranslationService.Format("Messages_CallingUnavailable"));
                    return;
                }
                else
                {
                    // A second press while the selector is open closes it instead of dialing.
                    if (this.PhoneMobileSelectorVisible)
                    {
                        this.ClosePhoneMobileSelector();
                        return;
                    }

                    // With one number or none, the call goes straight out, preferring the phone
                    // over the mobile. For example, an empty phone with a mobile set dials the
                    // mobile.
                    if (this._phoneNumbers != null && this._phoneNumbers.Count > 1)
                    {
                        this.SetPhoneAction(PhoneNumberViewModel.PhoneAction.Phone);
                        this.PhoneMobileSelectorVisible = true;
                    }
                    else
                    {
                        PhoneNumberViewModel.StartCall(new CourierTask[] { CourierTask }, !String.IsNullOrEmpty(PhoneNumber) ? PhoneNumber : MobileNumber);
                    }
                }
            }
        }

        public void Sms()
        {
            if (this.PhoneMobileSelectorVisible)
            {
                this.ClosePhoneMobileSelector();
                return;
            }

            // Texting never goes through the redirect. A redirect URL or hidden numbers only keep
            // the selector from opening, and the SMS is then started directly with the phone
            // number, or with the mobile when the phone is empty.
            if (this._phoneNumbers != null && this._phoneNumbers.Count > 1)
            {
                if (string.IsNullOrEmpty(this._settingsProvider?.GetQuadetroSettings()?.EntityInformation?.PhoneCallRedirectURL) 
                    && !this.HidePhoneNumber)
                {
                    this.SetPhoneAction(PhoneNumberViewModel.PhoneAction.Sms);
                    this.PhoneMobileSelectorVisible = true;
                    return;
                }
            }
            PhoneNumberViewModel.StartSms(new CourierTask[] { CourierTask }, !String.IsNullOrEmpty(PhoneNumber) ? PhoneNumber : MobileNumber);
        }

        public virtual void StartNavigation()
        {
            // The task is marked as having used directions before the platform service starts
            // navigation to its coordinates.
            this.CourierTask.NavigationDirectionsUsed = true;
            _phoneServices.StartNavigation(Longtitude, Latitude, CourierTask);
        }

        public void ClosePhoneMobileSelector()
        {
            this.PhoneMobileSelectorVisible = false;
        }

        private List<PhoneNumberViewModel> _phoneNumbers;
        public List<PhoneNumberViewModel> PhoneNumbers
        {
            get { return this._phoneNumbers; }
        }

        bool _phoneNumberListVisible;

        public PhoneNumberViewModel FirstPhoneNumber
        {
            get
            {
                // Needs the list built by OnTaskItemLoaded. Returns null only when that list is
                // empty.
                if (this._phoneNumbers.Count > 0)
                {
                    return this._phoneNumbers[0];
                }
                return null;
            }
        }

        protected override void OnTaskItemLoaded()
        {
            // The numbers are built before the base handling runs, so the list is already in place
            // by then.
            SetupPhoneNumbers();
            base.OnTaskItemLoaded();
        }

        private void SetupPhoneNumbers()
        {
            this._phoneNumbers = PhoneNumberViewModel.GeneratePhoneNumbersListFromTask(CourierTask);
            RaisePropertyChanged<List<PhoneNumberViewModel>>(() => PhoneNumbers);
            RaisePropertyChanged(() => FirstPhoneNumber);
        }

        private void SetPhoneAction(PhoneNumberViewModel.PhoneAction action)
        {
            // Without a loaded list the current action is left unchanged.
            if (_phoneNumbers == null)
            {
                return;
            }

            this._phoneAction = action;
            RaisePropertyChanged(() => ActionText);
            // Each selector entry is switched to the same action.
            foreach (var i in _phoneNumbers)
            {
                i.SetAction(action);
            }
        }
    }
    
}
