using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    /// <summary>
    /// Takes the camera's photo and stores it on every task passed in, together with where it was
    /// taken. Used as its own screen and inline by the delivery update.
    /// </summary>
    public class PhotoCaptureViewModel : TasksViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly ILocationTracker _locationTracker;
        private readonly IAnalytics _analytics;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IMvxNavigationService _navigationService;

        public PhotoCaptureViewModel(ITaskDataProvider taskDataProvider, ILocationTracker locationTracker, IAnalytics analytics,
            IMessageBoxService messageBoxService, ISettingsProvider settingsProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _locationTracker = locationTracker;
            _analytics = analytics;
            _messageBoxService = messageBoxService;
            _settingsProvider = settingsProvider;
            _navigationService = navigationService;
        }

        public ICommand CancelCommand => new MvxCommand(Cancel);

        public void Cancel()
        {
            _navigationService.Close(this);
        }

        /// <summary>
        /// When the settings list attachment types the courier picks one first, and declining the
        /// picker keeps nothing; without types the photo is stored untyped. Returns whether it was
        /// stored; the screen stays open for the view to close (CancelCommand).
        /// </summary>
        public async Task<bool> StorePhoto(byte[] photoBytes)
        {
            if (photoBytes == null || photoBytes.Length == 0 || CourierTasks == null)
                return false;

            PhotoType photoType = null;
            var photoTypes = _settingsProvider.GetQuadetroSettings()?.DeliveryAttachmentTypes;
            if (photoTypes != null && photoTypes.Length > 0)
            {
                var result = await _messageBoxService.ShowPhotoTypeQuestion(TranslationService.Format("PhotoTypeTitle"), null, photoTypes,
                    TranslationService.Format("Cancel"), TranslationService.Format("Ok"));
                if (!result.isOk || result.selectedIndex < 0 || result.selectedIndex >= photoTypes.Length)
                    return false;
                photoType = photoTypes[result.selectedIndex];
            }

            var location = _locationTracker.LastLocation;
            foreach (var courierTask in CourierTasks.ToList())
            {
                if (location != null)
                {
                    courierTask.PhotoCaptureLatitude = location.Latitude;
                    courierTask.PhotoCaptureLongtitude = location.Longitude;
                }

                if (photoType != null)
                    _taskDataProvider.StorePhoto(courierTask, photoBytes, photoType);
                else
                    _taskDataProvider.StorePhoto(courierTask, photoBytes);
            }

            _analytics.TrackFeature("photo.taken");
            return true;
        }
    }
}
