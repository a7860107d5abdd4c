/*
 * Represents one started stop built from a non-empty array of courier tasks. Every display
 * property reads only the first task, and any further tasks count as other shipments. Call, SMS
 * and directions go to callbacks supplied by the creator. Update and cancel go through the
 * ConfirmedRouteViewModel, and the remaining commands navigate to detail, map or collection-action
 * screens. Update picks its path from the first task's type and the StartTaskNewFlow setting,
 * while the phone number list is built once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Collections.ObjectModel;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Core.ViewModels.OtherShipments;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    public class StartedTaskViewModel : MvxViewModel
    {
        private readonly ConfirmedRouteViewModel _confirmedRoute;
        /// <summary>
        /// The call, SMS and directions callbacks receive this instance, so the creator can read
        /// ActionText, the numbers or the location from it. They are invoked null-conditionally, so
        /// a null callback makes the command do nothing.
        /// </summary>
        private readonly Action<StartedTaskViewModel> _call;
        private readonly Action<StartedTaskViewModel> _sms;
        private readonly Action<StartedTaskViewModel> _directions;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;
        public List<PhoneNumberViewModel> _phoneNumbers;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IMvxNavigationService _navigationService;
        private readonly ILocationTracker _locationTracker;

        public StartedTaskViewModel(ConfirmedRouteViewModel confirmedRoute, CourierTask[] model, Action<StartedTaskViewModel> call, Action<StartedTaskViewModel> sms, Action<StartedTaskViewModel> directions, IMessageBoxService messageBoxService, ISettingsProvider settingsProvider, ITranslationService translationService, IMvxNavigationService navigationService, ILocationTracker locationTracker)
        {
            _confirmedRoute = confirmedRoute;
            _call = call;
            _sms = sms;
            _directions = directions;
            _messageBoxService = messageBoxService;
            _translationService = translationService;
            _settingsProvider = settingsProvider;
            _navigationService = navigationService;
            _locationTracker = locationTracker;

            // This guard makes Model[0] valid for every property below, so it must run before
            // SetupPhoneNumbers reads the first task. It relies on _translationService already
            // being assigned above.
            if (model == null || model.Length == 0)
                throw new Exception(_translationService.Format("Messages_CannotStartTaskWithNoTask"));
            Model = model;
            SetupPhoneNumbers();
        }

        public CourierTask[] Model { get; }

        /// <summary>
        /// Each getter builds a new MvxCommand on every read; the commands keep no state of their
        /// own and act only through this instance.
        /// </summary>
        public ICommand CallCommand => new MvxCommand(Call);
        public ICommand SmsCommand => new MvxCommand(Sms);
        public ICommand DirectionsCommand => new MvxCommand(() => _directions?.Invoke(this));
        public ICommand UpdateCommand => new MvxCommand(Update);
        public ICommand CancelCommand => new MvxCommand(Cancel);
        public ICommand ShowOtherShipmentsCommand => new MvxCommand(ShowOtherShipments);
        public ICommand OpenCommand => new MvxCommand(Open);
        public ICommand OpenMapCommand => new MvxCommand(OpenMap);
        public ICommand FindLocationCommand => new MvxCommand(FindLocation);

        /// <summary>
        /// Prefers the delivery's Hawb and falls back to the collection reference; it is null when
        /// neither detail object exists or both values are null.
        /// </summary>
        public string Waybill => Model[0].DeliveryDetails?.Hawb ?? Model[0].CollectionDetails?.CollectionReference;
        public string Customer => Model[0].Customer;
        public string Address => Model[0].Address;

        public string PhoneNumber => Model[0].Phone;
        public string MobileNumber => Model[0].Mobile;
        /// <summary>
        /// A number counts as present only when it is non-null and non-empty; HasNumber is true if
        /// either the phone or the mobile qualifies.
        /// </summary>
        public bool HasPhoneNumber => !string.IsNullOrEmpty(Model[0].Phone);
        public bool HasMobileNumber => !string.IsNullOrEmpty(Model[0].Mobile);
        public bool HasNumber => HasPhoneNumber || HasMobileNumber;

        /// <summary>
        /// With three tasks, HasOtherShipments is true and OtherShipmentsCount is 2, which is
        /// passed as the format argument of the "and others" text.
        /// </summary>
        public bool HasOtherShipments => Model.Length > 1;
        public int OtherShipmentsCount => Model.Length - 1;
        public string OtherShipmentsCountFormatted => _translationService.Format("MyRoute_AndOtherShipments", OtherShipmentsCount);
        
        /// <summary>
        /// Call and Sms set this just before invoking their callback, so the callback can tell
        /// which action was chosen.
        /// </summary>
        public string ActionText { get; private set; }

        /// <summary>
        /// The translation key comes from the first task's type; any type outside the three cases
        /// gets the "Error" text.
        /// </summary>
        public string Type
        {
            get
            {
                switch (Model[0].Type)
                {
                    case CourierTaskType.Collection:
                        return _translationService.Format("Collect");
                    case CourierTaskType.Delivery:
                        return _translationService.Format("Deliver");
                    case CourierTaskType.Message:
                        return _translationService.Format("Message");
                }
                return _translationService.Format("Error");
            }
        }

        /// <summary>
        /// Only collections and deliveries have an update label; a Message task, like any other
        /// type, shows the "Error" text.
        /// </summary>
        public string UpdateLabel
        {
            get
            {
                switch (Model[0].Type)
                {
                    case CourierTaskType.Collection:
                        return _translationService.Format("UpdateCollection");
                    case CourierTaskType.Delivery:
                        return _translationService.Format("UpdateDelivery");
                }

                return _translationService.Format("Error");
            }
        }

        public string Time => SelectableTaskViewModel.FormatTaskTimeRange(Model[0], _translationService);

        /// <summary>
        /// Builds "latitude,longitude" by plain concatenation, for example 51.5 and -0.12 give
        /// "51.5,-0.12"; it is null whenever HasLocation is false.
        /// </summary>
        public string Location
        {
            get
            {
                if (!HasLocation)
                    return null;

                return Model[0].Latitude + "," + Model[0].Longitude;
            }
        }

        /// <summary>
        /// A coordinate is usable only when both parts are non-null and non-zero and lie strictly
        /// inside ±90 and ±180. A zero in either part counts as missing, and CanFindLocation is the
        /// exact inverse.
        /// </summary>
        public bool HasLocation =>
            Model[0] != null &&
            Model[0].Latitude != null && Model[0].Longitude != null &&
            Model[0].Latitude != 0 && Model[0].Longitude != 0 &&
            Model[0].Latitude < 90 && Model[0].Latitude > -90 &&
            Model[0].Longitude < 180 && Model[0].Longitude > -180;

        public double? Latitude => Model[0].Latitude;

        public double? Longitude => Model[0].Longitude;

        public bool CanFindLocation => !HasLocation;

        /// <summary>
        /// The past-closed check comes first, so an overdue task is red even if it also counts as
        /// closing soon; otherwise closing soon gives a fixed RGB colour and anything else black.
        /// Bindings only re-read this when UpdateClosingSoon raises the change.
        /// </summary>
        public Color TimeColor
        {
            get
            {
                if (Quadetro.Phone.ServiceLayers.MyRoute.MyRoute.TaskIsPastClosed(Model[0]))
                    return Color.Red;
                if (Quadetro.Phone.ServiceLayers.MyRoute.MyRoute.TaskIsClosingSoon(Model[0]))
                    return Color.FromArgb(0xF5, 0xA6, 0x23);
                return Color.Black;
            }
        }

        public List<PhoneNumberViewModel> PhoneNumbers
        {
            get => _phoneNumbers;
            set => SetProperty(ref _phoneNumbers, value);
        }

        /// <summary>
        /// The path depends on the first task's type. A delivery is delivered, then the
        /// required-next step runs under the new flow. A collection under the new flow runs the
        /// required-next step and then shows the action menu only if the route has no tasks left or
        /// saved next tasks exist. Without the new flow the menu is always shown. Message tasks do
        /// nothing, and because this is async void, every exception, including ones from awaited
        /// dialogs, ends in the empty catch.
        /// </summary>
        private async void Update()
        {
            try
            {
                if (Model[0].Type == CourierTaskType.Delivery)
                {
                    _confirmedRoute.Deliver(Model);
                    if (_settingsProvider.GetQuadetroSettings().EntityInformation.StartTaskNewFlow)
                        _confirmedRoute.ShowRequiredNext(Model);
                }
                else if (Model[0].Type == CourierTaskType.Collection)
                {
                    if (_settingsProvider.GetQuadetroSettings().EntityInformation.StartTaskNewFlow)
                    {
                        _confirmedRoute.ShowRequiredNext(Model);

                        if (_confirmedRoute.Tasks.Count == 0)
                        {
                            await ShowCollectionReassign();
                        }
                        else if(_settingsProvider.LoadNextTasks() != null && _settingsProvider.LoadNextTasks().Count > 0)
                        {
                            await ShowCollectionReassign();

                        }
                    }
                    else
                        await ShowCollectionReassign();
                        
                }
            }
            catch
            {
            }



        }

        /// <summary>
        /// CancelAsync is started without awaiting, so this returns before the cancellation
        /// finishes and its outcome is not observed here.
        /// </summary>
        private void Cancel()
        {
            _confirmedRoute.CancelAsync(Model);
        }

        /// <summary>
        /// Action1 to Action3 map to Collect, Reschedule and Not collected
        /// (CancelCollectionViewModel). AllowCollectionReassign adds Action4 for reassign. Any
        /// other response navigates nowhere, and only the first task is passed on, always with the
        /// same extra arguments.
        /// </summary>
        public async Task ShowCollectionReassign()
        {
            if (_settingsProvider.GetQuadetroSettings().EntityInformation.AllowCollectionReassign)
            {
                var response = await _messageBoxService.ShowActions(_translationService.Format("UpdateCollection"), null, _translationService.Format("Collect"), _translationService.Format("RescheduleCollection"), _translationService.Format("NotCollected"), _translationService.Format("ReassignCollection"), true);

                if (response == MessageBoxButtons.Action1)
                {
                    await _navigationService.Navigate<CollectViewModel, object>(CourierTaskParameter.From(Model[0], "", true, 0));
                }
                else if (response == MessageBoxButtons.Action2)
                {
                    await _navigationService.Navigate<RescheduleCollectionViewModel, object>(CourierTaskParameter.From(Model[0], "", true, 0));
                }
                else if (response == MessageBoxButtons.Action3)
                {
                    await _navigationService.Navigate<CancelCollectionViewModel, object>(CourierTaskParameter.From(Model[0], "", true, 0));
                }
                else if (response == MessageBoxButtons.Action4)
                {
                    await _navigationService.Navigate<ReAssignViewModel, object>(CourierTaskParameter.From(Model[0], "", true, 0));
                }
            }
            else
            {
                var response = await _messageBoxService.ShowActions(_translationService.Format("UpdateCollection"), null, _translationService.Format("Collect"), _translationService.Format("RescheduleCollection"), _translationService.Format("NotCollected"), true);

                if (response == MessageBoxButtons.Action1)
                {
                    await _navigationService.Navigate<CollectViewModel, object>(CourierTaskParameter.From(Model[0], "", true, 0));
                }
                else if (response == MessageBoxButtons.Action2)
                {
                    await _navigationService.Navigate<RescheduleCollectionViewModel, object>(CourierTaskParameter.From(Model[0], "", true, 0));
                }
                else if (response == MessageBoxButtons.Action3)
                {
                    await _navigationService.Navigate<CancelCollectionViewModel, object>(CourierTaskParameter.From(Model[0], "", true, 0));
                }
            }
        }

        /// <summary>
        /// Marked async but awaits nothing; it only records the action text and hands off to the
        /// callback.
        /// </summary>
        private async void Call()
        {
            ActionText = _translationService.Format("Call");
            _call?.Invoke(this);
        }

        private void Sms()
        {
            ActionText = _translationService.Format("Sms");
            _sms?.Invoke(this);
        }

        /// <summary>
        /// Passes the whole array, the first task included, to the other-shipments screen.
        /// </summary>
        private async void ShowOtherShipments()
        {
            await _navigationService.Navigate<OtherShipmentsViewModel, object>(CourierTasksParameter.From(Model));
        }

        /// <summary>
        /// Detail screens exist only for deliveries and collections; for any other type Open does
        /// nothing.
        /// </summary>
        private async void Open()
        {
            if (Model.First().Type == CourierTaskType.Delivery)
                await _navigationService.Navigate<DeliveryDetailsViewModel, object>(CourierTaskParameter.From(Model.First()));
            else if (Model.First().Type == CourierTaskType.Collection)
                await _navigationService.Navigate<CollectionDetailsViewModel, object>(CourierTaskParameter.From(Model.First()));
        }

        public async void OpenMap()
        {
            await _navigationService.Navigate<FullMapViewModel, object>(CourierTaskParameter.From(Model.First()));
        }

        /// <summary>
        /// Opens the same map screen as OpenMap with the "Find" argument. It is meant for tasks
        /// without a usable location, as CanFindLocation shows.
        /// </summary>
        public async void FindLocation()
        {
            await _navigationService.Navigate<FullMapViewModel, object>(CourierTaskParameter.From(Model.First(), "Find"));
        }

        /// <summary>
        /// Called from outside when task times should be re-evaluated, so bound views fetch
        /// TimeColor again.
        /// </summary>
        public void UpdateClosingSoon()
        {
            RaisePropertyChanged(() => TimeColor);
        }

        /// <summary>
        /// Numbers come from the first task only and are built once; later changes to the task do
        /// not rebuild the list.
        /// </summary>
        private void SetupPhoneNumbers()
        {
            var task = this.Model[0];
            this.PhoneNumbers = PhoneNumberViewModel.GeneratePhoneNumbersListFromTask(task);
        }
    }
}
