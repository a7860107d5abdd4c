/*
 * Runs a two-stage sign-on screen. In the first stage the entered user name and password go to the
 * web service for a token, which is stored in the user session, after which the server time from
 * the settings call is validated. If the session already holds a route and vehicle, the screen
 * navigates straight to the main panorama. Otherwise it loads branch, route and vehicle lists and
 * switches to the second stage, where FinishRouteVehicleSelection starts the session and resets
 * the screen. The _token field carries the result of the first stage into the second, and the
 * derived flags are raised again whenever IsBusy or an input changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Onboarding;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.Validator;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels
{
    public sealed class SignOnViewModel : ViewModelBase
    {
        readonly IUserSession _userSession;
        readonly IAsyncWebService _webService;
        readonly ILocationTracker _locationTracker;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IServerDateValidation _serverDateValidation;
        private readonly ITranslationService _translationService;
       
        /// <summary>
        /// Passed to HandleException when sign-on fails with anything other than a
        /// WebServiceException.
        /// </summary>
        private readonly ILogger _logger = Logging.Get(typeof(SignOnViewModel));

        private string _userName;
        private bool _routeVehicleVisible;

        /// <summary>
        /// Set when the session has a user name but no refresh token, which locks the user name
        /// field and switches the button text to the re-auth label. Cleared after a successful
        /// sign-on or after finishing route and vehicle selection.
        /// </summary>
        private bool _isReauthorize;

        /// <summary>
        /// Replaced wholesale by the search filter and by StartSignOn. Because of the
        /// PropertyChanged handler, every set also raises CanSignOn again.
        /// </summary>
        private List<Branch> _branches;
        public List<Branch> Branches
        {
            get
            {
                return _branches;
            }
            set
            {
                _branches = value;
                RaisePropertyChanged(() => Branches);
            }
        }

        private List<Route> _routes;
        public List<Route> Routes
        {
            get
            {
                return _routes;
            }
            set
            {
                _routes = value;
                RaisePropertyChanged(() => Routes);
            }
        }

        private List<Vehicle> _vehicles;
        public List<Vehicle> Vehicles
        {
            get
            {
                return _vehicles;
            }
            set
            {
                _vehicles = value;
                RaisePropertyChanged(() => Vehicles);
            }
        }

        /// <summary>
        /// The selection setters ignore null, so FinishRouteVehicleSelection clears these backing
        /// fields directly.
        /// </summary>
        private Route _selectedRoute;

        private Vehicle _selectedVehicle;
        /// <summary>
        /// Set by StartSignOn and read by FinishRouteVehicleSelection; while it is null, the second
        /// stage refuses to finish.
        /// </summary>
        private AccessToken _token;

        private string _errorMessage;
        /// <summary>
        /// Starts true so the screen opens in the user name and password stage.
        /// </summary>
        private bool _userNamePasswordVisible = true;
        private Branch _selectedBranch;
        private readonly IMvxNavigationService _navigationService;

        public SignOnViewModel(
            IUserSession userSession,
            IAsyncWebService asyncWebService,
            ISettingsProvider settingsProvider,
            IServerDateValidation serverDateValidation,
            IUserSessionManager userSessionManager,
            ITranslationService translationService,
            IMvxNavigationService navigationService,
            ILocationTracker locationTracker
            )
        {
            // Runs before any session values are read below.
            userSessionManager.ClearTripIfOld();

            _userSession = userSession;
            _webService = asyncWebService;
            _settingsProvider = settingsProvider;
            _serverDateValidation = serverDateValidation;
            _translationService = translationService;
            _navigationService = navigationService;
            _locationTracker = locationTracker;

            // Example: a stored user name with an empty refresh token prefills UserName and turns
            // on re-authorization; a user name with a refresh token leaves the field empty and
            // editable.
            if (!string.IsNullOrEmpty(_userSession.UserName) && string.IsNullOrEmpty(_userSession.OAuthRefreshToken))
            {
                UserName = _userSession.UserName;
                _isReauthorize = true;
            }

            // Makes any property change raise CanSignOn again; the handler skips CanSignOn itself
            // to avoid endless recursion.
            PropertyChanged += SignOnViewModel_PropertyChanged;

            _userSession.RegisterForPushNotifications();

            RaisePropertyChanged();
        }

        /// <summary>
        /// Does nothing unless the session is fully signed in; navigation is marshalled onto the
        /// main thread through the IoC-resolved dispatcher.
        /// </summary>
        public void goToMainPanorama()
        {
            if (_userSession.IsFullySignedIn)
            {
                Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>().ExecuteOnMainThreadAsync(async () =>
                {
                    await _navigationService.Navigate<MainPanoramaViewModel>(new MvxBundle(new Dictionary<string, string> { ["dumpStack"] = "true" }));
                }, true);
            }
        }

        void SignOnViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "CanSignOn")
            {
                RaisePropertyChanged(() => CanSignOn);
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                // Clearing ErrorMessage on each edit removes a stale failure message as soon as
                // the user types.
                _userName = value;
                ErrorMessage = null;
                RaisePropertyChanged(() => UserName);
                RaisePropertyChanged(() => CanSignOn);
                RaisePropertyChanged(() => UserNameEnabled);
                RaisePropertyChanged(() => PasswordEnabled);
            }
        }

        public bool RouteVehicleVisible
        {
            get
            {
                return _routeVehicleVisible;
            }
            set
            {
                _routeVehicleVisible = value;
                RaisePropertyChanged(() => RouteVehicleVisible);
                // SignOnText depends on this flag, so it is raised along with it.
                RaisePropertyChanged(() => SignOnText);
            }
        }

        public bool UserNamePasswordVisible
        {
            get
            {
                return _userNamePasswordVisible;
            }
            set
            {
                _userNamePasswordVisible = value;
                RaisePropertyChanged(() => UserNamePasswordVisible);
                // OnboardingEnabled reads this flag, so it is raised along with it.
                RaisePropertyChanged(() => OnboardingEnabled);
            }
        }

        public IMvxCommand RegisterAsCourierCommand
        {
            get
            {
                // A new command instance is created on every get.
                return new MvxCommand(async () =>
                {
                    await _navigationService.Navigate(OnboardingViewModelBase.First);
                });
            }
        }

        public Branch SelectedBranch
        {
            get
            {
                return _selectedBranch;
            }
            set
            {
                // A null from the view is ignored, but the change is still raised so the binding
                // falls back to the kept selection.
                if (value != null)
                {
                    _selectedBranch = value;
                }

                RaisePropertyChanged(() => SelectedBranch);
            }
        }

        public Route SelectedRoute
        {
            get
            {
                return _selectedRoute;
            }
            set
            {
                if (value != null)
                {
                    _selectedRoute = value;
                    // Marks the chosen Route instance itself as the default.
                    _selectedRoute.IsDefault = true;
                }

                RaisePropertyChanged(() => SelectedRoute);
            }
        }

        public Vehicle SelectedVehicle
        {
            get
            {
                return _selectedVehicle;
            }
            set
            {
                if (value != null)
                {
                    _selectedVehicle = value;
                }

                RaisePropertyChanged(() => SelectedVehicle);
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }

        public bool UserNameEnabled
        {
            get
            {
                // During re-authorization the user name stays locked whether or not the screen is
                // busy.
                if (_isReauthorize)
                {
                    return false;
                }

                return !IsBusy;
            }
        }

        public bool OnboardingEnabled
        {
            get
            {
                // True only in the credential stage when not busy and not re-authorizing.
                return UserNameEnabled && UserNamePasswordVisible && !IsBusy && !IsReauthenticate;
            }
        }

        public bool IsReauthenticate
        {
            get
            {
                return _isReauthorize;
            }
        }

        public bool PasswordEnabled
        {
            get
            {
                return !IsBusy;
            }
        }

        /// <summary>
        /// Keeps every busy-dependent flag in step whenever IsBusy changes.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            RaisePropertyChanged(() => UserNameEnabled);
            RaisePropertyChanged(() => PasswordEnabled);
            RaisePropertyChanged(() => OnboardingEnabled);
        }

        public void UpdateUserNameEnabled()
        {
            RaisePropertyChanged(() => UserNameEnabled);
            RaisePropertyChanged(() => PasswordEnabled);
        }

        /// <summary>
        /// Credential stage: true when UserName is non-empty and the screen is not busy; the
        /// password is not checked here. Selection stage: true only when the selection panel is
        /// visible, a branch, route and vehicle are all chosen, and the screen is not busy.
        /// </summary>
        public bool CanSignOn
        {
            get
            {
                if (UserNamePasswordVisible)
                {
                    return !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(UserName) && !IsBusy;
                }
                else
                {
                    return RouteVehicleVisible && (SelectedBranch != null && SelectedRoute != null && SelectedVehicle != null && !IsBusy);
                }
            }
        }

        public string SignOnText
        {
            get
            {
                // Re-authorization takes priority over the selection stage when choosing the
                // button text.
                if (IsReauthenticate)
                {
                    return _translationService.Format("ReAuth");
                }
                else if (RouteVehicleVisible)
                {
                    return _translationService.Format("Complete");
                }
                else
                {
                    return _translationService.Format("SignOn");
                }
            }
        }

        public void BranchSearchTextChanged(string args)
        {
            // Case-insensitive substring match in the current culture, sorted by name; an empty
            // string matches every branch.
            Branches = _settingsProvider.GetQuadetroSettings().Branches.Where(r => r.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase)).OrderBy(r => r.Name).ToList();
        }

        /// <summary>
        /// Dispatches on the stage flags; if both are false, nothing happens.
        /// </summary>
        public void SignOn(string password)
        {
            if (UserNamePasswordVisible)
            {
                StartSignOn(password);
            }
            else if (RouteVehicleVisible)
            {
                FinishRouteVehicleSelection();
            }
        }

        /// <summary>
        /// async void, so callers cannot await it; every failure is handled inside this method.
        /// </summary>
        private async void StartSignOn(string password)
        {
            try
            {
                ErrorMessage = null;
                IsBusy = true;
                RaisePropertyChanged(() => UserNameEnabled);
                RaisePropertyChanged(() => PasswordEnabled);

                _token = await _webService.AuthenticateAsync(UserName, password);
                if (_token == null)
                {
                    // A null token is raised as an exception so that the general catch clears the
                    // stored credentials.
                    throw new Exception(TranslationService.Format("Messages_ServerReturnEmptyAuth"));
                }

                _userSession.SetOAuthCredentials(UserName, _token.Token, _token.Expires, _token.RefreshToken);
                ResetUnauthorized();
                // A failure here or in the date validation also goes to the general catch, which
                // clears the credentials that were just stored.
                DateTimeOffset serverTime = await _webService.GetSettingsAsync();

                await _serverDateValidation.ValidateServerDate(serverTime);

                if (_userSession.Route != null && _userSession.Vehicle != null)
                {
                    // Both a route and a vehicle are already in the session, so the selection
                    // stage is skipped and the main panorama opens with a re-authenticate
                    // parameter.
                    await _navigationService.Navigate<MainPanoramaViewModel, object>(new ReauthenticateParameter(true), new MvxBundle(new Dictionary<string, string> { ["dumpStack"] = "true" }));

                    IsBusy = false;
                    _isReauthorize = false;
                    RaisePropertyChanged(() => UserNameEnabled);
                    RaisePropertyChanged(() => PasswordEnabled);
                }
                else
                {
                    // All three lists are loaded unfiltered and sorted by name.
                    Branches = _settingsProvider.GetQuadetroSettings().Branches.OrderBy(b => b.Name).ToList();
                    Routes = _settingsProvider.GetQuadetroSettings().Routes.OrderBy(r => r.Name).ToList();
                    Vehicles = _settingsProvider.GetQuadetroSettings().Vehicles.OrderBy(r => r.Name).ToList();

                    // Preselects the vehicle whose DefaultDriverId, as a string, equals the
                    // token's user name. If none matches, the null is ignored by the setter.
                    SelectedVehicle = _settingsProvider.GetQuadetroSettings().Vehicles.FirstOrDefault(v => v.DefaultDriverId.ToString() == _token.UserName);

                    // Switching the visibility flags moves the screen to the selection stage,
                    // which also changes CanSignOn and SignOnText.
                    UserNamePasswordVisible = false;
                    RouteVehicleVisible = true;
                }
            }
            catch (WebServiceException ex)
            {
                // Only the message is shown; the token and stored credentials are left as they
                // are.
                ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other failure drops the token and credentials so that the second stage
                // cannot proceed.
                _token = null;
                _userSession.ClearOAuthCredentials();
                HandleException(_logger, ex, TranslationService.Format("SignOnError"));
            }
            finally
            {
                // Runs on every path, including after navigation away from the screen.
                IsBusy = false;
                RaisePropertyChanged(() => UserNameEnabled);
                RaisePropertyChanged(() => PasswordEnabled);
            }
        }

        public void RouteSearchTextChanged(string args)
        {
            Routes = _settingsProvider.GetQuadetroSettings().Routes.Where(r => r.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase)).OrderBy(r => r.Name).ToList();
        }

        public void VehicleSearchTextChanged(string args)
        {
            Vehicles = _settingsProvider.GetQuadetroSettings().Vehicles.Where(v => v.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase)).OrderBy(v => v.Name).ToList();
        }

        public async void FinishRouteVehicleSelection()
        {
            // Guards run in order: token, then settings, then entity information. Each one sets a
            // translated error and returns before the session is started.
            if (_token == null)
            {
                ErrorMessage = TranslationService.Format("Messages_TokenNotGenerated");
                return;
            }

            if (_settingsProvider.GetQuadetroSettings() == null)
            {
                ErrorMessage = TranslationService.Format("Messages_SettingNotDownload");
                return;
            }

            if (_settingsProvider.GetQuadetroSettings().EntityInformation == null)
            {
                ErrorMessage = TranslationService.Format("Messages_SettingNotDownloadCompletely");
                return;
            }

            // Starts the session with the courier name from the token, the three selections and
            // the entity code from the settings.
            _userSession.Start(
                _token.CourierName,

                SelectedBranch,
                SelectedVehicle,
                SelectedRoute,
                _settingsProvider.GetQuadetroSettings().EntityInformation.EntityCode
                );
            await _navigationService.Navigate<MainPanoramaViewModel>(new MvxBundle(new Dictionary<string, string> { ["dumpStack"] = "true" }));

            // After navigation the screen is reset to the credential stage for the next sign-on;
            // assigning UserName also clears ErrorMessage.
            UserName = string.Empty;

            Branches = new List<Branch>();
            // The field is written directly because the SelectedBranch setter ignores null.
            _selectedBranch = null;
            RaisePropertyChanged(() => SelectedBranch);

            Routes = new List<Route>();
            _selectedRoute = null;
            RaisePropertyChanged(() => SelectedRoute);

            Vehicles = new List<Vehicle>();
            _selectedVehicle = null;
            RaisePropertyChanged(() => SelectedVehicle);

            // The flags are restored to their initial values so that SignOn next goes to
            // StartSignOn.
            UserNamePasswordVisible = true;
            RouteVehicleVisible = false;
            _isReauthorize = false;
        }

        public async void OpenSettings()
        {
            // Opens the environment settings screen without any state check.
            await _navigationService.Navigate<EnvironmentSettingsViewModel>();
        }
    }
}
