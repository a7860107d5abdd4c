/*
 * Wraps one CourierTask as a bindable list-row view model, turning its delivery, collection or
 * message details into display strings, colours and flags for a task list. Most getters read
 * straight from Model on each access, so they show the model's current state but raise no change
 * notifications. Only EnteredPieces, EnteredPiecesConverter and IsChecked notify. Text that needs
 * localising goes through a translation service, resolved lazily from the MvvmCross IoC container.
 * The commands either hand the row to a caller-supplied delete callback, or mark a new task as
 * opened through the task data provider and navigate to its delivery or collection detail screen.
 */
using System;
using System.Drawing;
using System.Windows.Input;
using Quadetro.Phone.Core;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Model;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;

namespace Quadetro.Phone.ViewModels.DataTemplate
{
    public class CourierTaskViewModel : MvxViewModel
    {
        #region Constants

        /// <summary>
        /// ARGB colours are kept as uint because literals with alpha 0xff exceed int.MaxValue. Each
        /// use casts with unchecked to the signed int that Color.FromArgb takes, so 0xff808080
        /// becomes a negative int with the same bits.
        /// </summary>
        private const uint ColorGrayArgb = 0xff808080;
        private const uint ColorOrangeArgb = 0xffffa500;
        private const uint ColorRedArgb = 0xffff0000;
        private const uint ColorGreenArgb = 0xff008000;
        private const uint ColorBlackArgb = 0xff000000;
        
        #endregion

        #region Private Fields

        private readonly Action<CourierTaskViewModel> _click;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly Action<CourierTaskViewModel> _deleteAction;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Filled on first use by the TranslationService property, not by the constructor.
        /// </summary>
        private ITranslationService _translationService;

        #endregion
        /// <summary>
        /// deleteAction is optional; when it is null, DeleteCommand does nothing.
        /// </summary>
        public CourierTaskViewModel(ITaskDataProvider taskDataProvider,IMvxNavigationService navigationService, CourierTask courierTask,  Action<CourierTaskViewModel> deleteAction = null)
        {
            _taskDataProvider = taskDataProvider;
            _deleteAction = deleteAction;
            Model = courierTask;
            _navigationService = navigationService;
        }

        #region Public Properties

        public CourierTask Model { get; private set; }

        public ICommand DeleteCommand
        {
            // A new command is built on every read; it passes this row to the delete callback.
            get { return new MvxCommand(() => _deleteAction?.Invoke(this)); }
        }

        /// <summary>
        /// Resolved from the IoC container on first access and cached, so the service must be
        /// registered before any translated property is read.
        /// </summary>
        protected ITranslationService TranslationService => _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());

        /// <summary>
        /// Picks the first available identifier in priority order. The first shipment's Hawb wins
        /// whenever Shipments has entries, whatever the task type. Otherwise it uses the delivery's
        /// Hawb, or for a collection the first collection's Hawb when freight, else the collection
        /// reference. Missing details give fixed English error text rather than null.
        /// </summary>
        public string WaybillNumber
        {
            get {
                if (Model.Shipments != null && Model.Shipments.Length != 0)
                    return Model.Shipments[0].Hawb;

                if (Model.Type == CourierTaskType.Delivery)
                    return Model.DeliveryDetails != null
                        ? Model.DeliveryDetails.Hawb
                        : "Error, empty delivery details";

                // IsFreight is tested first because it already confirms that CollectionDetails and
                // a first Collections entry exist, so the freight branch does not meet null there.
                if (Model.Type == CourierTaskType.Collection)
                    return IsFreight
                        ? Model.CollectionDetails.Collections[0].Hawb
                        : Model.CollectionDetails != null
                            ? Model.CollectionDetails.CollectionReference
                            : "Error, empty collection details";

                return "Error, empty details";            
            }
        }

        /// <summary>
        /// Delivery and collection read CollectTotal from their own details object; message tasks
        /// and any other type give an empty string.
        /// </summary>
        public string CashAmount
        {
            get
            {
                if (Model.Type == CourierTaskType.Delivery)
                    return Model.DeliveryDetails.CollectTotal;

                if (Model.Type == CourierTaskType.Collection)
                    return Model.CollectionDetails.CollectTotal;

                return string.Empty;
            }
        }

        /// <summary>
        /// These are fixed English labels that do not pass through the translation service; an
        /// unknown type shows Error.
        /// </summary>
        public string Type
        {
            get
            {
                switch (Model.Type)
                {
                    case CourierTaskType.Collection:
                        return "Collect";
                    case CourierTaskType.Delivery:
                        return "Deliver";
                    case CourierTaskType.Message:
                        return "Message";
                    default:
                        return "Error";
                }
            }
        }

        public string RecipientName => Model?.Customer;

        /// <summary>
        /// Both coordinates must be present and non-zero, so a task at latitude 0 and longitude 5
        /// counts as having no directions.
        /// </summary>
        public bool HasDirections =>
            Model.Longitude != null && Model.Latitude != null && Model.Longitude != 0 && Model.Latitude != 0;

        public string RecipientAddress => Model?.Address;

        public string Reference => Model?.Reference;

        public string Pieces
        {
            get => Model.Pieces.ToString();
            set => Model.Pieces = value.ToIntSafe();
        }

        public string PiecesFormatted
        {
            // The count string is passed as the format argument to the PiecesPlural translation
            // key.
            get => TranslationService.Format("PiecesPlural", Pieces);
        }
        /// <summary>
        /// Tells "nothing entered" apart from an entered 0, because clearing the value still stores
        /// 0 in Model.EnteredPieces.
        /// </summary>
        private bool _piecesHaveBeenEntered;
        public int? EnteredPieces
        {
            get
            {
                if (!_piecesHaveBeenEntered)
                    return null;

                return Model.EnteredPieces;
            }
            set
            {
                // Clearing stores 0 but resets the flag, so the getter returns null; setting 3
                // stores 3 and marks it entered. Both the number and its string form are raised so
                // either binding refreshes.
                Model.EnteredPieces = value ?? 0;
                _piecesHaveBeenEntered = value.HasValue;
                RaisePropertyChanged(nameof(EnteredPieces));
                RaisePropertyChanged(() => EnteredPiecesConverter);
            }
        }

        /// <summary>
        /// Text bridge for an entry field. Blank or whitespace clears the value and "12" becomes
        /// 12. Unparseable text such as "1a" also clears it instead of throwing.
        /// </summary>
        public string EnteredPiecesConverter
        {
            get => EnteredPieces.ToString();
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    EnteredPieces = null;
                else
                    EnteredPieces = int.TryParse(value, out var result) ? (int?)result : null;

                RaisePropertyChanged(nameof(EnteredPiecesConverter));
            }
        }

        public bool IsNew => Model.SyncStatus == CourierTaskSyncStatus.New;

        /// <summary>
        /// Editing is allowed only while the task is New or Opened.
        /// </summary>
        public bool IsEditable => Model.SyncStatus == CourierTaskSyncStatus.New ||
                                  Model.SyncStatus == CourierTaskSyncStatus.Opened;

        public bool IsOpened => Model.SyncStatus == CourierTaskSyncStatus.Opened;

        public string Status
        {
            get
            {
                // A cancelled task shows as cancelled until it reaches Synced; after that it falls
                // through to the normal sync labels.
                if (Model.Status == CourierTaskStatus.Cancelled && Model.SyncStatus != CourierTaskSyncStatus.Synced)
                    return TranslationService.Format("TaskStatus_Cancelled");

                // New is handled before the switch, which has no New case. Sync states outside
                // these four give an empty string.
                if (Model.SyncStatus == CourierTaskSyncStatus.New)
                    return TranslationService.Format("Synctatus_New1");

                switch (Model.SyncStatus)
                {
                    case CourierTaskSyncStatus.Closed:
                        return TranslationService.Format("Synctatus_Closed");
                    case CourierTaskSyncStatus.Opened:
                        return TranslationService.Format("Synctatus_Opened");
                    case CourierTaskSyncStatus.Synced:
                        return TranslationService.Format("Synctatus_Synced");
                    default:
                        return string.Empty;
                }
            }
        }

        public Color StatusColor
        {
            get
            {
                // Mirrors the cancellation rule in Status. Opened and any unlisted state fall to
                // black.
                if (Model.Status == CourierTaskStatus.Cancelled && Model.SyncStatus != CourierTaskSyncStatus.Synced)
                    return Color.FromArgb(unchecked((int) ColorRedArgb));

                switch (Model.SyncStatus)
                {
                    case CourierTaskSyncStatus.Closed:
                        return Color.FromArgb(unchecked((int) ColorGrayArgb));
                    case CourierTaskSyncStatus.New:
                        return Color.FromArgb(unchecked((int) ColorRedArgb));
                    case CourierTaskSyncStatus.Synced:
                        return Color.FromArgb(unchecked((int)ColorGreenArgb));
                    default:
                        return Color.FromArgb(unchecked((int)ColorBlackArgb));
                }
            }
        }

        /// <summary>
        /// A missing date falls back to DateTime.MinValue, so the label shows midnight in the
        /// culture's short time pattern instead of being blank.
        /// </summary>
        public string CollectStart => (Model.DueDate ?? DateTime.MinValue).ToString("t");

        public string CollectEnd => (Model.ActionBefore ?? DateTime.MinValue).ToString("t");

        public Color CollectColor
        {
            get
            {
                // A task with no deadline, or one already Closed or Synced, is gray whatever the
                // time.
                if (Model.ActionBefore == null || Model.SyncStatus == CourierTaskSyncStatus.Closed ||
                    Model.SyncStatus == CourierTaskSyncStatus.Synced)
                    return Color.FromArgb(unchecked((int) ColorGrayArgb));

                // Converted to UTC so it can be compared with DateTime.UtcNow.
                DateTime actionBefore = Model.ActionBefore.Value.ToUniversalTime();
                // Orange only inside the open window from zero to fifteen minutes before the
                // deadline. A deadline 10 minutes away gives orange, 20 minutes away falls through
                // to gray, and 5 minutes past gives red.
                if ((actionBefore - DateTime.UtcNow < TimeSpan.FromMinutes(15.0))
                    && (actionBefore - DateTime.UtcNow > TimeSpan.FromSeconds(0.0)))
                    return Color.FromArgb(unchecked((int)ColorOrangeArgb));

                if (actionBefore < DateTime.UtcNow)
                    return Color.FromArgb(unchecked((int)ColorRedArgb));
                
                return Color.FromArgb(unchecked((int)ColorGrayArgb));
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            // SetProperty stores the value and raises IsChecked only when it actually changes.
            set => SetProperty(ref _isChecked, value);
        }

        public void Click()
        {
            _click?.Invoke(this);
        }

        /// <summary>
        /// Same rule as HasDirections: both coordinates must be present and non-zero.
        /// </summary>
        public bool HasLocation =>
            Model.Longitude != null && Model.Latitude != null && Model.Longitude != 0 && Model.Latitude != 0;
        private bool _isChecked;
        #endregion

        /// <summary>
        /// Only the first collection's product group decides, so FRT in a later entry does not
        /// count. Missing or empty collections give false.
        /// </summary>
        public bool IsFreight
        {
            get
            {
                if (Model.CollectionDetails != null &&
                    Model.CollectionDetails.Collections?.Length > 0 &&
                    Model.CollectionDetails.Collections[0].ProductGroup == "FRT")
                    return true;

                return false;
            }
        }

        /// <summary>
        /// These are null for non-freight tasks; for freight, ProductGroup is always FRT because
        /// IsFreight requires it.
        /// </summary>
        public string ProductGroup => IsFreight ? Model.CollectionDetails.Collections[0].ProductGroup : null;
        public string ProductType => IsFreight ? Model.CollectionDetails.Collections[0].ProductType : null;

        public string RedeliveryStatusOrProductGroup
        {
            get
            {
                // Redelivery takes precedence over a failed delivery. Only when neither flag is
                // set is the delivery's product group shown, and that is null without delivery
                // details.
                if (Model.HasProcessRedelivery)
                    return "Redelivered";

                if (Model.FailedDelivery)
                    return "Undelivered";

                return Model.DeliveryDetails?.ProductGroup;
            }
        }

        public string PreferredTime
        {
            get
            {
                // Both ends are needed for a range; if either is missing, the translated AnytTime
                // text is shown.
                if (Model.PrefTimeFrom != null && Model.PrefTimeTo != null)
                    return Model.PrefTimeFrom.Value.ToString("hh:mm") +
                           " - " +
                           Model.PrefTimeTo.Value.ToString("hh:mm");

                return TranslationService.Format("AnytTime");
            }
        }

        /// <summary>
        /// Delegates to a shared static formatter in SelectableTaskViewModel, which is given the
        /// translation service.
        /// </summary>
        public string Time => SelectableTaskViewModel.FormatTaskTimeRange(Model, TranslationService);

        public Color TimeColor
        {
            get
            {
                // Past-closed is checked before closing-soon, so an overdue task is red even if it
                // also counts as closing soon. The closing-soon colour is a literal, not one of
                // the constants.
                if (MyRoute.TaskIsPastClosed(Model))
                    return Color.FromArgb(unchecked((int)ColorRedArgb));

                if (MyRoute.TaskIsClosingSoon(Model))
                    return Color.FromArgb(unchecked((int)0xfff5a623));

                return Color.FromArgb(unchecked((int) ColorBlackArgb));
            }
        }

        public ICommand OpenTaskCommand
        {
            get => new MvxCommand(OpenTask);
        }

        /// <summary>
        /// A New task is first marked opened through the data provider, then the detail screen for
        /// its type opens with a CourierTaskParameter built from the model. Message tasks and other
        /// types get the opened mark but no navigation.
        /// </summary>
        private async void OpenTask()
        {
            if(Model.SyncStatus == CourierTaskSyncStatus.New) // mark opened
                _taskDataProvider.Opened(Model);

            if (Model.Type == CourierTaskType.Delivery)
            {
                await _navigationService.Navigate<DeliveryDetailsViewModel, object>(CourierTaskParameter.From(Model));
            }
            else if (Model.Type == CourierTaskType.Collection)
            {
                await _navigationService.Navigate<CollectionDetailsViewModel, object>(CourierTaskParameter.From(Model));
            }
        }

        public bool IsSmartShipment => Model.DeliveryDetails != null && Model.DeliveryDetails.IsSmartShipment;

        public bool IsATLShipment
        {
            get
            {
                if (Model.DeliveryDetails != null)
                {
                    if (!string.IsNullOrEmpty(Model.DeliveryDetails.DeliveryModeId))
                    {
                        // ProductType is lowercased before comparing, so ATL in any case matches.
                        // When a delivery mode id is present, mode "2" also counts. With no
                        // delivery details the result is false.
                        return Model.DeliveryDetails.ProductType.ToLower().Equals("atl") ||
                               Model.DeliveryDetails.DeliveryModeId.Equals("2");
                    }
                    else
                    {
                        return Model.DeliveryDetails.ProductType.ToLower().Equals("atl");
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// True only when delivery details exist and the mode id is exactly "1"; an empty or
        /// missing id gives false.
        /// </summary>
        public bool IsContactless => (Model.DeliveryDetails != null && !string.IsNullOrEmpty(Model.DeliveryDetails.DeliveryModeId)) && Model.DeliveryDetails.DeliveryModeId.Equals("1");
    }
}
