/*
 * Shows the shipments of one stored runsheet, read-only. Prepare receives a ViewRunsheetParams and
 * looks the runsheet up by its reference among all stored runsheets. If it is found, each shipment
 * becomes a RunsheetItemViewModel with no delete callback and no product groups, and runsheet
 * notifications are marked read. If it is not found, an error message is shown and the view
 * closes.
 */
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class ViewRunsheetViewModel : ViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly INotificationService _notificationService;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;

        private List<RunsheetItemViewModel> _runsheetItems;
        
        private readonly IMvxNavigationService _navigationService;


        public ViewRunsheetViewModel(ITaskDataProvider taskDataProvider, INotificationService notificationService,
            IMessageBoxService messageBoxService, ITranslationService translationService, IMvxNavigationService navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _notificationService = notificationService;
            _messageBoxService = messageBoxService;
            _translationService = translationService;
            _navigationService = navigationService;
        }

        public string Title => _translationService.Format("Runsheet_TitleViewRunsheet");

        public override void Prepare(object parameter)
        {
            // The navigation parameter must be a ViewRunsheetParams; any other type makes the cast
            // throw.
            Init1((ViewRunsheetParams)parameter);
        }

        public void Init1(ViewRunsheetParams parameters)
        {
            // If several runsheets share the reference, the first one returned is shown.
            var runsheet = _taskDataProvider.GetRunsheets().FirstOrDefault(r => r.Reference == parameters.RunsheetId);
            if (runsheet == null)
            {
                _messageBoxService.ShowMessage(_translationService.Format("Runsheet_Error"), _translationService.Format("Runsheet_NotFound"));
                _navigationService.Close(this);
                // Nothing is loaded and no notifications are marked read on this path.
                return;
            }
            
            // Null callbacks and groups are passed because this view shows items without deleting
            // them.
            _runsheetItems = runsheet.Shipments.Select(s => new RunsheetItemViewModel(s, _translationService, null, null)).ToList();
            _notificationService.MarkAsRead(NotificationType.Runsheet);
        }

        public List<RunsheetItemViewModel> RunsheetItems
        {
            get => _runsheetItems;
            // Setting a new list raises a change for the bound view.
            set => SetProperty(ref _runsheetItems, value);
        }

        public class ViewRunsheetParams
        {

            public ViewRunsheetParams()
            {
            }

            /// <summary>
            /// Carries the reference that Init1 matches against each runsheet's Reference.
            /// </summary>
            public ViewRunsheetParams(string runsheetId)
            {
                RunsheetId = runsheetId;
            }

            public string RunsheetId { get; set; }
        }
    }
}
