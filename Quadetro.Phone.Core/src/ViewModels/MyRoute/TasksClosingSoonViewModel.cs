/*
 * Lists the confirmed route's tasks that close soon, lets the user pick some, and starts the
 * picked ones on the route before closing the screen. Picking a task asks RelatedTasks to look up
 * tasks related to it. Related tasks the user accepts come back through TasksAccepted and are
 * marked selected, or appended already selected when not yet listed. Tasks and RelatedTasks share
 * state through the filter lambda, which hides any related task already selected here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.MyRoute;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ViewModels.DataTemplate;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    public class TasksClosingSoonViewModel : MvxViewModel
    {
        private readonly IMyRoute _myRoute;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly ITranslationService _translationService;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IMvxNavigationService _navigationService;

        public TasksClosingSoonViewModel(IMyRoute myRoute, ITaskDataProvider taskDataProvider, ISettingsProvider settingsProvider, ITranslationService translationService, IMessageBoxService messageBoxServic, IMvxNavigationService navigationService)
        {
            _myRoute = myRoute;
            _taskDataProvider = taskDataProvider;
            _translationService = translationService;
            _messageBoxService = messageBoxServic;
            _navigationService = navigationService;

            // If there is no confirmed route the list of closing-soon tasks starts empty.
            var closingSoonTasks = myRoute.ConfirmedRoute?.TasksClosingSoon.Select(t => new SelectableTaskViewModel(t, Selected, _translationService, _messageBoxService, navigationService)) ?? Enumerable.Empty<SelectableTaskViewModel>();

            Tasks = new ObservableCollection<SelectableTaskViewModel>(closingSoonTasks);
            // The filter returns true when no selected row holds the same task. The ?. and !=
            // false make a missing Tasks count as allowed, since a null result compares unequal to
            // false. For example, with task A selected, a related A is filtered out while a
            // related B passes.
            RelatedTasks = new RelatedTasksViewModel(_taskDataProvider, relatedTaskVm => Tasks?.Where(t => t.IsSelected).All(vm => vm.Model != relatedTaskVm.Model) != false, _myRoute, navigationService);
            RelatedTasks.TasksAccepted += OtherDeliveriesOnTasksAccepted;
        }

        private void OtherDeliveriesOnTasksAccepted(object sender, IEnumerable<CourierTask> courierTasks)
        {
            foreach (var t in Tasks.Where(t => courierTasks.Contains(t.Model)))
            {
                t.IsSelected = true;
            }

            // Accepted tasks not yet in the list are added already selected, so they are started
            // along with the rest.
            foreach (var t in courierTasks.Where(t => Tasks.All(t2 => t != t2.Model)))
            {
                Tasks.Add(new SelectableTaskViewModel(t, Selected, _translationService, _messageBoxService, _navigationService) { IsSelected = true });
            }
        }

        public RelatedTasksViewModel RelatedTasks { get; }

        public ObservableCollection<SelectableTaskViewModel> Tasks { get; }

        public bool HasSelectedTasks => Tasks.Any(t => t.IsSelected);

        private void Selected(SelectableTaskViewModel selectableTaskViewModel)
        {
            // Only selecting a task triggers a related-task lookup; deselecting just refreshes
            // HasSelectedTasks.
            if (selectableTaskViewModel.IsSelected)
                RelatedTasks.LookupForTask(selectableTaskViewModel.Model, false, false, true);

            RaisePropertyChanged(() => HasSelectedTasks);
        }

        public ICommand SelectTasksCommand => new MvxCommand(SelectTasks);

        private async void SelectTasks()
        {
            // Close waits for StartTasks to finish, so if starting the tasks throws, the screen
            // stays open.
            await _myRoute.StartTasks(Tasks.Where(t => t.IsSelected).Select(t => t.Model).ToArray());
            await _navigationService.Close(this);
        }
    }
}
