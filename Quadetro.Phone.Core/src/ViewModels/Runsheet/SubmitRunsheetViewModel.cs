/*
 * Submits the device's unsubmitted runsheet to the web service and shows its shipments as item
 * view models that the user can delete before retrying. The constructor wraps each shipment and
 * gives it DeleteItem as a callback, so a removal updates both the model and the list. Init either
 * returns to the main screen or starts a submission. SubmitRunsheet flags items the server
 * rejected; on success it stores the runsheet, clears the unsubmitted copy, notifies and navigates
 * home.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.Model;
using Quadetro.Phone.Core.ViewModelsCore;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class SubmitRunsheetViewModel : ViewModelBase
    {
        private readonly IAsyncWebService _asyncWebService;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly INotificationService _notificationService;
        private readonly ITranslationService _translationService;
        private readonly Model.Runsheet _model;
        private readonly IMvxNavigationService _navigationService;
        private readonly ILogger _logger = Logging.Get<SubmitRunsheetViewModel>();

        public SubmitRunsheetViewModel(IAsyncWebService asyncWebService,
            ITaskDataProvider taskDataProvider,
            INotificationService notificationService,
            ISettingsProvider settingsProvider,
            ITranslationService translationService, IMvxNavigationService navigationService)
        {
            _asyncWebService = asyncWebService;
            _taskDataProvider = taskDataProvider;
            _notificationService = notificationService;
            // May be null when there is no unsubmitted runsheet; Items is then empty and Init
            // navigates away.
            _model = taskDataProvider.GetUnsubmittedRunsheet();
            _translationService = translationService;
            _navigationService = navigationService;

            // Every item view model receives the same list of distinct product groups; product
            // types in groups A, A, B give A, B.
            List<string> groups = settingsProvider.GetQuadetroSettings().ProductTypes
                .Select(t => t.ProductGroup).Distinct().ToList();

            Items = _model == null
                ? new ObservableCollection<RunsheetItemViewModel>()
                : new ObservableCollection<RunsheetItemViewModel>(_model.Shipments
                    .Select(s => new RunsheetItemViewModel(s, _translationService, DeleteItem, groups)));
            // The count and error properties are computed from Items on each read, so any add or
            // remove re-raises them.
            Items.CollectionChanged += (s, e) =>
            {
                RaisePropertyChanged(() => CanSubmitRunsheet);
                RaisePropertyChanged(() => ItemsWithError);
                RaisePropertyChanged(() => ItemsCount);
                RaisePropertyChanged(() => HasErrorItems);
            };
        }

        public string Title
        {
            get { return _translationService.Format("Runsheet_TitleCreateRunsheet"); }
        }

        public ObservableCollection<RunsheetItemViewModel> Items { get; }

        public IEnumerable<RunsheetItemViewModel> ItemsWithError => Items.Where(i => i.HasError);
        public int ItemsCount => Items.Count;
        public bool HasErrorItems => Items.Any(i => i.HasError);

        public async void Init()
        {
            // A runsheet that already has a Reference counts as submitted, so only a loaded
            // runsheet with a null Reference is pushed.
            if (_model == null || _model.Reference != null)
            {
                await _navigationService.Navigate<MainPanoramaViewModel>();
                return;
            }

            SubmitRunsheet();
        }

        public bool CanSubmitRunsheet
        {
            get { return !IsBusy && Items.Count > 0; }
        }


        /// <summary>
        /// CanSubmitRunsheet is derived from IsBusy rather than stored, so it must be re-raised
        /// here for the submit action to toggle with busy state.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            RaisePropertyChanged(() => CanSubmitRunsheet);
        }

        public ICommand SubmitRunsheetCommand =>
            new MvxCommand(SubmitRunsheet);

        public async void SubmitRunsheet()
        {
            var success = false;

            try
            {
                IsBusy = true;

                // A non-empty result means some shipments were rejected; each entry carries a
                // shipment number and an error message.
                var items = await _asyncWebService.PushRunsheetAsync(_model);
                if (items != null && items.Length > 0)
                {
                    // Items are matched to entries by waybill, and unmatched items have earlier
                    // errors cleared, so a retry flags only current failures. With waybills 1, 2,
                    // 3 and an entry for 2 only, just item 2 ends up flagged.
                    foreach (var runsheetItem in Items)
                    {
                        var item =
                            items.FirstOrDefault(
                                s => runsheetItem.Waybill == s.ShipmentNumber);
                        if (item != null)
                        {
                            runsheetItem.Error = item.ErrorMessage;
                            runsheetItem.HasError = true;
                        }
                        else
                        {
                            runsheetItem.Error = null;
                            runsheetItem.HasError = false;
                        }
                    }

                    // Throwing sends the rejection through the shared catch, which shows the
                    // message, and then through the finally block, which refreshes the error list.
                    throw new Exception(_translationService.Format("Runsheet_ItemsNeedAttention"));
                }

                // After the push the model must carry a Reference; if it is null or empty, nothing
                // is stored and an error is shown.
                if (string.IsNullOrEmpty(_model.Reference))
                {
                    throw new Exception(_translationService.Format("Runsheet_NotGivenRef"));
                }

                _taskDataProvider.AddRunsheet(_model);
                _taskDataProvider.DeleteUnsubmittedRunsheet();

                _notificationService.Notify(Notification.CreateNew(NotificationType.RunsheetSubmittedSuccess, 1,
                    _model.Reference, DateTime.Now));

                _notificationService.DisplayInAppNotification(_translationService.Format("Runsheet_Created"));

                await _navigationService.Navigate<MainPanoramaViewModel, object>(new MainPanoramaParameter
                {
                    Sync = false
                });

                // Set last, so a failure during notification or navigation still counts as
                // unsuccessful in the finally block.
                success = true;
            }
            catch (Exception ex)
            {
                // Failures with no flagged items, such as a missing Reference, close the screen;
                // with flagged items it stays open for deletion and resubmission.
                IsBusy = false;
                await HandleExceptionAsync(_logger, ex, _translationService.Format("Runsheet_ErrorSubmitting"));
                if (!HasErrorItems)
                {
                    await _navigationService.Close(this);
                }
            }
            finally // If an error occur, refresh the runsheet items list.
            {
                // Setting HasError on items does not fire CollectionChanged, so after a rejected
                // push the error properties are re-raised here by hand.
                if (!success && HasErrorItems)
                {
                    IsBusy = false;
                    RaisePropertyChanged(() => ItemsWithError);
                    RaisePropertyChanged(() => HasErrorItems);
                }
            }
        }

        /// <summary>
        /// Removes the shipment from the model that will be pushed as well as from the visible
        /// list, then renumbers.
        /// </summary>
        private void DeleteItem(RunsheetItemViewModel item)
        {
            _model.Shipments.Remove(item.Model);
            Items.Remove(item);

            UpdateSequence();
        }

        /// <summary>
        /// Sequences stay 1-based and contiguous; deleting the second of three items leaves 1 and
        /// 2.
        /// </summary>
        private void UpdateSequence()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Sequence = i + 1;
            }

            RaisePropertyChanged(() => ShipmentsCountString);
            RaisePropertyChanged(() => ShipmentsCountStringText);
        }

        public void GoBack()
        {
            _navigationService.Close(this);
        }

        public string ShipmentsCountString
        {
            get
            {
                // A count of 1 gives "1 Shipment scanned"; 0 or 2 give "0 Shipments scanned" or "2
                // Shipments scanned".
                return string.Format("{0} Shipment{1} scanned", Items.Count, Items.Count == 1 ? "" : "s");
            }
        }

        public string ShipmentsCountStringText
        {
            get
            {
                return _translationService.Format("Runsheet_ShipmentsCountString",
                    Items.Count, 
                    Items.Count == 1 ? "" : _translationService.Format("Runsheet_S"));
            }
        }
    }
}
