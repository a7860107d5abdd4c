/*
 * Base for screens that work on a set of courier tasks passed in as a navigation parameter.
 * Prepare casts the parameter to CourierTasksParameter and hands it to Init1. Init1 stores it,
 * loads the matching tasks into CourierTasks and then calls OnTaskItemLoaded.
 * ShowViewModelWithTasks passes the same kind of parameter on to another such view model.
 */
using System.Collections.Generic;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using MvvmCross.Navigation;
using System.Linq;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.Core.ViewModels
{
    public abstract class TasksViewModelBase : ViewModelBase
    {
        private readonly IMvxNavigationService _navigationService;

        protected ITaskDataProvider TaskDataProvider { get; private set; }

        protected CourierTasksParameter NavigationParameter { get; private set; }

        protected TasksViewModelBase(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
        {
            TaskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }

        public override void Prepare(object parameters)
        {
            // Any other parameter type throws InvalidCastException; a null gets through the cast
            // and fails when Init1 reads its Tasks.
            Init1((CourierTasksParameter)parameters);
        }

        public virtual void Init1(CourierTasksParameter parameters)
        {
            NavigationParameter = parameters;
            // The list is filled before the hook is called, so overrides of OnTaskItemLoaded can
            // rely on CourierTasks.
            CourierTasks = TaskDataProvider.GetTasks(parameters.Tasks).ToList();
            OnTaskItemLoaded();
        }

        public List<CourierTask> CourierTasks { get; set; }

        public void ShowViewModelWithTasks<T>(string secondParameter = "") where T : TasksViewModelBase
        {
            NavigationService.Navigate<T, object>(CourierTasksParameter.From(this, secondParameter));
        }

        /// <summary>
        /// Empty by default; subclasses override it to react once the tasks are loaded.
        /// </summary>
        protected virtual void OnTaskItemLoaded()
        {
        }
    }
}
