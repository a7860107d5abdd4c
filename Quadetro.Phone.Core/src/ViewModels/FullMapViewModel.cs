/*
 * Drives a full-screen map for a task, with an address search panel that commands can show or hide
 * and that the navigation parameter can open on load. When the embedded search view model reports
 * a chosen address, the panel closes and that address replaces the delivery coordinate, both in
 * the Location text and as the target when navigation starts. The panel's visibility is the state
 * that the commands, the load hook and the selection handler all change.
 */
using System;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.AddressSearch;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels
{
    public class FullMapViewModel : TaskSmsPhoneViewModelBase
    {
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// A second navigation parameter equal to this value opens the search panel with its text
        /// untouched; any other non-empty value opens it and fills in the search text.
        /// </summary>
        public const string ShowFindNavigationParameter = "Find";
        
        public AddressSearchViewModel AddressSearchViewModel { get; private set; }

        public FullMapViewModel(IAddressSearchEngineManager addressSearchEngineManager, IMessageBoxService messageBoxService, ITaskDataProvider taskDataProvider, IPhoneServices phoneServices, ISettingsProvider settingsProvider, ITranslationService translationService, IMvxNavigationService navigationService)
            : base(taskDataProvider, phoneServices, settingsProvider, navigationService)
        {
            _translationService = translationService;
            _navigationService = navigationService;
            // The search view model is built here rather than injected, and its AddressSelected
            // event is the only path that sets a custom location.
            AddressSearchViewModel = new AddressSearchViewModel(addressSearchEngineManager, messageBoxService, _translationService);
            AddressSearchViewModel.AddressSelected += AddressSearchViewModel_AddressSelected;
        }

        public string Title
        {
            get { return _translationService.Format("Map_TitleSearchAddress"); }
        }

        /// <summary>
        /// Each read builds a new command instance.
        /// </summary>
        public ICommand ShowAddresssSearchCommand
        {
            get { return new MvxCommand(ShowAddresssSearch); }
        }

        public ICommand HideAddresssSearchCommand
        {
            get { return new MvxCommand(HideAddresssSearch); }
        }

        private bool _addressSearchVisible;
        public bool AddressSearchVisible
        {
            get { return _addressSearchVisible; }
            set { this.SetProperty(ref _addressSearchVisible, value); }
        }

        private void ShowAddresssSearch()
        {
            AddressSearchVisible = true;
        }

        private void HideAddresssSearch()
        {
            AddressSearchVisible = false;
        }

        protected override void OnTaskItemLoaded()
        {
            base.OnTaskItemLoaded();

            // Example: "Find" shows the panel only; "Main St" shows it with AddressText set to
            // "Main St"; null or empty leaves visibility unchanged.
            if (this.NavigationParameter.SecondParameter == ShowFindNavigationParameter)
            {
                this.AddressSearchVisible = true;
            }
            else if (!String.IsNullOrEmpty(this.NavigationParameter.SecondParameter))
            {
                this.AddressSearchVisible = true;
                this.AddressSearchViewModel.AddressText = this.NavigationParameter.SecondParameter;
            }
        }

        /// <summary>
        /// Null until an address is picked; once set, it is kept for the life of this view model.
        /// </summary>
        AddressSearchItem _customLocation;
        private void AddressSearchViewModel_AddressSelected(AddressSearchItem item)
        {
            AddressSearchVisible = false;
            _customLocation = item;
            // Raising Location lets bound map views move to the picked point.
            RaisePropertyChanged(() => Location);
        }

        public override void StartNavigation()
        {
            if (_customLocation != null)
            {
                // Flags the task as having used directions, then passes longitude before latitude
                // to the phone service.
                CourierTask.NavigationDirectionsUsed = true;
                _phoneServices.StartNavigation(_customLocation.Longitude, _customLocation.Latitude, null);
            }
            else
            {
                base.StartNavigation();
            }
        }

        public string Location
        {
            get
            {
                // Latitude comes first, for example "52.1,4.3", the reverse of the argument order
                // used in StartNavigation.
                if (_customLocation != null)
                    return _customLocation.Latitude + "," + _customLocation.Longitude;
                else
                    return DeliveryCoordinate;
            }
        }
    }
}
