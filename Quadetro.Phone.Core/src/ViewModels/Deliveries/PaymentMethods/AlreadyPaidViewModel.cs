/*
 * Payment option that shows whether the given waybills are already paid. Refresh asks the web
 * service and SetAsDone forces the paid state; both end in RaiseChanges, which updates CanAccept
 * and CanVerify, fires DetailsChanged and clears IsBusy. CanAccept and CanVerify are always
 * opposites of the same flag.
 */
using System;
using System.Collections.Generic;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.WebService;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    public class AlreadyPaidViewModel : Core.ViewModelsCore.ViewModelBase, IPaymentMethodViewModel
    {
        private readonly IAsyncWebService _asyncWebService;
        private readonly ILogger _logger = Logging.Get(typeof (AlreadyPaidViewModel));
        private bool _alreadyPaid;

        public AlreadyPaidViewModel(IAsyncWebService asyncWebService)
        {
            _asyncWebService = asyncWebService;
        }

        public event EventHandler DetailsChanged;
        
        /// <summary>
        /// If the service call throws, the flag keeps its previous value, and RaiseChanges still
        /// runs so IsBusy is cleared.
        /// </summary>
        public async void Refresh(List<string> awbIds)
        {
            IsBusy = true;
            try
            {
                _alreadyPaid = await _asyncWebService.GetIsAlreadyPaid(awbIds);
            }
            catch (Exception e)
            {
                HandleException(_logger, e, e.Message);
            }
            RaiseChanges();
        }

        public void SetAsDone()
        {
            _alreadyPaid = true;
            RaiseChanges();
        }

        private void RaiseChanges()
        {
            RaisePropertyChanged(() => CanVerify);
            RaisePropertyChanged(() => CanAccept);
            // DetailsChanged is fired with null event args.
            DetailsChanged?.Invoke(this, null);

            IsBusy = false;
        }

        public override string ToString()
        {
            return TranslationService.Format("Collections_AlreadyPaid");
        }

        public bool CanAccept
        {
            get { return _alreadyPaid; }
        }

        public bool CanVerify
        {
            get { return !_alreadyPaid; }
        }
    }
}
