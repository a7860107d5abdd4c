using System.Collections.Generic;
using Quadetro.Phone.Model;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public class CollectionScanRelatedWaybillDetails : CourierTaskParameter
    {
        public CollectionScanRelatedWaybillDetails() { }

        /// <summary>
        /// courierTask must not be null. The list is stored by reference, so later changes by the
        /// caller show through.
        /// </summary>
        public CollectionScanRelatedWaybillDetails(CourierTask courierTask, string addedWaybill, List<string> dummyWaybill = null)
        {
            this.AddedWaybill = addedWaybill;
            this.Task = courierTask.Guid;
            DummyWaybill = dummyWaybill;
        }

        public string AddedWaybill { get; set; }
        public List<string> DummyWaybill { get; set; }
    }
}
