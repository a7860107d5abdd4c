/*
 * Receives a scanned waybill number, plays a beep, stores the number as the doorknob reference on
 * every loaded courier task and then closes the view.
 */
using Quadetro.Phone.Core.NavigationParameters;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class ScanDoorknobViewModel : TasksViewModelBase
    {
        private readonly IBeepService _beepService;
        private readonly IMvxNavigationService _navigationService;

        public ScanDoorknobViewModel(ITaskDataProvider taskDataProvider, IBeepService beepService, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _beepService = beepService;
            _navigationService = navigationService;
        }

        public void WaybillAvailable(string waybill)
        {
            _beepService.PlayBeep();

            foreach (var courierTask in CourierTasks)
            {
                // Overwrites any earlier reference, so only the latest scan is kept, and all tasks
                // get the same value.
                courierTask.DoorknobReference = waybill;
            }

            _navigationService.Close(this);
        }
    }
}
