/*
 * Turns a dashboard rating fetched from the web service into bindable values for the details page.
 * LoadRating requests the rating for the session's user name, stores it in Model and then calls
 * LoadValues. On the main thread, LoadValues copies the four rate strings, labels each sub-rating
 * and places it in one of three ObservableCollections. Model is the state both steps share:
 * LoadValues reads whatever Model holds when the dispatched work runs, so LoadRating or a caller
 * must set it before LoadValues is invoked.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Dashboard;
using Quadetro.Phone.ServiceLayers.AddressSearch;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross;
using MvvmCross.Base;

namespace Quadetro.Phone.Core.ViewModels.Dashboard
{
    /// <summary>
    /// Detail page for the dashboard: splits the rating model into three named lists (performance,
    /// productivity, time) for display.
    /// </summary>
    public sealed class DashboardDetailsViewModel : ViewModelBase
    {
        private const string DateTimeStringFormat = "g";

        private readonly IDeviceInfo _deviceInfo;

        private readonly ISettingsProvider _settingsProvider;

        private readonly IAsyncWebService _asyncWebService;

        private readonly IUserSession _userSession;

        private readonly IAddressSearchEngineManager _addressSearchEngineManager;
        
        private readonly IMessageBoxService _messageBoxService;
        
        private readonly IPhoneServices _phoneServices;
        
        private readonly ITranslationService _translationService;

        /// <summary>
        /// Set by LoadRating on success; a failed request leaves the previous value in place,
        /// because the assignment happens only after the awaited call returns.
        /// </summary>
        public DashboardModel Model { get; set; }
        
        /// <summary>
        /// Starts as an empty list so the view can bind before any rating is loaded; LoadValues
        /// later swaps in a new instance.
        /// </summary>
        public ObservableCollection<OnTimeCollection> PerformanceDetails { get; set; } = new ObservableCollection<OnTimeCollection>();


        public ObservableCollection<OnTimeCollection> ProductivityDetails { get; set; } = new ObservableCollection<OnTimeCollection>();


        public ObservableCollection<OnTimeCollection> TimeDetails { get; set; } = new ObservableCollection<OnTimeCollection>();

        

        /// <summary>
        /// Only stores the injected services; nothing is fetched here, so Model stays null until
        /// LoadRating or a caller sets it.
        /// </summary>
        public DashboardDetailsViewModel(ISettingsProvider settingsProvider, IAsyncWebService asyncWebService, IUserSession userSession, IAddressSearchEngineManager addressSearchEngineManager, IDeviceInfo deviceInfo, IPhoneServices phoneServices, IMessageBoxService messageBoxService, ITranslationService translationService)
        {
            _settingsProvider = settingsProvider;
            _asyncWebService = asyncWebService;
            _userSession = userSession;
            _addressSearchEngineManager = addressSearchEngineManager;
            _deviceInfo = deviceInfo;
            _phoneServices = phoneServices;
            _messageBoxService = messageBoxService;
            _translationService = translationService;
        }

        /// <summary>
        /// Requires Model to be set first; a null Model or any null sub-detail throws inside the
        /// dispatched lambda.
        /// </summary>
        public void LoadValues()
        {
            // The returned task is not awaited, so callers such as LoadRating return before the
            // lists are rebuilt.
            Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>().ExecuteOnMainThreadAsync(async () =>
            {
                // Each rate setter raises its own change notification, so these four assignments
                // refresh the rate labels before the lists are rebuilt.
                OverallRate = Model.Overall;
                KPIRate = Model.Kpi;
                PerfRate = Model.Performance;
                TimeRate = Model.Time;
                // New collections are assigned rather than cleared, so the bound lists only
                // refresh through the RaisePropertyChanged calls at the end.
                PerformanceDetails = new ObservableCollection<OnTimeCollection>();

                // Names are written onto the model objects themselves, overwriting whatever the
                // service returned.
                this.Model.PerformanceDetails.ScannerUsage.Name = "Scanner Usage";
                // Add order is the display order: the performance list always holds these four
                // items in this sequence.
                PerformanceDetails.Add(this.Model.PerformanceDetails.ScannerUsage);

                this.Model.PerformanceDetails.PrefferedDeliveryWindow.Name = "Preffered Delivery";
                PerformanceDetails.Add(this.Model.PerformanceDetails.PrefferedDeliveryWindow);

                this.Model.PerformanceDetails.OnTimeCollection.Name = "On Time Collection";
                PerformanceDetails.Add(this.Model.PerformanceDetails.OnTimeCollection);

                this.Model.PerformanceDetails.Departure.Name = "Departure";
                PerformanceDetails.Add(this.Model.PerformanceDetails.Departure);
                
                
                // The productivity list is built from KpiDetails, not PerformanceDetails, and
                // always holds five items.
                ProductivityDetails = new ObservableCollection<OnTimeCollection>();

                this.Model.KpiDetails.StopsProductivity.Name = "Stops Productivity";
                ProductivityDetails.Add(this.Model.KpiDetails.StopsProductivity);

                this.Model.KpiDetails.DeliveryPerformanceToTarget.Name = "Delivery Performance";
                ProductivityDetails.Add(this.Model.KpiDetails.DeliveryPerformanceToTarget);

                this.Model.KpiDetails.CodFirstAttempt.Name = "Cod First Attempt";
                ProductivityDetails.Add(this.Model.KpiDetails.CodFirstAttempt);

                this.Model.KpiDetails.ECommFirstAttempt.Name = "EComm First Attempt";
                ProductivityDetails.Add(this.Model.KpiDetails.ECommFirstAttempt);

                this.Model.KpiDetails.OfdPerformance.Name = "OFD Performance";
                ProductivityDetails.Add(this.Model.KpiDetails.OfdPerformance);

                
                // The time list holds just one item, the productive hours compliance entry.
                TimeDetails = new ObservableCollection<OnTimeCollection>();

                this.Model.TimeDetails.ProductiveHoursCompliance.Name = "Productive hours";
                TimeDetails.Add(this.Model.TimeDetails.ProductiveHoursCompliance);
                

                // Raised after all lists are filled, so the view binds each collection once fully
                // populated.
                await RaisePropertyChanged(() => ProductivityDetails);
                await RaisePropertyChanged(() => PerformanceDetails);
                await RaisePropertyChanged(() => TimeDetails);
            });
        }
        
        /// <summary>
        /// Returns null on any failure after showing a dialog; status is passed through to the
        /// service unchanged.
        /// </summary>
        public async Task<DashboardModel> LoadRating(string status)
        {
            
            // Set before the request so the busy state covers the whole call, including the error
            // dialog, which is awaited inside the catch before finally runs.
            IsBusy = true;

            try
            {
                // The user name comes from the current session, so the rating is always for the
                // logged-in user.
                Model = await _asyncWebService.GetDashboardRating(_userSession.UserName, status);
                // An error while LoadValues fills the lists is not caught below, because that work
                // runs in a dispatched task that is never awaited.
                LoadValues();
                return Model;
            }
            catch (Exception ex)
            {
                // The dialog title and button are translated, while the body is the raw exception
                // message; the dialog task is awaited before null is returned.
                await _messageBoxService.ShowOneButtonDialog(_translationService.Format("Error"),
                    ex.Message, _translationService.Format("Ok"));
                return null;
            }
            finally
            {
                // Cleared in finally so the busy indicator is reset on both success and error.
                IsBusy = false;
            }
            
        }

        private static bool _updateSuccess = true;
        /// <summary>
        /// Public backing field: writing it directly, rather than through OverallRate, skips the
        /// change notification.
        /// </summary>
        public string _overallRate;
        public string OverallRate
        {
            get
            {
                return _overallRate;
            }
            set
            {                
                // There is no equality check, so assigning the same value still raises a change
                // notification, and the notification task is not awaited.
                _overallRate = value;
                RaisePropertyChanged(() => OverallRate);
            }
        }
        public string _kPIRate;
        public string KPIRate
        {
            get
            {
                return _kPIRate;
            }
            set
            {                
                // Written by LoadValues from Model.Kpi.
                _kPIRate = value;
                RaisePropertyChanged(() => KPIRate);
            }
        }
        public string _perfRate;
        public string PerfRate
        {
            get
            {
                return _perfRate;
            }
            set
            {                
                // Written by LoadValues from Model.Performance.
                _perfRate = value;
                RaisePropertyChanged(() => PerfRate);
            }
        }
        public string _timeRate;
        public string TimeRate
        {
            get
            {
                return _timeRate;
            }
            set
            {
                // Written by LoadValues from Model.Time.
                _timeRate = value;
                RaisePropertyChanged(() => TimeRate);
            }
        }
    }
}
