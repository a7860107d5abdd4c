/*
 * Presents the tasks held by TasksViewModelBase as an array of CourierTaskViewModel wrappers and
 * rebuilds the array each time the base reports a task item load.
 */
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross.Navigation;
using System.Linq;
using Quadetro.Phone.ViewModels.DataTemplate;

namespace Quadetro.Phone.Core.ViewModels.OtherShipments
{
    public class OtherShipmentsViewModel: TasksViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;

        public OtherShipmentsViewModel(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }

        public CourierTaskViewModel[] Tasks { get; private set; }

        /// <summary>
        /// Tasks is rebuilt from CourierTasks after the base handling and becomes null when
        /// CourierTasks is null. Its private setter raises no notification, so the explicit
        /// RaisePropertyChanged is what updates bindings.
        /// </summary>
        protected override void OnTaskItemLoaded()
        {
            base.OnTaskItemLoaded();
            Tasks = CourierTasks?.Select(t => new CourierTaskViewModel(_taskDataProvider, _navigationService, t)).ToArray();
            RaisePropertyChanged(()=>Tasks);
        }
    }
}
