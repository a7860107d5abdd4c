/*
 * Presents a scanned CourierTask as a selectable row and, for tasks the user created by hand, lets
 * the user pick entity, product group and product type, which are written back onto the task and
 * its shipments. Selection changes run on the main thread, ask a yes/no question and check the
 * other selected rows of an owning RequiredTaskScanningViewModel so that SMART and non-SMART
 * deliveries, or different time slots, are not selected together. Setting a group reloads Types
 * from settings, clears SelectedType and enables the type picker. Delete, open-details and select
 * commands hand off to the owner's callbacks and the navigation service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.DataTemplate
{
    public sealed class ScannedDeliveryViewModel : MvxViewModel
    {
        private readonly Action<ScannedDeliveryViewModel> _deleteFromRunSheet;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IMessageBoxService _messageBoxService;

        private readonly IMvxNavigationService _navigationService;

        private ITranslationService _translationService;

        private ITranslationService TranslationService =>
            _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());

        private List<string> _types;
        private bool _typesEnabled;
        public List<string> Groups { get; set; }

        public ScannedDeliveryViewModel(CourierTask courerTaskModel, Action<ScannedDeliveryViewModel> deleteFromRunSheet, ISettingsProvider settingsProvider, IMessageBoxService messageBoxService, Action<ScannedDeliveryViewModel> selected, IMvxNavigationService navigationService)
        {
            _deleteFromRunSheet = deleteFromRunSheet;
            _settingsProvider = settingsProvider;
            _messageBoxService = messageBoxService;
            _selected = selected;
            _navigationService = navigationService;
            Model = courerTaskModel;
            // Only user-created tasks get an entity, a group list and the sync handler; for
            // runsheet tasks Groups stays null.
            if (Model.UserCreated)
            {
                // Goes through the Entity setter, which also copies the value to OriginEntity and
                // to every shipment.
                Entity = courerTaskModel.OriginEntity;
                Groups = settingsProvider.GetQuadetroSettings().ProductTypes.Select(t => t.ProductGroup).Distinct().ToList();
                
                // Runs after any property change this view model raises, including IsSelected and
                // EnteredPieces; example: waybill "W1", entity "E" and no group give Reference
                // "W1_E_".
                PropertyChanged += (sender, args) =>
                    {
                        Model.Reference = $"{Waybill}_{Entity}_{SelectedGroup}";
                        foreach (var shipment in Model.Shipments)
                        {
                            shipment.OriginEntity = Entity;
                            shipment.ProductGroup = SelectedGroup;
                            shipment.ProductType = SelectedType;
                        }
                    };
            }
        }
        public CourierTask Model { get; private set; }

        public bool IsUserGenerated => Model.UserCreated;

        public bool IsFromRunsheet => !IsUserGenerated;

        private readonly Action<ScannedDeliveryViewModel> _selected;
        public bool _isSelected;
        /// <summary>
        /// Performs the delivery selection checks
        /// </summary>
        public bool IsSelected 
        { 
            get => _isSelected;
            set
            {
                // The setter returns at once and the change is applied later on the main thread,
                // so the getter still returns the old value right after the assignment.
                IMvxMainThreadAsyncDispatcher mainThreadDispatcher = Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();
                mainThreadDispatcher.ExecuteOnMainThreadAsync(async () =>
                {
                    List<ScannedDeliveryViewModel> tasks = new List<ScannedDeliveryViewModel>();
                    // Peers are only found when the callback's target is exactly
                    // RequiredTaskScanningViewModel; otherwise the list stays empty and the
                    // selection checks see no other selected rows.
                    if (_selected.Target.GetType().Equals(typeof(RequiredTaskScanningViewModel)))
                    {
                        tasks = ((RequiredTaskScanningViewModel)_selected.Target).ScannedItems.ToList();
                    }

                    var selectedTasks = new List<ScannedDeliveryViewModel>();
                    selectedTasks = tasks.Where(x => x.IsSelected).Where(x => x.IsSelected).ToList();
                    if (value == true)
                    {
                        // The selection checks run when the question is answered No; a Yes answer
                        // only reaches the branch below.
                        if (!await _messageBoxService.ShowYesNoAsync(TranslationService.Format("Messages_Warning"),
                            TranslationService.Format("Messages_NextTask")))
                        {
                            if (selectedTasks.Count > 0 && Model.DeliveryDetails != null)
                            {
                                //ensure we dont select the another task of a different shipment type
                                if (selectedTasks.Where(a => a.Model.DeliveryDetails != null).All(x => x.Model.DeliveryDetails.IsSmartShipment == Model.DeliveryDetails.IsSmartShipment))
                                {
                                    // Any selected row with a different TimeSlotId keeps this row
                                    // unselected; the callback is invoked either way.
                                    if (tasks.Where(x => x.Model.TimeSlotId != Model.TimeSlotId && x.IsSelected).ToList().Count > 0)
                                    {
                                        SetProperty(ref _isSelected, false);
                                        _selected?.Invoke(this);
                                    }
                                    else
                                    {
                                        SetProperty(ref _isSelected, value);
                                        _selected?.Invoke(this);
                                    }
                                    
                                    RaisePropertyChanged(() => IsSelected);
                                }
                                else//they are trying to select a SMART shipment as well as a Non-SMART shipment
                                {
                                    SetProperty(ref _isSelected, false);
                                    _selected?.Invoke(this);
                                    RaisePropertyChanged("IsSelected");
                                    RaisePropertyChanged(() => IsSelected);
                                    _messageBoxService.ShowError("Warning", "Please note that selecting SMART and Non-SMART shipments is not allowed", null);
                                }
                            }
                            else
                            {
                                // Reached when nothing else is selected or this task has no
                                // DeliveryDetails, so the row is selected without further checks.
                                SetProperty(ref _isSelected, true);
                                _selected?.Invoke(this);
                                RaisePropertyChanged("IsSelected");
                                RaisePropertyChanged(() => IsSelected);
                            }
                        }
                        else if (!IsSelected)
                        {
                            // On a Yes answer the row is set to unselected, and only when it is
                            // not selected already; a selected row stays as it is.
                            SetProperty(ref _isSelected, false);
                            RaisePropertyChanged("IsSelected");
                            RaisePropertyChanged(() => IsSelected);
                            _selected?.Invoke(this);
                        }
                    }
                    else
                    {
                        // Deselecting needs no question or checks; the field is set, change is
                        // raised and the owner is told.
                        _isSelected = value;
                        RaisePropertyChanged("IsSelected");
                        RaisePropertyChanged(() => IsSelected);
                        _selected?.Invoke(this);
                    }
                }, true);
            } 
        }

        /// <summary>
        /// A task without DeliveryDetails is expected to have CollectionDetails.
        /// </summary>
        public string Waybill => Model.DeliveryDetails != null
            ? Model.DeliveryDetails.Hawb
            : Model.CollectionDetails.CollectionReference;

        public string RecipientName => Model?.Customer;

        public string RecipientAddress => Model?.Address;

        public string SpecialProperty => Model != null && Model.HasPaymentProperties ? Model.PaymentProperties : null;

        public int EnteredPieces
        {
            get { return Model.EnteredPieces; }
            set
            {
                Model.EnteredPieces = value;
                RaisePropertyChanged("EnteredPieces");
            }
        }

        public string ExpectedPieces
            => Model.Pieces == 1 ? TranslationService.Format("CapsPiecesSingular", Model.Pieces) : TranslationService.Format("CapsPiecesPlural", Model.Pieces);


        public string SelectedGroup
        {
            get { return Model.UserEnteredGroup; }
            set
            {
                if (!IsUserGenerated) return;

                Model.UserEnteredGroup = value;
                // The filter reads SelectedGroup after the new value is stored, so it lists the
                // distinct types of the group just chosen.
                Types =
                    _settingsProvider.GetQuadetroSettings()
                        .ProductTypes.Where(g => g.ProductGroup == SelectedGroup)
                        .Select(t => t.Type)
                        .Distinct()
                        .ToList();
                // Clearing the type keeps a type from the old group from staying paired with the
                // new group; a null group also disables the type picker.
                SelectedType = null;
                TypesEnabled = SelectedGroup != null;
                RaisePropertyChanged("SelectedGroup");
            }
        }

        public List<string> Types
        {
            get { return _types; }
            set
            {
                _types = value;
                RaisePropertyChanged(() => Types);
            }
        }

        public bool TypesEnabled
        {
            get { return _typesEnabled; }
            set
            {
                // Like the other editing setters, this ignores writes for runsheet tasks; the
                // Types setter has no such guard.
                if (!IsUserGenerated) return;

                _typesEnabled = value;
                RaisePropertyChanged("TypesEnabled");
            }
        }

        public string SelectedType
        {
            get { return Model.UserEnteredType; }
            set
            {
                if (!IsUserGenerated) return;

                Model.UserEnteredType = value;
                RaisePropertyChanged("SelectedType");
            }
        }

        public string Entity
        {
            get { return Model.UserEnteredEntity; }
            set
            {
                if (!IsUserGenerated) return;

                // Written to both the user-entered and origin fields and to every shipment, so all
                // of them keep the same entity.
                Model.UserEnteredEntity = value;
                Model.OriginEntity = value;
                foreach (var shipment in Model.Shipments)
                {
                    shipment.OriginEntity = value;
                }
                RaisePropertyChanged("Entity");
            }
        }

        public void IncrementPieces()
        {
            // Goes through the property so change notification fires and the user-created sync
            // handler rebuilds Reference.
            EnteredPieces += 1;
        }

        public ICommand DeleteCommand => new MvxCommand(DeleteClicked);

        public ICommand OpenDeliveryCommand => new MvxCommand(OpenDelivery);

        public void DeleteClicked()
        {
            _deleteFromRunSheet?.Invoke(this);
        }

        public async void OpenDelivery()
        {
            // Only runsheet tasks open the details page; for user-created tasks the command does
            // nothing.
            if (!Model.UserCreated)
            {
                await _navigationService.Navigate<Deliveries.DeliveryDetailsViewModel, object>(NavigationParameters.CourierTaskParameter.From(Model));
            }
        }

        public ICommand SelectedCommand => new MvxCommand(Selected);

        private void Selected()
        {
            // Only notifies the owner; IsSelected is left unchanged.
            _selected?.Invoke(this);
        }
    }
}
