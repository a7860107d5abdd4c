/*
 * Base for views that show one courier task. Prepare casts the navigation parameter, stores it and
 * loads the task by its Task value. It then calls OnTaskItemLoaded, which by default refreshes
 * every bound property, and only after that runs the base Prepare. Most display properties read
 * from the loaded task and give null, 0 or false until it is loaded. ShowViewModelWithTask passes
 * this task on to another task view model.
 */
using System;
using System.Globalization;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels
{
    public abstract class TaskViewModelBase : ViewModelBase
    {
        private readonly IMvxNavigationService _navigationService;

        protected ITaskDataProvider TaskDataProvider { get; }

        protected CourierTaskParameter NavigationParameter { get; private set; }

        protected TaskViewModelBase(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
        {
            TaskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }

        public override void Prepare(object parameters)
        {
            Init1((CourierTaskParameter)parameters);
            base.Prepare(parameters);
        }
        public void Init1(CourierTaskParameter parameters)
        {
            NavigationParameter = parameters;
            CourierTask = TaskDataProvider.GetTask(parameters.Task);
            OnTaskItemLoaded();
        }

        public CourierTask CourierTask { get; private set; }

        /// <summary>
        /// The getter tolerates a missing task, but the setter needs one to be loaded.
        /// </summary>
        public string RecipientName { get => CourierTask?.Customer; set => CourierTask.Customer = value; }

        public string AddressLine1 => CourierTask?.Address;

        public string AddressLine2 => CourierTask?.Building;

        public string AddressZip => CourierTask?.ZipCode;

        public string AddressCity => CourierTask?.City;

        public int Pieces => CourierTask?.Pieces ?? 0;

        public string Weight => CourierTask?.Weight;

        public bool IsNew => CourierTask?.SyncStatus == CourierTaskSyncStatus.New;

        public bool HasPreferredTime => CourierTask?.PrefTimeFrom != null && CourierTask?.PrefTimeTo != null;

        public string PreferredTime
        {
            get
            {
                // Uses the 12-hour clock with an AM/PM designator in the current culture, for
                // example "09:30 AM - 01:15 PM". The result is empty when either bound is missing.
                return CourierTask.PrefTimeFrom != null &&
                   CourierTask.PrefTimeTo != null ?
                   CourierTask.PrefTimeFrom.Value.ToString("hh:mm tt") + " - " + CourierTask.PrefTimeTo.Value.ToString("hh:mm tt") : string.Empty;
            }
        }

        /// <summary>
        /// Formats with the current culture, so the decimal separator can differ from the invariant
        /// output of Latitude and Longtitude. For example: "52.1,4.3".
        /// </summary>
        public string DeliveryCoordinate => HasDeliveryCoordinate ? CourierTask.Latitude.ToString() + "," + CourierTask.Longitude.ToString() : null;

        /// <summary>
        /// A coordinate counts only when both parts are present and nonzero, the latitude is
        /// strictly inside ±90 and the longitude strictly inside ±180. A latitude of exactly 90
        /// fails, and so does any point with latitude 0.
        /// </summary>
        public bool HasDeliveryCoordinate => CourierTask?.Latitude != null &&
                                     CourierTask?.Longitude != null &&
                                     CourierTask?.Latitude != 0.0d &&
                                     CourierTask?.Longitude != 0.0d &&
                                     CourierTask?.Latitude < 90.0d &&
                                     CourierTask?.Latitude > -90.0d &&
                                     CourierTask?.Longitude < 180.0d && 
                                     CourierTask?.Longitude > -180.0d ? true : false;
        public string Longtitude => HasDeliveryCoordinate ? Convert.ToString(CourierTask.Longitude, CultureInfo.InvariantCulture) : null;
        public string Latitude => HasDeliveryCoordinate ? Convert.ToString(CourierTask.Latitude, CultureInfo.InvariantCulture) : null;
        /// <summary>
        /// Shows the view model with task.
        /// </summary>
        /// <param name="secondParameter">Second parameter passed along with the task.</param>
        public async void ShowViewModelWithTask<T>(string secondParameter = "") where T : TaskViewModelBase
        {
            // The parameter is built from this view model and the second parameter.
            await _navigationService.Navigate<T, object>(CourierTaskParameter.From(this, secondParameter), null);
        }


        /// <summary>
        /// Called when the task item is loaded. This method raises all property changed events on the view model.
        /// </summary>
        protected virtual void OnTaskItemLoaded()
        {
            // Refreshes all bindings at once, because every task-derived property changes when the
            // task loads.
            this.RaiseAllPropertiesChanged();
        }
    }
}
