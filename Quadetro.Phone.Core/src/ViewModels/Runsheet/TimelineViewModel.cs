/*
 * Wraps a timeline model for display, with read-only pass-through fields and a settable shipment
 * count that refreshes a pluralised label; Open navigates to runsheet creation.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class TimelineViewModel : MvxViewModel
    {
        /// <summary>
        /// Every pass-through property reads this model, so it must be non-null.
        /// </summary>
        private readonly Timeline _model;
        private int _ShipmentCount;
        private readonly IMvxNavigationService _navigationService;

        public TimelineViewModel(Timeline timeline, IMvxNavigationService navigationService)
        {
            _model = timeline;
            _navigationService = navigationService;
        }

        public int Id => _model.Id;
        public string Name => _model.Name;
        public string FromTime => _model.FromTime;
        public string ToTime => _model.ToTime;
        public int? MaxNoShipments => _model.MaxNoShipments;

        public int ShipmentCount
        {
            get => _ShipmentCount;
            set
            {
                // ShipmentCountText is computed from this value, so the setter raises it on every
                // assignment.
                _ShipmentCount = value;
                RaisePropertyChanged(() => ShipmentCountText);
            }
        }

        public string ShipmentCountText {
            get
            {
                // Zero or negative counts give null; 1 gives "1 Shipment" and 3 gives "3
                // Shipments".
                if (ShipmentCount <= 0) return null;
                if (ShipmentCount == 1) return ShipmentCount + " Shipment";
                return ShipmentCount + " Shipments";
            }
        }

        public async void Open()
        {
            await _navigationService.Navigate<CreateRunsheetViewModel>();
        }
    }
}
