using System.Collections.Generic;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    /// <summary>
    ///     The view model for the confirming a single tasks shipments.
    /// </summary>
    public class ConfirmTaskShipmentsViewModel : MvxViewModel
    {
        #region Properties
        /// <summary>
        ///     Gets the scanned deliveries which are part of the task.
        /// </summary>
        /// <value>The task deliveries.</value>
        public IEnumerable<ScannedDeliveryViewModel> ScannedDeliveries { get; }

        #endregion
    }
}
