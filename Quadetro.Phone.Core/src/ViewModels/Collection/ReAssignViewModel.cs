/*
 * Moves an open collection task to another courier and route. Routes come sorted by name from
 * local settings, while the courier list is pulled in the background from the web service for the
 * current entity; both lists can be narrowed by search text. Choosing a route preselects its
 * default courier once couriers have loaded, and confirming needs both a route and a courier.
 * ConfirmAsync pushes the reassignment to the server and, only on success, closes and removes the
 * local task before returning to the main screen with Sync set.
 */
namespace Quadetro.Phone.Core.ViewModels.Collection
{
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using Quadetro.Phone.Core.NavigationParameters;
    using Quadetro.Phone.Core.ViewModels.DataTemplate;
    using Quadetro.Phone.Model;
    using Quadetro.Phone.Model.Profile;
    using Quadetro.Phone.Model.Settings;
    using Quadetro.Phone.ServiceLayers.Sync;
    using Quadetro.Phone.ServiceLayers.Platform;
    using Quadetro.Phone.ServiceLayers.Settings;
    using Quadetro.Phone.ServiceLayers.TaskData;    
    using Quadetro.Phone.ServiceLayers.WebService;    
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;

    public class ReAssignViewModel : ReAssignViewModelBase
    {
        #region Private Fields
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IAsyncWebService _asyncWebService;
        private readonly IMvxNavigationService _navigationService;
        List<Route> _routes;
        /// <summary>
        /// The unfiltered courier list from the server. Searches filter from this copy, so clearing
        /// the search text brings every courier back.
        /// </summary>
        List<Courier> AllCouriers;
        List<Courier> _couriers;
        private Route _selectedRoute;
        private Courier _selectedCourier;
        private readonly ITaskAutoSync _taskAutoSync;
        private readonly Quadetro.Phone.ServiceLayers.Logging.ILogger _logger = Quadetro.Phone.ServiceLayers.Logging.Logging.Get(typeof(ReAssignViewModel));
        #endregion Private Fields

        public ReAssignViewModel(ITaskDataProvider taskDataProvider, IMessageBoxService messageBoxService, ISettingsProvider settingsProvider,
            IDeviceInfo deviceInfo, IAsyncWebService asyncWebService, ITaskAutoSync taskAutoSync, IMvxNavigationService navigationService) :
            base(settingsProvider, taskDataProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _messageBoxService = messageBoxService;
            _deviceInfo = deviceInfo;
            _settingsProvider = settingsProvider;
            _asyncWebService = asyncWebService;
            _navigationService = navigationService;

            // Routes come from local settings, so they are available immediately, unlike couriers.
            this.Routes = this._settingsProvider.GetQuadetroSettings().Routes.OrderBy(r => r.Name).ToList();
            // Fire-and-forget: Couriers stays null until the web call completes, and stays null
            // when it fails.
            loadCouriersAsync();
            _taskAutoSync = taskAutoSync;
        }

        public async void loadCouriersAsync() {
            try
            {
                // A failure in reading settings, pulling or sorting is reported as a connection
                // warning.
                var entityId = this._settingsProvider.GetQuadetroSettings().EntityInformation.EntityId.ToString();
                AllCouriers = await _asyncWebService.PullCouriers(entityId);
                Couriers = AllCouriers.OrderBy(s => s.Name).ToList();
            }
            catch (Exception ex)
            {
                HandleException(_logger, ex, TranslationService.Format("Messages_CantConnectServer"), TranslationService.Format("Messages_Warning"));
            }
        }

        public void RouteSearchTextChanged(string args)
        {
            // Filtering always starts again from the full settings list, so each call reflects
            // only the latest text. Matching is a case-insensitive substring test, so "nor"
            // matches "North".
            this.Routes = this._settingsProvider.GetQuadetroSettings().Routes.Where(r => r.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase)).OrderBy(r => r.Name).ToList();                       
        }

        public void CourierSearchTextChanged(string args)
        {
            // Leaves Couriers null until loadCouriersAsync has filled AllCouriers.
            this.Couriers = AllCouriers?.Where(r => r.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase)).OrderBy(r => r.Name).ToList();
        }

        public List<Route> Routes { get => _routes; set { _routes = value; RaisePropertyChanged("Routes"); } }
        public Route SelectedRoute
        {
            get => _selectedRoute;
            set
            {
                _selectedRoute = value;
                // A DefaultCourierID of 0 means the route has no default, so the courier is
                // cleared. Otherwise the default is searched for in the currently shown list,
                // which may be filtered. The result is null when that courier is not in the list
                // or couriers have not loaded yet.
                if (value != null && value.DefaultCourierID != 0) {
                    this.SelectedCourier = this._couriers?.FirstOrDefault(x => x.Id == value.DefaultCourierID);
                }
                else
                {
                    this.SelectedCourier = null;
                }
                RaisePropertyChanged("SelectedRoute");
                RaisePropertyChanged(() => this.CanConfirm);
                RaisePropertyChanged(() => this.SelectedCourier);
            }
        }

        public List<Courier> Couriers { get => _couriers; set { _couriers = value; RaisePropertyChanged("Couriers"); } }
        public Courier SelectedCourier
        {
            get => _selectedCourier;
            set
            {
                _selectedCourier = value;
                RaisePropertyChanged("SelectedCourier");
                RaisePropertyChanged(() => this.CanConfirm);
            }
        }

        public bool ConfirmVisible { get; set; }
        protected override void OnTaskItemLoaded()
        {
            base.OnTaskItemLoaded();
            RaisePropertyChanged(() => this.CanConfirm);
        }

        private bool _canConfirm = true;
        /// <summary>
        /// The flag only blocks confirming while a push is running. Even when the flag is true,
        /// both a courier and a route must be chosen.
        /// </summary>
        public bool CanConfirm { get => _canConfirm && SelectedCourier != null && SelectedRoute != null; set { _canConfirm = value; RaisePropertyChanged("CanConfirm"); } }

        public async void ConfirmAsync()
        {
            IsBusy = true;
            // The button is disabled before the await so that a second tap cannot push again. It
            // is re-enabled only when the push fails.
            this.CanConfirm = false;
            RaisePropertyChanged(() => this.CanConfirm);

            var reassignDetails = new ReassignCollection()
            {
                collectionGuidList = new string[] { this.CourierTask.ExternalId.ToString() },
                comments = "Courier Re-assign",
                entity = this._settingsProvider.GetQuadetroSettings().EntityInformation.EntityCode,
                newCourierId = this.SelectedCourier.Id,
                routeCode = this.SelectedRoute.Name.Split('|')[1]
            };

            try
            {
                await this._asyncWebService.PushReassign(reassignDetails);
            }
            catch (Exception ex)
            {
                // On failure the task stays on the phone unchanged and the screen becomes usable
                // again, so the user can retry.
                HandleException(_logger, ex, TranslationService.Format("Messages_CantConnectServer"), TranslationService.Format("Messages_Warning"));
                IsBusy = false;
                this.CanConfirm = true;
                return;
            }

            // The local task is closed and leaves the phone only after the server call returns.
            this._taskDataProvider.CloseReassign(this.CourierTask);
            this._taskDataProvider.Remove(this.CourierTask);

            await Task.Delay(500);

            await _navigationService.Navigate<MainPanoramaViewModel, object>(new MainPanoramaParameter { Sync = true });
        }

        public void OnBackKeyPress(CancelEventArgs e)
        {
            // Leaving with the back key discards the scanned collections on this task. Tasks
            // without collection details are left as they are.
            if (this.CourierTask != null && this.CourierTask.CollectionDetails != null)
            {
                this.CourierTask.CollectionDetails.ScannedCollections = null;
            }
        }
    }
}
