/*
 * Shows a courier task's other addresses, wrapping each one in a CustomerAddressViewModel built
 * with the task and the navigation service.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using MvvmCross.Navigation;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.Model;
using Quadetro.Phone.Core.NavigationParameters;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class ViewOtherAddressesViewModel : TaskViewModelBase
    {
        private readonly IMvxNavigationService _navigationService;

        public ViewOtherAddressesViewModel(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService) : base(taskDataProvider, navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Null when there is no task or no other addresses; the projection is lazy, so each
        /// enumeration builds new view models.
        /// </summary>
        public IEnumerable<CustomerAddressViewModel> OtherAddresses => CourierTask?.OtherAddresses?.Select((a) => new CustomerAddressViewModel(CourierTask, a, this._navigationService));

        private CustomerAddressViewModel ResolveAddress(CustomerAddress a) => new CustomerAddressViewModel(this.CourierTask, a, _navigationService);
     }
}
