/*
 * Wraps one stored runsheet as a row in the runsheet list. It exposes shipment and piece totals,
 * creation time, reference and creator, both as raw values and as translated text. Open navigates
 * to the runsheet's detail screen, identified by its reference.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class RunsheetViewModel : MvxViewModel
    {
        private readonly Model.Runsheet _model;
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;

        public RunsheetViewModel(Model.Runsheet runsheet, ITranslationService translationService, IMvxNavigationService navigationService)
        {
            _model = runsheet;
            _translationService = translationService;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Both totals are computed from the model on every read, and PiecesCount sums the Pieces
        /// of each shipment. For example, shipments of 2 and 3 pieces give a ShipmentCount of 2 and
        /// a PiecesCount of 5.
        /// </summary>
        public int ShipmentCount => _model.Shipments.Count;

        public int PiecesCount => _model.Shipments.Sum(i => i.Pieces);

        public string TimeCreated
        {
            get
            {
                // The "t" short-time pattern of the English culture is used whatever the device
                // culture, so 14:05 shows as "2:05 PM".
                var dateTimeFormat = new CultureInfo("en").DateTimeFormat;
                return _model.ActionDate.ToString("t", dateTimeFormat) ?? _translationService.Format("Runsheet_TimeUnavailable");
            }
        }

        public string Reference => _model.Reference;

        public string ScannedBy => _model.CreatedBy;

        public ICommand OpenCommand
        {
            get { return new MvxCommand(Open); }
        }

        /// <summary>
        /// These text properties pass the raw values into translated templates looked up by key.
        /// </summary>
        public string ShipmentCountText => _translationService.Format("Runsheet_Shipments", _model.Shipments.Count);

        public string PiecesCountText => _translationService.Format("Runsheet_Pieces", _model.Shipments.Sum(i => i.Pieces));

        /// <summary>
        /// Formats the time the same way as TimeCreated.
        /// </summary>
        public string TimeCreatedText
        {
            get
            {
                var dateTimeFormat = new CultureInfo("en").DateTimeFormat;
                return _model.ActionDate.ToString("t", dateTimeFormat) ?? _translationService.Format("Runsheet_TimeUnavailable");
            }
        }

        public string ReferenceText => _translationService.Format("Runsheet_Ref", _model.Reference);

        public string ScannedByText => _translationService.Format("Runsheet_ScannedBy", _model.CreatedBy);

        /// <summary>
        /// The detail screen receives only the reference, not the runsheet object.
        /// </summary>
        public async void Open()
        {

            await _navigationService.Navigate<ViewRunsheetViewModel, object>(new ViewRunsheetViewModel.ViewRunsheetParams(_model.Reference), null, default(System.Threading.CancellationToken));

        }
    }
}
