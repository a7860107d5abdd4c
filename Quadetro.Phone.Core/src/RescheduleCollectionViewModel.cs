/*
 * Backs the screen that reschedules a collection task. The user picks a rescheduling reason from
 * settings, enters a pickup date, ready and latest times and a comment, and may attach photos.
 * Every input setter and the IsBusy override re-raise CanComplete, so completion is only enabled
 * when all required values are set and no submission is running. Complete builds a
 * RescheduledCollection, sends it through the reschedule service, then navigates based on whether
 * the task came from the route view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross;
using System.Windows.Input;
using MvvmCross.Commands;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core
{
    public class RescheduleCollectionViewModel : TaskViewModelBase
    {
        private readonly IRescheduleCollectionsService _rescheduleCollectionsService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;

        public RescheduleCollectionViewModel(IRescheduleCollectionsService rescheduleCollectionsService,
            ISettingsProvider settingsProvider,
            ITaskDataProvider taskDataProvider,
            IMvxNavigationService navigationService) : base (taskDataProvider, navigationService)
        {
            _rescheduleCollectionsService = rescheduleCollectionsService;
            _settingsProvider = settingsProvider;
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
            // Only reasons flagged ReschedulingReason are offered, and the list is fixed for the
            // life of this view model.
            UncollectedReasons = settingsProvider.GetQuadetroSettings().UncollectedReasons.FindAll(x => x.ReschedulingReason);
        }

        public override bool IsBusy
        {
            get
            {
                return base.IsBusy;
            }

            protected set
            {
                // Raising CanComplete here disables completion while Complete awaits the service,
                // and re-enables it in its finally block.
                base.IsBusy = value;
                this.RaisePropertyChanged(() => CanComplete);
            }
        }

        public List<UncollectedReason> UncollectedReasons
        {
            get;
            private set;
        }

        private UncollectedReason _selectedUncollectedReason;

        public UncollectedReason SelectedUncollectedReason
        {
            get
            {
                return _selectedUncollectedReason;
            }
            set
            {
                SetProperty(ref _selectedUncollectedReason, value);
                // Comments is read from the selected reason, so its change is raised to make the
                // comment list follow the chosen reason.
                this.RaisePropertyChanged(() => Comments);
                this.RaisePropertyChanged(() => CanComplete);
            }
        }

        private DateTime? _pickupDate;

        public DateTime? PickupDate
        {
            get
            {
                return _pickupDate;
            }
            set
            {
                SetProperty(ref _pickupDate, value);
                this.RaisePropertyChanged(() => CanComplete);
            }
        }

        private DateTime? _readyTime;

        public DateTime? ReadyTime
        {
            get
            {
                return _readyTime;
            }
            set
            {
                SetProperty(ref _readyTime, value);
                this.RaisePropertyChanged(() => CanComplete);
            }
        }

        private DateTime? _latestTime;

        public DateTime? LatestTime
        {
            get
            {
                return _latestTime;
            }
            set
            {
                SetProperty(ref _latestTime, value);
                this.RaisePropertyChanged(() => CanComplete);
            }
        }

        public bool CanAddPhotographs
        {
            get
            {
                // Attachments are capped at five: with 4 paths this is true, with 5 it is false. A
                // null array also allows adding.
                return Photographs == null || Photographs.Length < 5;
            }
        }

        private string[] _photographs = new string[0];

        public string[] Photographs
        {
            get
            {
                return _photographs;
            }
            set
            {
                SetProperty(ref _photographs, value);
            }
        }

        public bool HasPhotographs
        {
            get
            {
                return Photographs != null && Photographs.Length != 0;
            }
        }

        public string SelectedPhotograph
        {
            get
            {
                // Reading null every time lets the same photo be picked again. The setter
                // navigates and then raises a change so bindings re-read null.
                return null;
            }
            set
            {
                var courierTasks = new[] { CourierTask };
                _navigationService.Navigate<PhotoViewModel, object>(CourierTasksParameter.From(courierTasks, value));
                this.RaisePropertyChanged(() => SelectedPhotograph);
            }
        }

        public ICommand SelectedPhotographCommand
        {
            get
            {
                // A new command instance is created on every read of this property.
                return new MvxCommand<string>(async (s) =>
                {
                    var courierTasks = new[] { CourierTask };

                    await _navigationService.Navigate<PhotoViewModel, object>(CourierTasksParameter.From(courierTasks, s));
                });
            }
        }

        public async void DisplayCapturePhoto()
        {
            var courierTasks = new[] { CourierTask };
            await _navigationService.Navigate<PhotoCaptureViewModel, object>(CourierTasksParameter.From(courierTasks, string.Empty));
        }

        public void Update()
        {
            // A null from the provider is replaced by an empty array, so HasPhotographs and
            // CanAddPhotographs see an array after this call.
            Photographs = _taskDataProvider.GetPhotosPaths(CourierTask) ?? new string[0];

            // These are raised explicitly because SetProperty raises nothing when the same array
            // reference is assigned, and the two derived flags have no setters of their own.
            this.RaisePropertyChanged(() => Photographs);
            this.RaisePropertyChanged(() => HasPhotographs);
            this.RaisePropertyChanged(() => CanAddPhotographs);
        }

        public IEnumerable<Comment> Comments
        {
            get
            {
                return SelectedUncollectedReason.Comments;
            }
        }

        private Comment _selectedComment;

        public Comment SelectedComment
        {
            get
            {
                return _selectedComment;
            }
            set
            {
                _selectedComment = value;
                RaisePropertyChanged("SelectedComment");
                this.RaisePropertyChanged(() => CanComplete);
            }
        }

        private string _comment;

        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                SetProperty(ref _comment, value);
                this.RaisePropertyChanged(() => CanComplete);
            }
        }

        public bool CanComplete
        {
            get
            {
                // Every required value must be present and no submission may be running. The
                // free-text Comment is the one tested; SelectedComment does not affect the result.
                return true
                && SelectedUncollectedReason != null
                    && this.PickupDate != null
                    && this.ReadyTime != null
                    && this.LatestTime != null
                    && !string.IsNullOrEmpty(Comment) && !IsBusy;
            }
        }

        public async Task<bool> Complete()
        {
            // Returning false with no side effects also turns away a second call made while the
            // first is still awaiting, because IsBusy makes CanComplete false.
            if (!CanComplete)
            {
                return false;
            }

            IsBusy = true;

            // The .Value reads are sound because CanComplete has already confirmed that all three
            // dates are non-null.
            var rescheduledCollection = new RescheduledCollection()
            {
                CourierTask = this.CourierTask,
                Comments = this.Comment,
                LatestTime = this.LatestTime.Value,
                UncollectedReasonCode = this.SelectedUncollectedReason.Code,
                PickupDate = PickupDate.Value,
                ReadyTime = this.ReadyTime.Value
            };

            try
            {

                await _rescheduleCollectionsService.RescheduleCollection(rescheduledCollection);

                // From the route view, the app returns to the main panorama with Sync set and
                // falls through to the final return true. Otherwise it returns to the collections
                // list and returns true directly.
                if (NavigationParameter.FromMyRoute)
                {
                    await _navigationService.Navigate<MainPanoramaViewModel, object>
                                (new NavigationParameters.MainPanoramaParameter { Sync = true });
                }
                else
                {

                    await _navigationService.Navigate<CollectionsViewModel, object>(CourierTaskParameter.From
                   (this, string.Empty, true));
                    return true;
                }
            }
            catch (WebServiceException exception)
            {
                // Service errors show the exception's own message, and any other failure shows a
                // generic translated message. Both report false.
                Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowError(
                    TranslationService.Format("Messages_RescheduleError"),
                    exception.Message,
                    exception);

                return false;
            }
            catch
            {
                Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowError(
                     TranslationService.Format("Messages_UnknownError"),
                     TranslationService.Format("Messages_UnableToRescheduleCollection"),
                     null);

                return false;
            }
            finally
            {
                // This runs on every exit path, including the returns in the catch blocks, so the
                // screen does not stay busy after a failure.
                IsBusy = false;
            }
            return true;
        }


        public ICommand GoBackCommand
        {
            get
            {
                return new MvxCommand(GoBack);
            }
        }

        public void GoBack()
        {
            // Back navigation is ignored while a submission is in flight, so the screen cannot
            // close mid-request.
            if (IsBusy)
            {
                return;
            }

            _navigationService.Close(this);
        }
    }
}
