/*
 * Takes a comment read by a scanner and appends it to the comments of every loaded courier task
 * before closing. A beep plays each time ScannedComment is set, and Complete merges the latest
 * value into each task; with no task list it returns without closing.
 */
using Quadetro.Phone.Core.NavigationParameters;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using System.Windows.Input;
namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class ScanCommentViewModel : TasksViewModelBase
    {
        private readonly IBeepService _beepService;
        private readonly IMvxNavigationService _navigationService;
        private string _comment;
        public ScanCommentViewModel(ITaskDataProvider taskDataProvider, IBeepService beepService, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _beepService = beepService;
            _navigationService = navigationService;
        }

        public string ScannedComment
        {
            get { return _comment; }
            set
            {
                SetProperty(ref _comment, value);
                // Plays on every assignment, even when SetProperty finds the value unchanged.
                _beepService.PlayBeep();
            }
        }

        public ICommand CompleteCommand => new MvxCommand(Complete);

        public void Complete()
        {
            if (CourierTasks == null)
            {
                return;
            }

            foreach (var courierTask in CourierTasks)
            {
                // An existing comment keeps its text and gets the scan after a " | " separator, so
                // "Left at door" plus "Gate 2" gives "Left at door | Gate 2"; a blank comment is
                // replaced outright.
                courierTask.Comments1 = !string.IsNullOrWhiteSpace(courierTask.Comments1) ? $"{courierTask.Comments1} | {ScannedComment}" : ScannedComment;
            }

            _navigationService.Close(this);

        }
    }
}
