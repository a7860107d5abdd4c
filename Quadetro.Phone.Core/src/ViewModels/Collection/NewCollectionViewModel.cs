/*
 * Lets a courier create a collection task on the spot. The constructor asks the task data provider
 * for a new collection task and binds the form's customer and address fields directly to it. Each
 * field setter writes through to Model and re-raises CanDone, which needs a parseable cash amount
 * plus a customer name and number while not busy. Done looks the customer up on the web service,
 * refuses blocked customers, stores the cash amount as collection charges and moves on to the
 * collect screen. Cancel removes the task that was created.
 */
namespace Quadetro.Phone.Core.ViewModels.Collection
{
    using System;
    using System.Net;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using MvvmCross.ViewModels;

    using Quadetro.Phone.Model;
    using Quadetro.Phone.ServiceLayers.TaskData;
    using Quadetro.Phone.Core.ViewModelsCore;
    using Quadetro.Phone.Core.NavigationParameters;
    using Quadetro.Phone.ServiceLayers.WebService;
    using Quadetro.Phone.ServiceLayers.Platform;
    using Quadetro.Phone.ServiceLayers.Translation;


    public class NewCollectionViewModel : ViewModelBase
    {
        #region Private Fields
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IAsyncWebService _asyncWebService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Held as text so the view can bind it. It is parsed to decimal only in CanDone and Done.
        /// </summary>
        private string _cashAmount;
        private readonly Quadetro.Phone.ServiceLayers.Logging.ILogger _logger = Quadetro.Phone.ServiceLayers.Logging.Logging.Get(typeof(NewCollectionViewModel));
        #endregion Private Fields

        public NewCollectionViewModel(ITaskDataProvider taskDataProvider, IMessageBoxService messageBoxService, IAsyncWebService asyncWebService, IDeviceInfo deviceInfo, ITranslationService translationService, IMvxNavigationService navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _messageBoxService = messageBoxService;
            _asyncWebService = asyncWebService;
            _deviceInfo = deviceInfo;
            _translationService = translationService;
            _navigationService = navigationService;

            // Created here so that every bound property reads from and writes to this one task.
            // Cancel has to remove it again.
            Model = taskDataProvider.CreateCollectionTask();

            // Starting at "0" keeps the amount parseable, so at first CanDone depends only on the
            // name and number.
            CashAmount = "0";
        }

        #region Public Properties

        public CourierTask Model { get; set; }

        public string CustomerName
        {
            get => Model.Customer;
            set
            {
                Model.Customer = value;
                RaisePropertyChanged(() => this.CanDone);
            }
        }

        public string CustomerNumber
        {
            get => Model.AccountNumber;
            set
            {
                Model.AccountNumber = value;
                RaisePropertyChanged(() => this.CanDone);
            }
        }

        public string CustomerContact
        {
            get => Model.Contact;
            set
            {
                Model.Contact = value;
                RaisePropertyChanged(() => this.CanDone);
            }
        }

        public string AddressLine1
        {
            get => Model.Address;
            set
            {
                Model.Address = value;
                RaisePropertyChanged(() => this.CanDone);
            }
        }
        public string AddressPhone
        {
            get => Model.Phone;
            set
            {
                Model.Phone = value;
                RaisePropertyChanged(() => this.CanDone);
            }
        }
        public string AddressMobile
        {
            get => Model.Mobile;
            set
            {
                Model.Mobile = value;
                RaisePropertyChanged(() => this.CanDone);
            }
        }
        public string CashAmount
        {
            get => _cashAmount;
            set
            {
                _cashAmount = value;
                RaisePropertyChanged("CashAmount");
                RaisePropertyChanged(() => this.CanDone);
            }
        }

        public bool CanDone
        {
            get
            {
                if (IsBusy)
                {
                    return false;
                }

                // Uses current-culture parsing. Text such as "abc" or an empty field fails and
                // disables Done.
                if (!decimal.TryParse(CashAmount, out decimal decimalCashAmount))
                {
                    return false;
                }

                // Contact, address, phone and mobile also raise CanDone but are not required by
                // it.
                return !IsBusy
                    && !string.IsNullOrEmpty(CustomerName)
                    && !string.IsNullOrEmpty(CustomerNumber);
            }
        }
        #endregion Public Properties

        #region Public Methods

        public void Cancel()
        {
            // Removes the task created in the constructor. The view closes itself only on handheld
            // devices.
            _taskDataProvider.Remove(this.Model);

            if (_deviceInfo.DeviceType == DeviceType.Handheld)
            {
                _navigationService.Close(this);
            }
        }

        public async void Done()
        {
            try
            {
                // Setting IsBusy and raising CanDone first disables the button for the whole
                // lookup. The finally block restores both on every path, including the
                // blocked-customer return.
                IsBusy = true;
                RaisePropertyChanged(() => this.CanDone);

                var lookupCustomerResult = await _asyncWebService.GetCustomerAsync(CustomerNumber);
                // Only an explicit true stops the flow. The new task is not removed, so the user
                // can change the number and retry.
                if (lookupCustomerResult.Blocked == true)
                {
                    _messageBoxService.ShowError(
                        _translationService.Format("Collections_BlockedTitle"),
                        _translationService.Format("Collections_BlockedMessage"));
                    return;
                }

                // CanDone already required a parseable amount, so the ignored result normally
                // succeeds; if parsing fails, the out value is 0.
                decimal.TryParse(CashAmount, out decimal decimalCashAmount);
                this.Model.CollectionDetails = new CourierTaskCollectionDetails()
                {
                    Currency = string.Empty,
                    NewCollectionCharges = decimalCashAmount
                };

                await _navigationService.Navigate<CollectViewModel, object>(CourierTaskParameter.From(this.Model, string.Empty, false, 0));
            }
            catch (WebServiceException e)
            {
                // A 404 from the lookup is shown as a customer-not-found message. Any other web
                // error gets the generic lookup error, the same as non-web exceptions.
                if (e.StatusCode == HttpStatusCode.NotFound)
                {
                    _messageBoxService.ShowError(
                        _translationService.Format("Collections_CustomerNotFoundTitle"),
                        _translationService.Format("Collections_CustomerNotFoundMessage"),
                        e);
                }
                else
                {
                    HandleException(_logger, e, _translationService.Format("Collections_CustomerLookupError"));
                }
            }
            catch (Exception e)
            {
                HandleException(_logger, e, _translationService.Format("Collections_CustomerLookupError"));
            }
            finally
            {
                IsBusy = false;
                RaisePropertyChanged(() => this.CanDone);
            }
        }
        #endregion Public Methods
    }
}
