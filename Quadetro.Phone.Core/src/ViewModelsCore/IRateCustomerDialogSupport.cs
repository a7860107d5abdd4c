/*
 * Contract for a view model that shows a rating dialog with a message, positive and negative
 * completion commands, and a way to hide it.
 */
using System.Windows.Input;

namespace Quadetro.Phone.Core.ViewModelsCore
{
    public interface IRateCustomerDialogSupport
    {
        bool CustomerRatingDialogVisible { get; }
        ICommand CompleteDeliveryPositiveRatingCommand { get; }
        ICommand CompleteDeliveryNegativeRatingCommand { get; }
        string CustomerRatingDialogMessage { get; }
        void HideCustomerRatingDialog();
    }
}
