/*
 * Backs the dashboard summary screen: the rate strings, the courier's name, branch and group, and
 * the profile picture. The rates are plain bindable strings seeded with "0%" in the constructor.
 * LoadRating fetches a DashboardModel for the session's user but leaves copying its values into
 * the rate properties to the caller. StoreProfilePic and LoadProfilePic upload and fetch the
 * picture keyed by the session's user name, and each of the three web calls sets IsBusy around
 * itself. GoToDetails opens the details page once OverallRate differs from its initial value.
 */
using System;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Dashboard;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.ServiceLayers.AddressSearch;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Dashboard 
{
    /// <summary>
    /// Dashboard summary: rates, courier identity and the profile picture, all tied to the
    /// logged-in user's name.
    /// </summary>
    public sealed class DashboardViewModel : ViewModelBase
    {
	    private const string DateTimeStringFormat = "g";

        private static bool _updateSuccess = true;

		private readonly IDeviceInfo _deviceInfo;

		private readonly ISettingsProvider _settingsProvider;

		private readonly IAsyncWebService _asyncWebService;

		private readonly IUserSession _userSession;

		private readonly IAddressSearchEngineManager _addressSearchEngineManager;

		public readonly IMessageBoxService _messageBoxService;

		private readonly IPhoneServices _phoneServices;

		public readonly ITranslationService _translationService;
		
		private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Backing fields are set directly rather than through the properties, so no change
        /// notifications fire during construction.
        /// </summary>
        public DashboardViewModel(ISettingsProvider settingsProvider, IAsyncWebService asyncWebService, IUserSession userSession, IAddressSearchEngineManager addressSearchEngineManager, IDeviceInfo deviceInfo, IPhoneServices phoneServices, IMessageBoxService messageBoxService, ITranslationService translationService,IMvxNavigationService navigationService)
        {
            _settingsProvider = settingsProvider;
            _asyncWebService = asyncWebService;
            _userSession = userSession;
            _addressSearchEngineManager = addressSearchEngineManager;
            _deviceInfo = deviceInfo;
            _phoneServices = phoneServices;
            _messageBoxService = messageBoxService;
            _translationService = translationService;
            _navigationService = navigationService;
            // Rates start at "0%"; GoToDetails treats that value as "no rating loaded".
            _overallRate = "0%";
            _kPIRate = "0%";
            _perfRate = "0%";
            _timeRate = "0%";
            _overallValue = "0%";
            
        }

        /// <summary>
        /// This method is async void, so the caller cannot observe an exception from navigation. No
        /// parameter is passed, so the details page gets no rating from here.
        /// </summary>
        public async void GoToDetails()
        {
            // Navigation to the details page is blocked while the overall rate is still the
            // initial "0%".
            if (_overallRate!="0%")
            {
                await _navigationService.Navigate<DashboardDetailsViewModel>();
            }
        }
        
        
        /// <summary>
        /// Returns the fetched model, or null after any failure; a null result carries no error
        /// detail for the caller.
        /// </summary>
        public async Task<DashboardModel> LoadRating()
        {
            
            IsBusy = true;

            try
            {
               // Always requests status "2"; the result is returned but not copied into the rate
               // properties here.
               var model = await _asyncWebService.GetDashboardRating(_userSession.UserName, "2");
					
					return model;
            }
            catch (UnauthorizedWebServiceException e)
            {
	            // Only unauthorized errors get the shared handling; every other failure returns
	            // null without a message.
	            await HandleCommonException(_logger, e, e.Message);
	            // HandleCommonException is given this class's logger and the exception message.
	            return null;
            }
            catch (Exception ex)
            {
	            // The exception is dropped here, so the caller sees only a null result.
	            return null;
            }
            finally
            {
                // Runs after either return above, so IsBusy is cleared on success and on every
                // caught error.
                IsBusy = false;
            }
        }

        /// <summary>
        /// async void: any exception must be caught here because no caller can observe it.
        /// </summary>
        public async void StoreProfilePic(string base64)
        {
            try
            {
                IsBusy = true;
                var tem = new CourierImage();
                // The base64 text is sent as given, with no decoding or size check here.
                tem.Image = base64;
                // The image is stored under the user name, which LoadProfilePic uses as the key
                // too.
                tem.CourierId = _userSession.UserName;
                await _asyncWebService.UploadCourierImage(tem);
            }
            catch (Exception ex)
            {
	            // ShowError is called without await, so IsBusy is cleared right after the call
	            // returns.
	            _messageBoxService.ShowError(_translationService.Format("Error"),
		            ex.Message, ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the picture for the session's user name. The upload takes base64 text, but the
        /// result here comes back as raw bytes, or as null after an error dialog.
        /// </summary>
        public async Task<byte[]> LoadProfilePic()
        {
            try
            {
                IsBusy = true;
                var image= await _asyncWebService.GetCourierImage(_userSession.UserName);
                // IsBusy is reset by hand on each path instead of in a finally block.
                IsBusy = false;
                return image;
            }
            catch (Exception ex)
            {
	            _messageBoxService.ShowError(_translationService.Format("Error"),
		            ex.Message, ex);
	            // Cleared here as well, because a failed fetch skips the reset inside the try
	            // block.
	            IsBusy = false;
	            return null;
            }
        }


        /// <summary>
        /// Field initializers run before the constructor body, so the logger is ready for the
        /// unauthorized-error path in LoadRating.
        /// </summary>
        private readonly ILogger _logger = Logging.Get<DashboardViewModel>();
        public string _overallRate;
        public string OverallRate
        {
            get
            {
                return _overallRate;
            }
            set
            {                
                _overallRate = value;
                // Raises a notification on every assignment, even when the value is unchanged.
                RaisePropertyChanged(() => OverallRate);
            }
        }
        /// <summary>
        /// Seeded with "0%" like the rates but not consulted by GoToDetails; only _overallRate
        /// gates navigation.
        /// </summary>
        public string _overallValue;
        public string OverallValue
        {
            get
            {
                return _overallValue;
            }
            set
            {                
                _overallValue = value;
                RaisePropertyChanged(() => OverallValue);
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
                _timeRate = value;
                RaisePropertyChanged(() => TimeRate);
            }
        }

        /// <summary>
        /// Read from the session on each get and never announced by a change notification, so a
        /// bound view sees a new name only when it reads the property again.
        /// </summary>
        public string Name
        {
            get { return _userSession.FullName; }
        }

        public string Branch
        {
            // Throws if the session has no Branch.
            get {  return _userSession.Branch.Name; }
        }

        public string Group
        {
            // Read from the settings on each access, so a null settings object or
            // EntityInformation throws.
            get { return _settingsProvider.GetQuadetroSettings().EntityInformation.GroupName; }
        }
    }
}
