/*
 * Loads the spot shipments for the current trip and lists them as runsheet rows, with a command to
 * navigate to the dispatched location. LoadBranch fetches the data by the session's trip id and
 * stores it in spotModel, which loadShipments and Navigate then read. It returns the location name
 * as the screen title, or the translated spot title when nothing came back. When there is no data
 * or no shipment, NoShipments shows a message on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Newtonsoft.Json;
using Quadetro.Phone.Core.ViewModels.Runsheet;
namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class SpotDeliveryViewModel : ViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly INotificationService _notificationService;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;
        private List<RunsheetItemViewModel> _runsheetItems;
        public readonly IUserSession _userSession;
        private readonly IAsyncWebService _asyncWebService;
        private readonly ISettingsProvider _settingsProvider;
        /// <summary>
        /// Null until LoadBranch receives data; while it is null, loadShipments only shows the
        /// no-shipment message and Navigate does nothing.
        /// </summary>
        private SpotLocation spotModel;

        public ObservableCollection<RunsheetItemViewModel> RunsheetItems { get; set; } = new ObservableCollection<RunsheetItemViewModel>();
        public SpotDeliveryViewModel(ITaskDataProvider taskDataProvider,
                                        INotificationService notificationService,
                                        IMessageBoxService messageBoxService,
                                        ITranslationService translationService,
                                        IUserSession userSession,
                                        IAsyncWebService asyncWebService,
                                        ISettingsProvider settingsProvider)
        {
            _taskDataProvider = taskDataProvider;
            _notificationService = notificationService;
            _messageBoxService = messageBoxService;
            _translationService = translationService;
            _userSession = userSession;
            _asyncWebService = asyncWebService;
            _settingsProvider = settingsProvider;
            _runsheetItems = new List<RunsheetItemViewModel>();
        }

        public void loadShipments()
        {
            if (spotModel != null)
            {
                // Rows are appended to RunsheetItems without clearing it first, so a second call
                // adds each shipment again.
                foreach (var spot in spotModel.SpotRecycleTripShipment)
                {
                    RunsheetItem model = new RunsheetItem();
                    model.ShipmentNumber = spot.ShipmentNumber;
                    model.Pieces = spot.OfdPcs;
                    // The distinct product groups are read from settings again for every shipment
                    // and handed to each row.
                    List<string> productGroups = _settingsProvider.GetQuadetroSettings().ProductTypes.Select(t => t.ProductGroup).Distinct().ToList();

                    RunsheetItems.Add(new RunsheetItemViewModel(model, _translationService, DeleteScannedItem, productGroups));

                }
                // An empty shipment list still counts as loaded data, so LoadBranch returns the
                // location name while this shows the no-shipment message.
                if (spotModel.SpotRecycleTripShipment.Count == 0)
                {
                    NoShipments();
                }

                RaisePropertyChanged(() => RunsheetItems);
            }
            else
            {
                NoShipments();
            }
        }

        public async Task<string> LoadBranch()
        {
            // IsBusy is reset on both branches below once the web call has returned.
            IsBusy = true;
            spotModel = await _asyncWebService.GetSpotShipments(_userSession.TripId);



            if (spotModel != null)
            {
                loadShipments();
                IsBusy = false;
                return spotModel.DispatchedLocationName;
            }
            else
            {
                IsBusy = false;
                NoShipments();
                return _translationService.Format("Spot_TitleView");
            }

        }

        public void NoShipments()
        {
            // The message box is shown through the main-thread dispatcher, so this can be called
            // from the continuation of the awaited web call.
            Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>().ExecuteOnMainThreadAsync(async () =>
            {
                _messageBoxService.ShowMessage(
                _translationService.Format("Message"),
                _translationService.Format("NoSpot_Message"));
            });
        }
        public string Title => _translationService.Format("Spot_TitleView");
        public override void Prepare(object parameters)
        {
            // The cast throws InvalidCastException for any other non-null type; a null parameter
            // reaches Init1 as null.
            Init1((ViewRunsheetParams)parameters);
        }
        public void Init1(ViewRunsheetParams parameters)
        {
        }

        public ICommand NavigateCommand => new MvxCommand(Navigate);

        private void Navigate()
        {

            if (spotModel != null)
            {

                // The coordinates are nullable; a missing value or an exact 0 on either axis skips
                // navigation.
                if (spotModel.DispatchedLocationLongitude != null &&
                     spotModel.DispatchedLocationLatitude != null &&
                     spotModel.DispatchedLocationLongitude != 0 &&
                     spotModel.DispatchedLocationLatitude != 0)
                {
                    // The invariant culture keeps a dot as the decimal separator whatever the
                    // phone's locale, e.g. 18.42 rather than 18,42; longitude is passed before
                    // latitude.
                    Mvx.IoCProvider.Resolve<IPhoneServices>().StartNavigation(spotModel.DispatchedLocationLongitude.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                                                    spotModel.DispatchedLocationLatitude.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), null);
                }
            }

        }



        public void DeleteScannedItem(RunsheetItemViewModel item)
        {
        }


        /// <summary>
        /// Navigation parameter that Prepare expects. It carries an optional runsheet id, which the
        /// parameterless constructor leaves null.
        /// </summary>
        public class ViewRunsheetParams
        {
            public ViewRunsheetParams()
            {
            }

            public ViewRunsheetParams(string runsheetId)
            {
                RunsheetId = runsheetId;
            }

            public string RunsheetId { get; set; }
        }
    }
}
