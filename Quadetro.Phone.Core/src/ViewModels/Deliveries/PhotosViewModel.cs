using System.Linq;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    /// <summary>
    /// Lists the photos taken for the tasks passed in; one can be opened on the photo screen, which
    /// deletes it from all of them.
    /// </summary>
    public class PhotosViewModel : TasksViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;

        public PhotosViewModel(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Read from the first task, as the delivery update shows them.
        /// </summary>
        public string[] Photographs => _taskDataProvider.GetPhotosPaths(CourierTasks?.FirstOrDefault()) ?? new string[0];

        public bool HasPhotographs => Photographs.Length > 0;

        public ICommand SelectedPhotographCommand => new MvxCommand<string>(path => ShowViewModelWithTasks<PhotoViewModel>(path));

        public ICommand CancelCommand => new MvxCommand(Cancel);

        /// <summary>
        /// Called when the screen shows again, e.g. after a photo was deleted on the photo screen.
        /// </summary>
        public void Update()
        {
            RaisePropertyChanged(() => Photographs);
            RaisePropertyChanged(() => HasPhotographs);
        }

        public void Cancel()
        {
            _navigationService.Close(this);
        }

        protected override void OnTaskItemLoaded()
        {
            Update();
        }
    }
}
