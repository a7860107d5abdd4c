/*
 * Presents one collection item of a courier task for display and editing, exposing fields of a
 * CourierTaskCollection model. Most properties read from the model, write through to it and raise
 * a change notification. Pieces and Cash also keep a local copy: Cash holds the text as typed and
 * stores its decimal value on the model. The longer constructor adds delete and edit callbacks so
 * the parent list can react to this item; without them neither command can run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Collection
{
    public sealed class CollectionViewModel : TaskViewModelBase
    {
        private int _pieces;
        private string _charges;
        private readonly Action<CollectionViewModel> _parentDeleteAction;
        private readonly Action<CollectionViewModel> _parentEditAction;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;

        public CollectionViewModel(CourierTaskCollection model, ITaskDataProvider taskDataProvider,
            IMvxNavigationService navigationService) : base(taskDataProvider, navigationService)
        {
            this.Model = model;
            // Charges become text using the invariant culture, so 12.5 shows as "12.5" whatever
            // the device culture.
            this._charges = model.Charges.ToString(CultureInfo.InvariantCulture);
            this._pieces = model.Pieces;
            // Assigning through the property writes the same list back to the model and raises its
            // change notification.
            DummyWaybill = model.DummyWaybill;
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }

        public CollectionViewModel(CourierTaskCollection model, Action<CollectionViewModel> deleteAction,
            Action<CollectionViewModel> editAction, ITaskDataProvider taskDataProvider,
            IMvxNavigationService navigationService) : this(model, taskDataProvider, navigationService)
        {
            this._parentDeleteAction = deleteAction;
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
            this._parentEditAction = editAction;
        }

        public ICommand DeleteCommand
        {
            get
            {
                // The command can run only when a delete callback was given, which the
                // three-argument constructor never supplies; the callback receives this item.
                return new MvxCommand(() => _parentDeleteAction.Invoke(this), () => _parentDeleteAction != null);
            }
        }

        public ICommand EditCommand
        {
            get
            {
                return new MvxCommand(() => _parentEditAction.Invoke(this), () => _parentEditAction != null);
            }
        }

        public CourierTaskCollection Model { get; set; }

        public bool HasBeenScanned
        {
            get
            {
                return this.Model.HasBeenScanned;
            }
            set
            {
                this.Model.HasBeenScanned = value;
                this.RaisePropertyChanged("HasBeenScanned");
            }
        }

        public string WaybillNumber
        {
            get
            {
                return this.Model.Hawb;
            }
            set
            {
                this.Model.Hawb = value;
                this.RaisePropertyChanged("WaybillNumber");
            }
        }


        public bool DeleteVisible
        {
            // Items in the "FRT" product group hide their delete control; DeleteCommand itself
            // does not check this.
            get { return ProductGroup != "FRT"; }
        }

        public void IncrementPieces()
        {
            // Increments the model and copies the result to the cache, so a count of 3 becomes 4
            // in both places before the notification is raised.
            this.Model.Pieces++;
            this._pieces = this.Model.Pieces;
            RaisePropertyChanged(() => Pieces);
        }

        public void RefreshDummyWaybill()
        {
            // Raises notifications for the list and its joined text, for when the list's contents
            // change without going through the DummyWaybill setter.
            RaisePropertyChanged(() => DummyWaybill);
            RaisePropertyChanged(() => DummyWaybillJoined);
        }

        public string ProductGroup
        {
            get { return this.Model.ProductGroup; }
        }

        public string ProductType
        {
            get { return this.Model.ProductType; }
        }

        public bool CirPickup
        {
            get { return this.Model.CirPickup; }
        }

        public string ConsigneeName
        {
            get { return this.Model.ConsigneeName; }
            set
            {
                this.Model.ConsigneeName = value;
                this.RaisePropertyChanged("ConsigneeName");
            }
        }

        public bool HasConsigneeName
        {
            get { return !string.IsNullOrEmpty(ConsigneeName); }
        }

        public string Comments
        {
            get { return this.Model.Comments; }
        }

        public bool HasDummyWaybill
        {
            get { return this.Model.HasDummyWaybill; }
        }

        public List<string> DummyWaybill
        {
            get { return this.Model.DummyWaybill; }
            set
            {
                this.Model.DummyWaybill = value;
                RaisePropertyChanged("DummyWaybill");
            }
        }

        public string DummyWaybillJoined
        {
            get
            {
                // Joins entries with a comma and a space, so ["A1", "B2"] shows as "A1, B2".
                return string.Join(", ", DummyWaybill);
            }
        }

        public int Pieces
        {
            // Returns the cached count, which the constructor, the setter and IncrementPieces keep
            // equal to the model's count.
            get { return this._pieces; }
            set
            {
                this._pieces = value;
                this.Model.Pieces = value;
                this.RaisePropertyChanged("Pieces");
            }
        }

        /// <summary>
        /// Setting this raises no change notification.
        /// </summary>
        public bool CashExpected { get; set; }

        public bool Confirmed
        {
            // A missing model counts as confirmed, so Confirmed and NotConfirmed are always
            // opposites.
            get { return this.Model == null || !Model.notConfirmed; }
        }

        public bool NotConfirmed
        {
            get { return this.Model != null && Model.notConfirmed; }
        }

        public string Cash
        {
            get
            {
                // Returns the text last set, or the text built in the constructor, not a value
                // reformatted from the model.
                return this._charges;
            }
            set
            {
                this._charges = value;
                // The model gets the decimal from ToDecimalSafe, while the view keeps the raw
                // text.
                this.Model.Charges = value.ToDecimalSafe();
                this.RaisePropertyChanged("Cash");
            }
        }
    }
}
