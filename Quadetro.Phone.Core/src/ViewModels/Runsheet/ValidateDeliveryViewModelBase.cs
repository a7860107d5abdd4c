/*
 * Abstract base for the delivery validation screen: passes the task data and navigation services
 * on to TasksViewModelBase and keeps private copies of them plus the settings provider.
 */
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public abstract class ValidateDeliveryViewModelBase : TasksViewModelBase
    {
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Only settingsProvider is not passed on to the base constructor.
        /// </summary>
        public ValidateDeliveryViewModelBase(ISettingsProvider settingsProvider, ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _settingsProvider = settingsProvider;
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }
    }
}
