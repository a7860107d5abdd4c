/*
 * Contract for a rating screen: a list of RatingOptionViewModel items, cancel, complete and
 * positive-rating commands, and a CanComplete flag.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModels.Deliveries;

namespace Quadetro.Phone.Core.ViewModelsCore
{
    public interface IRateCustomerViewModel
    {
        List<RatingOptionViewModel> RatingOptions { get; }
        ICommand CancelCommand { get; }
        ICommand CompleteCommand { get; }
        ICommand PositiveRatingCommand { get; }
        bool CanComplete { get; }
    }
}
