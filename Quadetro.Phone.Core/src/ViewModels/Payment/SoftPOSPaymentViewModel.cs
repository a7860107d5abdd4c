using MvvmCross.Navigation;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.Core.ViewModels.Payment
{
    /// <summary>
    /// The screen the collect charges screen opens for the phone's own card reader.
    /// </summary>
    public class SoftPOSPaymentViewModel : TasksViewModelBase
    {
        public SoftPOSPaymentViewModel(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
        }
    }
}
