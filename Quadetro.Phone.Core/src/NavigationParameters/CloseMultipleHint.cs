/*
 * Carries one integer, NumberToClose, inside an MvvmCross presentation hint built with a null
 * bundle.
 */
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public class CloseMultipleHint : MvxPresentationHint
    {
        public CloseMultipleHint() : base((MvxBundle)null)
        {
        }

        public int NumberToClose { get; set; }
    }
}
