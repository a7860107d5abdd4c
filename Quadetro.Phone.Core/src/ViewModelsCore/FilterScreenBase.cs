/*
 * Gives list screens a task filter picker. TaskFilters offers five translated labels, one for all
 * tasks and one for each of four sync statuses, and the picker starts on all tasks. Setting
 * SelectedTaskFilter raises its change and then calls OnSelectedTaskFilterChange, an empty hook
 * that subclasses can override. CanAddTask tells subclasses whether a task passes the current
 * filter by comparing the selected label with the task's SyncStatus.
 */
namespace Quadetro.Phone.Core.ViewModelsCore
{
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using Quadetro.Phone.Core.NavigationParameters;
    using Quadetro.Phone.Core.ViewModels.Collection;
    using Quadetro.Phone.ServiceLayers.UserSession;
    using Quadetro.Phone.ServiceLayers.WebService;
    using Quadetro.Phone.ServiceLayers.Sync;
    using Quadetro.Phone.ServiceLayers.Notifications;
    using Quadetro.Phone.ServiceLayers.LocationTracking;
    using Quadetro.Phone.ServiceLayers.Settings;
    using Quadetro.Phone.ServiceLayers.Platform;
    using Quadetro.Phone.ServiceLayers.TaskData;
    using Quadetro.Phone.ServiceLayers.Logging;
    using Quadetro.Phone.ViewModels.DataTemplate;

    public abstract class FilterScreenBase : Quadetro.Phone.Core.ViewModels.NavigationViewModelBase
    {
        #region Constructors
        private string _selectedTaskFilter;
        private readonly IMvxNavigationService _navigationService;
        
        /// <summary>
        /// The labels are translated once per instance, during field initialization before the
        /// constructor body runs. CanAddTask compares the selection against these same strings by
        /// value, so the selected value must be one of the TaskFilters entries.
        /// </summary>
        private string FilterAllStatus = TranslationService.Format("Filter_AllTasks");
        private string FilterNewTasks = TranslationService.Format("Filter_NewTasks");
        private string FilterOpenTasks = TranslationService.Format("Filter_OpenTasks");
        private string FilterClosedTasks = TranslationService.Format("Filter_ClosedTasks");
        private string FilterSyncedTasks = TranslationService.Format("Filter_SyncedTasks");

        protected FilterScreenBase(
            IAsyncWebService asyncWebService,
            ISettingsProvider settingsProvider,
            IUserSession userSession,
            IMessageBoxService messageBoxService,
            ITaskAutoSync taskAutoSync,
            ITaskDataProvider taskDataProvider,
            INotificationService notificationService,
            ILocationTracker locationTracker,
            IUserSessionManager userSessionManager,
            IUnhandledExceptionLogger unhandledExceptionLogger,
            IMvxNavigationService navigationService)
            : base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService)
        {
            // The backing field is set directly, so construction does not call
            // OnSelectedTaskFilterChange.
            this._selectedTaskFilter = FilterAllStatus;
            this._navigationService = navigationService;
            TaskFilters = new[] { FilterAllStatus, FilterNewTasks, FilterOpenTasks, FilterClosedTasks, FilterSyncedTasks };
        }
        #endregion

        public string[] TaskFilters { get; private set; }
        public string SelectedTaskFilter
        {
            get { return _selectedTaskFilter; }
            set
            {
                _selectedTaskFilter = value;
                RaisePropertyChanged(() => SelectedTaskFilter);

                // Called on every set, even when the value has not changed.
                OnSelectedTaskFilterChange();
            }
        }
        protected virtual void OnSelectedTaskFilterChange()
        {
        }

        protected virtual bool CanAddTask(CourierTaskViewModel task)
        {
            // For example, with the open-tasks label selected, a task whose SyncStatus is Open
            // passes and one that is Closed does not. A selected string outside TaskFilters
            // rejects every task.
            if (SelectedTaskFilter == FilterAllStatus)
            {
                return true;
            }

            if (task.Model.SyncStatus == Quadetro.Phone.Model.CourierTaskSyncStatus.New && SelectedTaskFilter == FilterNewTasks)
            {
                return true;
            }

            if (task.Model.SyncStatus == Quadetro.Phone.Model.CourierTaskSyncStatus.Open && SelectedTaskFilter == FilterOpenTasks)
            {
                return true;
            }

            if (task.Model.SyncStatus == Quadetro.Phone.Model.CourierTaskSyncStatus.Closed && SelectedTaskFilter == FilterClosedTasks)
            {
                return true;
            }

            if (task.Model.SyncStatus == Quadetro.Phone.Model.CourierTaskSyncStatus.Synced && SelectedTaskFilter == FilterSyncedTasks)
            {
                return true;
            }

            // Any status not matched above is shown only under the all-tasks filter.
            return false;
        }
    }
}
