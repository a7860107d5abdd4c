/*
 * Lets the courier close a collection task as not collected. The constructor fills the reason list
 * from settings, and the view binds a reason and a comment. Complete writes them to the inherited
 * CourierTask, closes it through the task data provider and navigates away. Photos are handled
 * separately: DisplayCapturePhoto opens the capture screen, Update reloads the stored photo paths
 * for the task and raises the flags derived from them, and picking a photo opens the viewer for
 * this task.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Collection
{
    public sealed class CancelCollectionViewModel : TaskViewModelBase
    {
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;
        private UncollectedReason _selectedUncollectedReason;
        private string _comment;
        private Comment _selectedComment;
        private string[] _photographs = new string[0];

        public CancelCollectionViewModel(ISettingsProvider settingsProvider, ITaskDataProvider taskDataProvider,
            IMvxNavigationService navigationService) : base(taskDataProvider, navigationService)
        {
            _settingsProvider = settingsProvider;
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;

            // Only reasons not flagged as rescheduling reasons are offered here, and the list is
            // built once in the constructor.
            UncollectedReasons = new List<UncollectedReason>();
            var uncollectedReasons = settingsProvider.GetQuadetroSettings().UncollectedReasons;
            foreach (var reason in  uncollectedReasons)
            {
                if(!reason.ReschedulingReason)
                    UncollectedReasons.Add(reason);
            }
        }

        public List<UncollectedReason> UncollectedReasons { get; set; }

        /// <summary>
        /// True only when a reason is chosen and the free-text Comment is non-empty;
        /// SelectedComment does not take part in the check.
        /// </summary>
        public bool CanComplete => SelectedUncollectedReason != null && !string.IsNullOrEmpty(Comment);

        public UncollectedReason SelectedUncollectedReason
        {
            get { return _selectedUncollectedReason; }
            set
            {
                _selectedUncollectedReason = value;
                RaisePropertyChanged("SelectedUncollectedReason");
                // Comments is derived from the selected reason, so it is re-raised along with
                // CanComplete.
                RaisePropertyChanged(() => CanComplete);
                RaisePropertyChanged(() => Comments);
            }
        }

        /// <summary>
        /// Null until a reason is selected.
        /// </summary>
        public IEnumerable<Comment> Comments => SelectedUncollectedReason?.Comments; 

        public Comment SelectedComment
        {
            get { return _selectedComment; }
            set
            {
                _selectedComment = value;
                RaisePropertyChanged("SelectedComment");
                RaisePropertyChanged(() => CanComplete);
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                _comment = value;
                RaisePropertyChanged("Comment");
                RaisePropertyChanged(() => CanComplete);
            }
        }

        public ICommand CompleteCommand => new MvxCommand(Complete);

        /// <summary>
        /// Fills the task's comment, reason code and the unsuccessful-pickup PI from settings, then
        /// marks the task Completed and closes it before navigating. FromMyRoute picks the
        /// destination: the main panorama with a sync requested, or else the collections list for
        /// this task.
        /// </summary>
        public async void Complete()
        {
            CourierTask.Comments1 = Comment;
            CourierTask.ReasonCode = SelectedUncollectedReason.Code;
            CourierTask.PINumber = _settingsProvider.GetUnsuccessfulPickupPi();
            CourierTask.Status = CourierTaskStatus.Completed;
            _taskDataProvider.Close(CourierTask);
            if (NavigationParameter.FromMyRoute)
            {
                await _navigationService.Navigate<MainPanoramaViewModel, object>(new MainPanoramaParameter() { Sync = true });
            }
            else
            {
                await _navigationService.Navigate<CollectionsViewModel, object>(
                    CourierTaskParameter.From(this));
            }
        }

        /// <summary>
        /// Caps photos at five: with 4 stored another can be added, with 5 it cannot, and a null
        /// array also allows adding.
        /// </summary>
        public bool CanAddPhotographs => Photographs == null || Photographs.Length < 5; 

        public string[] Photographs
        {
            get { return _photographs; }
            set
            {
                SetProperty(ref _photographs, value);
            }
        }

        public bool HasPhotographs => Photographs != null && Photographs.Length > 0;

        public string SelectedPhotograph
        {
            // Always reads as null, so after the change notification below the bound selection is
            // cleared again.
            get { return null; }
            set
            {
                // Opens the viewer for this task at the chosen path; this navigation is not
                // awaited.
                _navigationService.Navigate<PhotoViewModel, object>(
                    CourierTasksParameter.From(new CourierTask[] {CourierTask}, value));

                RaisePropertyChanged(() => SelectedPhotograph);
            }
        }

        public ICommand SelectedPhotographCommand => new MvxCommand<string>(async s =>
        {
            await _navigationService.Navigate<PhotoViewModel, object>(
                CourierTasksParameter.From(new CourierTask[] {CourierTask}, s));
        });

        public async void DisplayCapturePhoto()
        {
            await _navigationService.Navigate<PhotoCaptureViewModel, object>(
                CourierTasksParameter.From(new[] {CourierTask}));
        }

        /// <summary>
        /// Reloads the stored paths and uses an empty array when the provider returns null, so
        /// HasPhotographs and CanAddPhotographs stay defined. It then re-raises those derived
        /// flags, because SetProperty only raises the property it sets.
        /// </summary>
        public void Update()
        {
            Photographs = _taskDataProvider.GetPhotosPaths(CourierTask) ?? new string[0];
            RaisePropertyChanged(() => Photographs);
            RaisePropertyChanged(() => HasPhotographs);
            RaisePropertyChanged(() => CanAddPhotographs);
        }

        public ICommand GoBackCommand => new MvxCommand(GoBack);

        /// <summary>
        /// Closes this view model without changing the task.
        /// </summary>
        public async void GoBack()
        {
            await _navigationService.Close(this);
        }
    }
}
