/*
 * Presents one courier task's delivery and offers actions on it. The read-only properties read
 * CourierTask and its DeliveryDetails through null-conditional access, so without a task they give
 * null, false or an empty address instead of throwing. StartTask checks _myRoute and asks the
 * courier before starting the task and moving to the main panorama. UpdateDelivery and MapClicked
 * navigate with the current task.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    /// <summary>
    /// Shows one delivery with its shipment, charges and contacts; from here the courier calls or
    /// texts the recipient, navigates, starts the task on the route or updates the delivery.
    /// </summary>
    public sealed class DeliveryDetailsViewModel : TaskWithOtherAddressesViewModel
    {
        private readonly IMessageBoxService _messageBoxService;
        private readonly IMyRoute _myRoute;
        private readonly IMvxNavigationService _navigationService;

        public DeliveryDetailsViewModel(ITaskDataProvider taskDataProvider, IPhoneServices phoneServices, IMessageBoxService messageBoxService,
            IMyRoute myRoute, ISettingsProvider settingsProvider, IAsyncWebService asyncWebService, IMvxNavigationService navigationService)
            : base(taskDataProvider, phoneServices, settingsProvider, asyncWebService, navigationService)
        {
            _messageBoxService = messageBoxService;
            _myRoute = myRoute;
            // The navigation service is also passed to the base class; this copy serves
            // UpdateDelivery and GoToMainPanorama.
            _navigationService = navigationService;
        }

        /// <summary>
        /// Null when there is no task or the task has no details; every property that reads Details
        /// then yields null or false.
        /// </summary>
        private CourierTaskDeliveryDetails Details => CourierTask?.DeliveryDetails;

        public string Customer => CourierTask?.Customer;
        public string Reference => CourierTask?.Reference;
        /// <summary>
        /// Falls back to the task's own ShipperName when the details are missing or their
        /// ShipperName is null.
        /// </summary>
        public string ShipperName => Details?.ShipperName ?? CourierTask?.ShipperName;
        public string Waybill => Details?.Hawb;
        public string ProductGroup => Details?.ProductGroup;
        public string ProductType => Details?.ProductType;
        public string CommodityDescription => Details?.CommodityDescription;
        public string Remarks => Details?.Remarks;
        public string DeliveryInstruction => Details?.DeliveryInstruction;
        /// <summary>
        /// A task without payment properties gives null here rather than whatever PaymentProperties
        /// holds.
        /// </summary>
        public string SpecialProperty => CourierTask != null && CourierTask.HasPaymentProperties ? CourierTask.PaymentProperties : null;

        /// <summary>
        /// A weight of exactly zero gives null, so the view can hide it.
        /// </summary>
        public new string Weight => Details != null && Details.Weight != decimal.Zero ? Details.Weight.ToString() : null;
        public string WeightUnit => Details?.WeightUnit;

        /// <summary>
        /// The collectable total with its currency, or null when nothing is to be collected.
        /// </summary>
        public string CashSummary => Details?.CollectTotal;
        /// <summary>
        /// False when there are no details.
        /// </summary>
        public bool HasCashCollect => Details?.HasCashCollect ?? false;

        /// <summary>
        /// The address lines that are present, one per line.
        /// </summary>
        public string Address => CourierTask == null ? string.Empty : string.Join(Environment.NewLine,
            new[] { CourierTask.Address, CourierTask.Address2, CourierTask.Building }.Where(a => !string.IsNullOrEmpty(a)));

        /// <summary>
        /// Same rule as a collection: one started task at a time, and only open tasks.
        /// </summary>
        public bool CanStartTask
        {
            get
            {
                // Any started task on the route blocks this one, including the case where this
                // task is itself already started. A task the route reports as not completable is
                // blocked too.
                if (CourierTask == null || _myRoute.StartedTasks.Any() || _myRoute.AnyTaskCannotBeCompleted(CourierTask))
                    return false;

                // A task marked NotCompleted cannot be started again.
                if (CourierTask.Status == CourierTaskStatus.NotCompleted)
                    return false;

                // Only the Active and Pending sync statuses allow a start; every other status
                // returns false.
                return CourierTask.SyncStatus == CourierTaskSyncStatus.Active || CourierTask.SyncStatus == CourierTaskSyncStatus.Pending;
            }
        }

        public async void StartTask()
        {
            // Without a confirmed route the courier sees an error, and no question is asked.
            if (!_myRoute.HasConfirmedRoute)
            {
                _messageBoxService.ShowError(TranslationService.Format("MyRoute_PleaseConfirmRouteTitle"), TranslationService.Format("MyRoute_PleaseConfirmRouteMessage"), null);
                return;
            }
            // Only the Cancel answer stops here; any other button goes on to start the task.
            if (await _messageBoxService.ShowQuestion(TranslationService.Format("MyRoute_ConfirmStartTaskTitle"), TranslationService.Format("MyRoute_ConfirmStartTaskMessage"),
                TranslationService.Format("Start"), TranslationService.Format("Cancel")) == MessageBoxButtons.Cancel)
                return;
            // The route API takes a list, so the single task is wrapped in a one-element array.
            await _myRoute.StartTasks(new[] { CourierTask });
            // Navigation waits until StartTasks has finished.
            GoToMainPanorama();
        }

        public bool CanUpdateDelivery => CourierTask != null && CourierTask.IsEditable;

        /// <summary>
        /// A new command is built on each read. Its can-execute check evaluates CanUpdateDelivery
        /// at the moment it is queried.
        /// </summary>
        public ICommand UpdateDeliveryCommand => new MvxCommand(UpdateDelivery, () => CanUpdateDelivery);

        public async void UpdateDelivery()
        {
            // Repeats the check because the method can also be called directly, not only through
            // the command.
            if (!CanUpdateDelivery)
                return;
            await _navigationService.Navigate<UpdateDeliveryViewModel, object>(CourierTasksParameter.From(CourierTask, ""));
        }

        public void MapClicked()
        {
            ShowViewModelWithTask<FullMapViewModel>("");
        }

        public async void GoToMainPanorama()
        {
            await _navigationService.Navigate<MainPanoramaViewModel>();
        }
    }
}
