/*
 * Presents one customer address of a courier task as readable text and coordinates, and offers
 * either turn-by-turn navigation or a map search. When both coordinates are set, CanNavigate is
 * true and NavigateCommand passes them to the platform phone services. Otherwise
 * CanSearchForAddress is true, and SearchForAddressCommand opens the full map with a search string
 * built from the building number, street and city. The phone part of the address text depends on a
 * settings flag that is read on every get.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Text;
using System.Windows.Input;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using IPhoneServices = Quadetro.Phone.ServiceLayers.Platform.IPhoneServices;
using MvvmCross.Navigation;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.ServiceLayers.Settings;



namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class CustomerAddressViewModel : MvxViewModel
    {
        private readonly CourierTask _task;
        private readonly CustomerAddress _address;
        private readonly IMvxNavigationService _navigationService;

        public CustomerAddressViewModel(CourierTask task, CustomerAddress address, IMvxNavigationService navigationService)
        {
            _task = task;
            _address = address;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Both coordinates must be set. Throughout, X is used as longitude and Y as latitude.
        /// </summary>
        public bool HasLocation => _address.XCoordinate != null && _address.YCoordinate != null;

        /// <summary>
        /// Latitude comes first, so Y 25.5 and X 55.25 give "25.5,55.25". The interpolation formats
        /// the numbers with the current culture.
        /// </summary>
        public string Location => HasLocation ? $"{Latitude},{Longitude}" : null;

        public float? Latitude => _address.YCoordinate;

        public float? Longitude => _address.XCoordinate;

        /// <summary>
        /// Each non-blank field adds a labelled piece ending in ". ", in a fixed order. For
        /// example, only contact name C and street S give "C. Street: S. ".
        /// </summary>
        public string AddressFormatted
        {
            get
            {
                if (_address == null)
                    return string.Empty;

                var sb = new StringBuilder();

                if (!string.IsNullOrWhiteSpace(_address.ContactName))
                    sb.Append(_address.ContactName + ". ");

                if (!string.IsNullOrWhiteSpace(_address.Area))
                    sb.Append("Area: " + _address.Area + ". ");

                if (!string.IsNullOrWhiteSpace(_address.Street))
                    sb.Append("Street: " + _address.Street + ". ");

                if (!string.IsNullOrWhiteSpace(_address.BuildingNumber))
                    sb.Append("Building No.: " + _address.BuildingNumber + ". ");

                if (!string.IsNullOrWhiteSpace(_address.FloorNumber))
                    sb.Append("Floor: " + _address.FloorNumber + ". ");

                if (!string.IsNullOrWhiteSpace(_address.ApartmentNumber))
                    sb.Append("Apartment No.: " + _address.ApartmentNumber + ". ");

                // City and PO box share one piece when either is non-blank. A city alone therefore
                // yields the city, a space and ". ".
                if (!string.IsNullOrWhiteSpace(_address.City) || !string.IsNullOrWhiteSpace(_address.POBox))
                    sb.Append(_address.City + " " + _address.POBox + ". ");

                if (!string.IsNullOrWhiteSpace(_address.Entity))
                    sb.Append("Entity: " + _address.Entity + ". ");
                // The settings provider is resolved from the container on each read instead of
                // being injected.
                var settingsProvider = Mvx.IoCProvider.Resolve<ISettingsProvider>();
                // The phone number and extension are appended only when the entity does not hide
                // phone numbers.
                if (!settingsProvider.GetQuadetroSettings().EntityInformation.HidePhoneNumber)
                {
                    // AppendLine puts a line break after the phone number, so the extension starts
                    // on a new line.
                    if (!string.IsNullOrWhiteSpace(_address.PhoneNumber))
                        sb.AppendLine(_address.PhoneNumber + " ");

                    if (!string.IsNullOrWhiteSpace(_address.PhoneExtension))
                        sb.Append("Ext: " + _address.PhoneExtension + " ");
                }

                return sb.ToString();
            }
        }


        /// <summary>
        /// Plain concatenation turns null parts into empty text, so a missing building number
        /// leaves a leading space.
        /// </summary>
        private string AddressFormattedForSearch
        {
            get
            {
                if (_address == null)
                    return string.Empty;

                return _address.BuildingNumber + " " +  _address.Street + " " +
                    _address.City;
            }
        }

        public bool CanNavigate => HasLocation;

        public bool CanSearchForAddress => !CanNavigate;

        /// <summary>
        /// Both command properties build a new command on every read. Neither command checks
        /// CanNavigate or CanSearchForAddress itself.
        /// </summary>
        public ICommand NavigateCommand => new MvxCommand(Navigate);

        public ICommand SearchForAddressCommand => new MvxCommand(SearchForAddress);

        /// <summary>
        /// Requires HasLocation, because .Value is read on both coordinates. Longitude is passed
        /// first, and the invariant culture keeps the decimal separator a point.
        /// </summary>
        private void Navigate()
        {
            Mvx.IoCProvider.Resolve<IPhoneServices>().StartNavigation(_address.XCoordinate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), _address.YCoordinate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), _task);
        }

        /// <summary>
        /// Runs fire-and-forget from the command and awaits navigation to the map with the task and
        /// the search text.
        /// </summary>
        private async void SearchForAddress()
        {
            await _navigationService.Navigate<FullMapViewModel, object>(CourierTaskParameter.From(_task, AddressFormattedForSearch));
        }
    }
}
