/*
 * Wraps one CourierTask as a list row that shows its waybill number and can ask the owning list to
 * remove it. A parent that passes a delete callback gets an enabled DeleteCommand that hands this
 * row back to it. Rows built without a callback have the command disabled.
 */
namespace Quadetro.Phone.Core.ViewModels.Collection
{
    using System;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using Quadetro.Phone.Model;
    using Quadetro.Phone.ServiceLayers.TaskData;
    using System.Windows.Input;

    public sealed class NextTaskViewModel : TaskViewModelBase
    {
        private int _pieces;
        private string _charges;
        private readonly Action<NextTaskViewModel> _parentDeleteAction;

        public NextTaskViewModel(CourierTask model, ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            this.Model = model;
        }

        public NextTaskViewModel(CourierTask model, Action<NextTaskViewModel> deleteAction, ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : this( model, taskDataProvider, navigationService)
        {
            this._parentDeleteAction = deleteAction;
        }

        public ICommand DeleteCommand
        {
            get
            {
                // A new command is created on each read of the property.
                return new MvxCommand(
                    () => { _parentDeleteAction.Invoke(this); },
                    () => { return _parentDeleteAction != null; });
            }
        }

        public CourierTask Model { get; set; }

        public string WaybillNumber
        {
            get
            {
                // Tasks with delivery details show their HAWB. Tasks without delivery details fall
                // back to the collection reference.
                if (this.Model.DeliveryDetails != null)
                {
                    return this.Model.DeliveryDetails.Hawb;
                }
                return this.Model.CollectionDetails.CollectionReference;
            }
        }
    }
}
