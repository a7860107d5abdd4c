/*
 * Shows one photo attached to the courier tasks from the navigation parameter and lets the user
 * close it or delete it. Init1 takes the photo path from the parameter's second value, then scans
 * each task's photos for that path to pick up its type. Delete asks the task data provider to
 * remove that path from every loaded task and then closes the view.
 */
using System;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class PhotoViewModel : TasksViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private string _photoPath;
        public string _photoType;
        private readonly IMvxNavigationService _navigationService;
        public PhotoViewModel(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }

        public ICommand CancelCommand => new MvxCommand(Cancel);

        public void Cancel()
        {
            _navigationService.Close(this);
        }

        public override void Init1(CourierTasksParameter parameters)
        {
            base.Init1(parameters);
            // This must run before the loop, because the match below compares each photo's path
            // against _photoPath.
            Photo = parameters.SecondParameter;
            foreach (var courierTask in CourierTasks)
            {
                if (courierTask.Photoes != null)
                {
                    foreach (var item in courierTask.Photoes)
                    {
                        if (item.Path == _photoPath)
                        {
                            _photoType = item.Type.Value;
                            // The break leaves only the inner loop, so the scan goes on through
                            // later tasks and the type of the last matching photo is the one kept.
                            break;
                        }
                    }
                }
            }

        }

        public string Photo
        {
            get { return _photoPath; }
            set
            {
                _photoPath = value;
                RaisePropertyChanged(() => Photo);
            }
        }

        public void Delete()
        {
            foreach (var courierTask in CourierTasks)
            {
                _taskDataProvider.DeletePhoto(courierTask, Photo);

            }
            _navigationService.Close(this);

        }
    }
}
