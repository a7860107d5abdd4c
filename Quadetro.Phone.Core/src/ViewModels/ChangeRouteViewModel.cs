/*
 * Lets the user pick a route from the configured settings, optionally filtered by a search string,
 * and switches the user session to it. LoadRoutes fills Routes, and the view's selection goes
 * through SelectedRoute, which enables CanConfirm. ChangeRoute applies the chosen route and sets
 * static flags on MainPanoramaViewModel that steer what happens after this view closes.
 * CancelAndBack closes without changing the route. A small Payload data class is declared
 * alongside.
 */
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.UserSession;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;

namespace Quadetro.Phone.Core.ViewModels
{
    using Settings = Model.Settings;

    /// <summary>
    /// Plain data holder carrying either a numeric or a Guid identifier, an action id, and
    /// descriptive text.
    /// </summary>
    public class Payload
    {
        public long? Identifier { get; set; }
        public Guid? Guid { get; set; }

        public int ActionId { get; set; }
        public string? ActionDescription { get; set; }
        public long? Type { get; set; }

        public string? UpdateDescription { get; set; }
    }

    public sealed class ChangeRouteViewModel : ViewModelBase
    {
        private readonly IUserSession _userSession;
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;

        private List<Settings.Route> _routes;
        private Settings.Route _selectedRoute;
        private bool _canConfirm;
        private readonly ILogger _logger = Logging.Get(typeof(SignOnViewModel));
        public List<Settings.Route> Routes
        {
            get { return _routes; }
            set
            {
                _routes = value;
                RaisePropertyChanged(() => Routes);
            }
        }

        public Model.Settings.Route SelectedRoute
        {
            get { return _selectedRoute; }
            set
            {
                // A null selection is ignored, so the previous route stays selected and CanConfirm
                // keeps its value. The property change is still raised.
                if (value != null)
                {
                    _selectedRoute = value;
                    // The flag is cleared on the object handed in by the view, which comes from
                    // the Routes list.
                    _selectedRoute.IsDefault = false;
                    CanConfirm = _selectedRoute != null;
                }
                RaisePropertyChanged(() => SelectedRoute);

            }
        }

        public bool CanConfirm
        {
            get { return _canConfirm; }
            set
            {
                _canConfirm = value;
                RaisePropertyChanged(() => CanConfirm);
            }
        }

        public ChangeRouteViewModel(IUserSession userSession,
            ISettingsProvider settingsProvider,
            ITranslationService translationService, IMvxNavigationService navigationService)
        {
            _userSession = userSession;
            _settingsProvider = settingsProvider;
            _translationService = translationService;
            _navigationService = navigationService;
        }

        public void LoadRoutes(string args = null)
        {
            // If reading the settings throws, the exception is swallowed and Routes keeps its
            // previous list.
            try
            {
                // With no search text every route is listed, sorted by name. Otherwise names are
                // matched as substrings ignoring case in the current culture, so "loop" keeps
                // "North Loop".
                if (string.IsNullOrEmpty(args))
                {
                    Routes = _settingsProvider.GetQuadetroSettings().Routes.OrderBy(r => r.Name).ToList(); ;

                }
                else
                {
                    Routes = _settingsProvider.GetQuadetroSettings().Routes.Where(r => r.Name.Contains(args, StringComparison.CurrentCultureIgnoreCase)).OrderBy(r => r.Name).ToList();
                }
            }
            catch { }
          
        }

        public async void ChangeRoute()
        {
            // The message is looked up through the translation service, so its text depends on the
            // active language.
            if (SelectedRoute == null)
                throw new Exception(_translationService.Format("MyRoute_MustSelectRoute"));

            _userSession.ChangeRoute(SelectedRoute);
            // AutoOpenTrip is set first and then reset when runsheets are shown, so the panorama
            // opens a trip only when no runsheet view follows.
            MainPanoramaViewModel.AutoOpenTrip = true;
            MainPanoramaViewModel.ShowOpenTripDlg = false;
            // This view is closed before any navigation, so the runsheets page does not stack on
            // top of it.
            _navigationService.Close(this);
            if (MainPanoramaViewModel.ShowRunsheet)
            {
                MainPanoramaViewModel.AutoOpenTrip = false;
                await _navigationService.Navigate<RunsheetsViewModel>();
            }
        }

        public void CancelAndBack(bool isBack)
        {
            // Cancelling clears every follow-up flag. isBack only decides whether the panorama
            // shows the open-trip dialog again.
            MainPanoramaViewModel.AutoOpenTrip = false;
            MainPanoramaViewModel.ShowOpenTripDlg = isBack;
            MainPanoramaViewModel.ShowRunsheet = false;
            MainPanoramaViewModel.ClearLocationsHistory = false;
                _navigationService.Close(this);
        }
    }
}
