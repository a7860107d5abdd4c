/*
 * Adds a one-time lookup of other customer addresses to the task view model. After the task item
 * loads, it fetches addresses for the task's phone number through the async web service. It saves
 * the result and a loaded flag on the CourierTask, then stores the task, so a later load of that
 * stored task skips the fetch. IsLoadingOtherAddresses tracks the fetch, and HasOtherAddresses is
 * re-raised once data arrives. Two commands navigate to the other-addresses list or to the full
 * map, both passing the task's Guid through CourierTaskParameter.
 */
using System;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModelsCore
{
    public class TaskWithOtherAddressesViewModel : TaskSmsPhoneViewModelBase
    {
        private readonly ILogger _logger = Logging.Get(typeof(TaskWithOtherAddressesViewModel));
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IAsyncWebService _asyncWebService;
        private readonly IMvxNavigationService _navigationService;
        private bool _isLoadingOtherAddresses;

        protected TaskWithOtherAddressesViewModel(ITaskDataProvider taskDataProvider, IPhoneServices phoneServices, ISettingsProvider settingsProvider, 
            IAsyncWebService asyncWebService, IMvxNavigationService navigationService)
            : base(taskDataProvider, phoneServices, settingsProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _settingsProvider = settingsProvider;
            _asyncWebService = asyncWebService;
            _navigationService = navigationService;
        }

        protected override void OnTaskItemLoaded()
        {
            base.OnTaskItemLoaded();

            // The flag is set only after a successful fetch, so an empty phone or a failed call
            // leaves it false and the next load tries again.
            if (!CourierTask.HasLoadedOtherAddresses)
            {
                LoadOtherAddresses();
            }
        }

        public ICommand SearchForAddressCommand
        {
            get
            {
                // A new MvxCommand is built on every get.
                return new MvxCommand(SearchForAddress);
            }
        }

        public bool HasOtherAddresses
        {
            get
            {
                // The ?. makes a null OtherAddresses compare as false; an empty list is false as
                // well.
                return CourierTask.HasLoadedOtherAddresses && CourierTask.OtherAddresses?.Count > 0;
            }
        }

        public ICommand ViewOtherAddressesComannd
        {
            get
            {
                return new MvxCommand(ViewOtherAddresses);
            }
        }

        public bool IsLoadingOtherAddresses
        {
            get { return _isLoadingOtherAddresses; }
            set { SetProperty(ref _isLoadingOtherAddresses, value); }
        }

        /// <summary>
        /// Because this is async void, the caller in OnTaskItemLoaded does not wait, and exceptions
        /// must be caught here since no task exists for anyone to observe them.
        /// </summary>
        private async void LoadOtherAddresses()
        {
            try
            {
                var countryCode = _settingsProvider.GetQuadetroSettings().EntityInformation.CountryCode;
                // Phone is taken whenever it is non-null, so an empty Phone wins over a filled
                // Mobile and then ends the method at the check below.
                var phone = CourierTask.Phone ?? CourierTask.Mobile;

                if (string.IsNullOrEmpty(phone))
                {
                    // The finally block still runs on this path, setting the already-false loading
                    // flag.
                    return;
                }

                IsLoadingOtherAddresses = true;

                // If PullCustomerAddress throws, the loaded flag and the Store call below are both
                // skipped.
                CourierTask.OtherAddresses = await _asyncWebService.PullCustomerAddress(phone, countryCode);
                CourierTask.HasLoadedOtherAddresses = true;
                _taskDataProvider.Store(CourierTask);

                // HasOtherAddresses has no backing field to raise a change from, so its change is
                // raised by hand after its inputs are updated.
                RaisePropertyChanged(() => HasOtherAddresses);
            }
            catch (Exception error)
            {
                // The bool result is ignored, so an error that HandleCommonException does not
                // match shows no message here.
                await HandleCommonException(_logger, error, "Error Loading Other Addresses");
            }
            finally
            {
                // Runs on every path, clearing the busy indicator even after an error.
                IsLoadingOtherAddresses = false;
            }
        }

        private async void ViewOtherAddresses()
        {
            // From(this) sends the task's Guid with Sync false and an empty SecondParameter.
            await _navigationService.Navigate<ViewOtherAddressesViewModel, object>(CourierTaskParameter.From(this));
        }

        private async void SearchForAddress()
        {
            // The map view model receives "Find" in SecondParameter alongside the task's Guid.
            await _navigationService.Navigate<FullMapViewModel, object>(CourierTaskParameter.From(this, "Find"));
        }
    }
}
