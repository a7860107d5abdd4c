/*
 * Records the outcome of one or more courier tasks on a single screen: a delivery status, an
 * undelivered problem code with a sub-reason and a comment, the recipient name, photos, collected
 * charges, and OTP and KYC entries, plus a remote verification call. Prepare resolves the tasks
 * named in the navigation parameter, and OnTaskItemLoaded then keeps the starting comment and
 * refreshes charges, photos and derived flags. Most setters write their value through to every
 * loaded task, while getters read from the first task. After each change, notifications are raised
 * so that computed gates, chiefly CanComplete, are re-read by the view. Signature capture, photo
 * capture, charge collection, validation and completion are reached by navigating to other view
 * models with the task list and, where needed, a JSON-serialised parameter bundle.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService;
using System;
using System.Text;
using MvvmCross.Commands;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.UserSession;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    /// <summary>
    /// Also serves as the pin service handed to each SmartOTPViewModel; pinListener copies a
    /// received PIN onto every task.
    /// </summary>
    public sealed class UpdateDeliveryViewModel : UpdateDeliveryViewModelBase, IRateCustomerDialogSupport,IPinService
    {
        public readonly ITaskDataProvider _taskDataProvider;
        public readonly ISettingsProvider _settingsProvider;
        private readonly ILocationTracker _locationTracker;
        private readonly IAnalytics _analytics;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IMessageBoxService _messageBoxService;
        /// <summary>
        /// Working list of delivery updates, copied from settings into a new list so that entries
        /// can be removed for this screen without altering the settings collection.
        /// </summary>
        public readonly List<DeliveryUpdate> _statuses;
        private readonly IAsyncWebService _asyncWebService;
        private readonly ITranslationService _translationService;
        public readonly IMyRoute _myRoute;
        private readonly IBeepService _beepService;
        public readonly IUserSession _userSession;
        private string _signatureStrokes;
        private DeliveryUpdate _status;
        private ProblemCode _problemCode;
        private bool _isUndelivered;
        /// <summary>
        /// Starts false. CheckDeliveryVerificationAsync sets it true, so tasks that need
        /// verification block completion until that call succeeds.
        /// </summary>
        private bool _isVerified = false;
        /// <summary>
        /// Comment as it stood right after load; OnBackKeyPress writes it back to every task.
        /// </summary>
        private string _startingComment;
        private PhotoCaptureViewModel _photoCaptureViewModel;
        private SubProblemCode _subProblemCode;
        private Comment _comment;
        private string _collectedAmount;
        /// <summary>
        /// Backing field for the Photographs setter; the Photographs getter reads the first task's
        /// photos instead of this field.
        /// </summary>
        private TaskPhoto[] _photographs = new TaskPhoto[0];
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Filled on the first read of SmartPins and rebuilt on any assignment to it.
        /// </summary>
        public List<SmartOTPViewModel> _smartPins = null;
        /// <summary>
        /// While true, CanCompleteAssistanse returns false, so nothing can be completed while the
        /// rating dialog is showing.
        /// </summary>
        private bool _customerRatingDialogVisible;

        public UpdateDeliveryViewModel(
            ITaskDataProvider taskDataProvider,
            ISettingsProvider settingsProvider,
            ILocationTracker locationTracker,
            IAnalytics analytics,
            IDeviceInfo deviceInfo,
            IMessageBoxService messageBoxService,
            IBeepService beepService,
            IAsyncWebService asyncWebService,
            ITranslationService translationService,
            IMyRoute myRoute,
            IUserSession userSession,
            IMvxNavigationService navigationService) : base(settingsProvider, taskDataProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _settingsProvider = settingsProvider;
            _locationTracker = locationTracker;
            _analytics = analytics;
            _deviceInfo = deviceInfo;
            _messageBoxService = messageBoxService;
            _statuses = new List<DeliveryUpdate>();
            // Copies the configured delivery updates; OnTaskItemLoaded may later remove one entry
            // from this copy.
            _statuses.AddRange(settingsProvider.GetQuadetroSettings().DeliveryUpdates);
            // Picks the first configured update as the initial status by writing the field
            // directly, so the Status setter's main-thread work and writes to tasks do not run
            // before any tasks are loaded.
            _status = _statuses?.First();
            _beepService = beepService;
            _asyncWebService = asyncWebService;
            _translationService = translationService;
            _myRoute = myRoute;
            _userSession = userSession;
            _navigationService = navigationService;
            // Starts true; LoadCollectedCharges sets it false only when every charged task has a
            // payment response.
            DGPayChargesNotCollected = true;
        }

        /// <summary>
        /// The parameter must be a CourierTasksParameter; any other type makes the cast throw an
        /// InvalidCastException.
        /// </summary>
        public override void Prepare(object parameters)
        {
            Init1((CourierTasksParameter)parameters);
        }
        /// <summary>
        /// Resolves the task identifiers in the parameter to task objects through the data
        /// provider, keeps them as a list, and then runs the load hook.
        /// </summary>
        public void Init1(CourierTasksParameter parameters)
        {
            CourierTasks = _taskDataProvider.GetTasks(parameters.Tasks).ToList();
            OnTaskItemLoaded();
        }

        protected override void OnTaskItemLoaded()
        {
            if (CourierTasks?.Count > 0)
            {
                base.OnTaskItemLoaded();
                // Taken after the base load, so it reflects the comment stored on the first task
                // before any edits made on this screen.
                _startingComment = Comment;
                Update();
            }

            // Runs even when no tasks were loaded. With an empty task list, TrueForAll returns
            // true, so IsATLShipment is true and the delivered option is kept. Otherwise the first
            // entry with the UpdateFromMobileDelivered icon is removed unless every task matches
            // IsATLShipment.
            if (!IsATLShipment)
            {
                var atlDelivery = _statuses.FirstOrDefault(p => p.Icon == DeliveryUpdateStatusIcons.UpdateFromMobileDelivered);
                if (atlDelivery != null)
                {
                    _statuses.Remove(atlDelivery);
                }
            }
        }
        /// <summary>
        /// Recomputes the charge texts and reloads the first task's photos, but only when tasks
        /// exist. It then raises change notifications for the properties that depend on them, so
        /// bound views re-read them.
        /// </summary>
        public void Update()
        {
            if (CourierTasks != null && CourierTasks.Count > 0)
            {
                LoadCollectedCharges();
                Photographs = _taskDataProvider.GetTaskPhotos(CourierTasks?.First());
            }
            RaisePropertyChanged(() => CanSelectProblemCode);
            RaisePropertyChanged(() => CanCollectCharges);
            RaisePropertyChanged(() => CanComplete);
            RaisePropertyChanged(() => Photographs);
            RaisePropertyChanged(() => HasPhotographs);
            RaisePropertyChanged(() => CanAddPhotographs);
            RaisePropertyChanged(() => DoorknobReference);
            RaisePropertyChanged(() => HasDoorknobReference);
            RaisePropertyChanged(() => RequiresSubReason);
            RaisePropertyChanged(() => Comments);
            RaisePropertyChanged(() => Comment);
            RaisePropertyChanged(() => IsOTPFilled);
        }

        /// <summary>
        /// Returns true when LoadNextTasks yields null or an empty list, and false when it yields
        /// at least one entry.
        /// </summary>
        public bool IsEmptyCached()
        {
            if (_settingsProvider.LoadNextTasks() != null)
            {
                if (_settingsProvider.LoadNextTasks()?.Count == 0)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }
        public List<DeliveryUpdate> Statuses => _statuses;
        /// <summary>
        /// Raises its own change notification but not CanComplete; CheckDeliveryVerificationAsync
        /// raises CanComplete itself after setting this.
        /// </summary>
        public bool IsVerified
        {
            get => _isVerified;
            set
            {
                _isVerified = value;
                RaisePropertyChanged(() => IsVerified);
            }
        }
        /// <summary>
        /// A task matches when it has delivery details and is an "atl" product or its delivery
        /// mode is "2". A task with null DeliveryDetails does not match.
        /// </summary>
        public bool IsATLShipment => CourierTasks.TrueForAll(a => a.DeliveryDetails != null
                && (string.Compare(a.DeliveryDetails.ProductType, "atl", true) == 0
                || string.Compare(a.DeliveryDetails.DeliveryModeId, "2") == 0));

        /// <summary>
        /// Returns true as soon as any task has delivery mode "1". Tasks without delivery details,
        /// or with an empty mode, are skipped.
        /// </summary>
        public bool IsContactless
        {
            get
            {
                foreach (var task in CourierTasks)
                {
                    if ((task.DeliveryDetails != null &&
                        !string.IsNullOrEmpty(task.DeliveryDetails.DeliveryModeId) &&
                         task.DeliveryDetails.DeliveryModeId.Equals("1")))
                    {
                        return true;
                    }

                }

                return false;
            }
        }
        /// <summary>
        /// True for status id 7, or for any status when the entity does not require a signature.
        /// Example: with a signature required, status 3 gives false while status 7 gives true. This
        /// choice decides which branch CanComplete, CanCompleteAssistanse and Complete take.
        /// </summary>
        public bool IsDoorStepShipment => Status.Id == 7 || !_settingsProvider.GetQuadetroSettings().EntityInformation.SignatureRequired;
        /// <summary>
        /// The getter fills the list on its first read by assigning null to the setter. The setter
        /// ignores the assigned value and always rebuilds the list from CourierTasks, creating one
        /// SmartOTPViewModel for each task flagged IsSmartShipment and passing this view model to
        /// each. Assigning any value rebuilds the list and raises SmartPins.
        /// </summary>
        public List<SmartOTPViewModel> SmartPins
        {
            get
            {
                if (_smartPins == null)
                {
                    SmartPins = null;
                }
                return _smartPins;
            }
            set
            {
                List<SmartOTPViewModel> smartOTPViewModels = new List<SmartOTPViewModel>();
                foreach (var task in CourierTasks)
                {
                    // Each task needs DeliveryDetails here, because the flag is read without a
                    // null check.
                    if (task.DeliveryDetails.IsSmartShipment)
                    {
                        smartOTPViewModels.Add(new SmartOTPViewModel(task, _asyncWebService, _messageBoxService, _translationService, this));
                    }
                }
                _smartPins = smartOTPViewModels;
                RaisePropertyChanged(() => SmartPins);
            }
        }

        /// <summary>
        /// Never true while IsUndelivered is set. Otherwise it is true when some task requires
        /// verification and has no OTP, or has an OTP but no KYC field named "otp" in any letter
        /// case. A task whose OTP is covered by such a KYC field is skipped. Example: one task
        /// needing verification with an OTP and no KYC details gives true; adding an "Otp" KYC
        /// field gives false.
        /// </summary>
        public bool IsVerificationRequired
        {
            get
            {
                foreach (var task in CourierTasks)
                {
                    if (task.DeliveryDetails.DeliveryVerificationRequired && !IsUndelivered)
                    {
                        if (!string.IsNullOrEmpty(task.DeliveryDetails.OTP))
                        {
                            if (task.DeliveryDetails.KycDetails != null)
                            {
                                if (task.DeliveryDetails.KycDetails.Any(x => x.FieldName.ToLower() == "otp"))
                                {
                                    continue;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public DeliveryUpdate Status
        {
            get => _status;
            set
            {
                // The status change runs through the MvvmCross main-thread dispatcher, resolved at
                // call time, so notifications and task writes happen on the main thread.
                Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>().ExecuteOnMainThreadAsync(async () =>
                {
                    if (value.Id == 7)
                    {
                        // The comment is cleared only when a different status is picked; selecting
                        // the current status again keeps what was typed.
                        if (value != _status)
                        {
                            Comment = string.Empty;
                            RaisePropertyChanged(() => Comment);

                        }
                        _status = value;
                        // Writes the backing field directly, so the ProblemCode setter's side
                        // effects do not run here; StatusPropertyChanged raises the ProblemCode
                        // notification afterwards.
                        _problemCode = null;
                        // Follows the new status's ShowUndeliveredStatuses flag and uses false
                        // when it is null. Its setter re-raises the photo, verification,
                        // pending-instruction and OTP flags.
                        IsUndelivered = (Status?.ShowUndeliveredStatuses).GetValueOrDefault();
                        // Only the first task records the chosen status id.
                        CourierTasks.First().SelectedStatus = value.Id;
                        // For status id 7 the recipient defaults to the first task's customer. For
                        // any other id, To is set to an empty string, and the To setter then
                        // blanks EnteredTo on every task while leaving Customer untouched.
                        if (value.Id == 7 && CourierTasks != null)
                        {
                            To = CourierTasks.First().Customer;
                        }
                        else
                        {
                            To = "";
                        }

                        StatusPropertyChanged();
                    }
                    else
                    {
                        if (value != _status)
                        {
                            Comment = string.Empty;
                            RaisePropertyChanged(() => Comment);

                        }
                        _status = value;
                        _problemCode = null;
                        IsUndelivered = (Status?.ShowUndeliveredStatuses).GetValueOrDefault();
                        CourierTasks.First().SelectedStatus = value.Id;
                        if (value.Id == 7 && CourierTasks != null)
                        {
                            To = CourierTasks.First().Customer;
                        }
                        else
                        {
                            To = "";
                        }
                        StatusPropertyChanged();
                    }
                }, true);
            }
        }
        /// <summary>
        /// Notifies every property whose value depends on the current status or problem code. The
        /// first call raises a notification named after this method itself.
        /// </summary>
        public void StatusPropertyChanged()
        {
            RaisePropertyChanged(nameof(StatusPropertyChanged));
            RaisePropertyChanged(() => ProblemCode);
            RaisePropertyChanged(() => RequiresDoorknob);
            RaisePropertyChanged(() => RequiresSubReason);
            RaisePropertyChanged(() => KnowYourCustomerRequired);
            RaisePropertyChanged(() => CommentOptional);
            RaisePropertyChanged(() => CanComplete);
            RaisePropertyChanged(() => CanSelectProblemCode);
            RaisePropertyChanged(() => ProblemCodes);
            RaisePropertyChanged(() => SubProblemCode);
            RaisePropertyChanged(() => SubProblemCodes);
            RaisePropertyChanged(() => Comments);
            RaisePropertyChanged(() => CommentOptional);
            RaisePropertyChanged(() => IsOTPFilled);
        }
        /// <summary>
        /// Re-raises the properties that read this flag, so bound views pick up optional photos,
        /// verification and pending instructions as the outcome switches between delivered and
        /// undelivered.
        /// </summary>
        public bool IsUndelivered
        {
            get => _isUndelivered;
            set
            {
                _isUndelivered = value;
                RaisePropertyChanged(nameof(IsUndelivered));
                RaisePropertyChanged(() => PhotographOptional);
                RaisePropertyChanged(() => IsVerificationRequired);
                RaisePropertyChanged(() => IsPendingInstruction);
                RaisePropertyChanged(() => IsOTPFilled);
            }
        }

        /// <summary>
        /// True when, for a delivered outcome, any task has a cash charge of amount 0 with
        /// collection type "CC". In that case CanCompleteAssistanse requires a CollectedAmount
        /// other than null or "0". Tasks without delivery details or charges contribute nothing,
        /// and an undelivered outcome always gives false.
        /// </summary>
        public bool IsPendingInstruction
        {
            get
            {
                if (CourierTasks == null)
                    return false;

                foreach (var courierTask in CourierTasks)
                {
                    foreach (var charges in courierTask.DeliveryDetails?.Charges ?? new CourierTaskCollectCharges[0])
                    {
                        if (charges.Amount == 0 && charges.IsCash && charges.CollectionType == "CC" && !IsUndelivered)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Only statuses flagged ShowUndeliveredStatuses open the problem-code lists; a null status
        /// gives false.
        /// </summary>
        public bool CanSelectProblemCode => Status?.ShowUndeliveredStatuses == true;

        /// <summary>
        /// Filters the configured problem codes to those linked to the current status id, and
        /// returns null when the status offers no undelivered reasons. The filter is lazy and is
        /// re-evaluated each time the result is enumerated.
        /// </summary>
        public IEnumerable<ProblemCode> ProblemCodes
        {
            get
            {
                if (!CanSelectProblemCode)
                    return null;

                return _settingsProvider.GetQuadetroSettings().ProblemCodes.Where(
                        pc => pc.DeliveryUpdateId == Status.Id);
            }
        }

        /// <summary>
        /// Picking a code clears the comment on every task and notifies the sub-code list, the
        /// comment list and the gates that depend on the code.
        /// </summary>
        public ProblemCode ProblemCode
        {
            get => _problemCode;
            set
            {
                _problemCode = value;
                RaisePropertyChanged(nameof(ProblemCode));
                RaisePropertyChanged(() => CanComplete);
                RaisePropertyChanged(() => SubProblemCodes);
                RaisePropertyChanged(() => RequiresDoorknob);
                RaisePropertyChanged(() => RequiresSubReason);
                RaisePropertyChanged(() => Comments);
                Comment = "";
                RaisePropertyChanged(() => Comment);
                RaisePropertyChanged(() => PhotographOptional);
                RaisePropertyChanged(() => IsOTPFilled);
            }
        }
        public IEnumerable<SubProblemCode> SubProblemCodes
        {
            get
            {
                if (!CanSelectProblemCode)
                    return null;

                // When undelivered status is allowed but no problem code is picked, the list is
                // empty.
                return _settingsProvider.GetQuadetroSettings().SubProblemCodes.Where(
                        pc => pc.ProblemCodeId == ProblemCode?.Id).ToList();
            }
        }
        /// <summary>
        /// Setting a sub-code also clears the comment on every task, through the Comment setter.
        /// </summary>
        public SubProblemCode SubProblemCode
        {
            get => _subProblemCode;
            set
            {
                _subProblemCode = value;
                RaisePropertyChanged(nameof(SubProblemCode));
                RaisePropertyChanged(() => CanComplete);
                Comment = "";
                RaisePropertyChanged(() => Comment);
            }
        }
        public IEnumerable<Comment> Comments
        {
            get
            {
                if (!CanSelectProblemCode)
                    return null;

                // Null until a problem code is picked.
                return ProblemCode?.Comments;
            }
        }
        public Comment SelectedComment
        {
            get => _comment;
            set
            {
                _comment = value;
                RaisePropertyChanged(nameof(SelectedComment));
                RaisePropertyChanged(() => CanComplete);
            }
        }
        /// <summary>
        /// An empty string is ignored and leaves the previous amount in place, while null is
        /// accepted. DisplayCaptureSignatureAsync later parses the stored text as a double.
        /// </summary>
        public string CollectedAmount
        {
            get => _collectedAmount;
            set
            {
                if (value != "")
                {
                    _collectedAmount = value;
                    RaisePropertyChanged(nameof(CollectedAmount));
                    RaisePropertyChanged(() => CollectedAmount);
                    RaisePropertyChanged(() => CanComplete);
                }
            }
        }

        public string SignatureStrokes
        {
            get => _signatureStrokes;
            set
            {
                _signatureStrokes = value;
                RaisePropertyChanged(nameof(SignatureStrokes));
            }
        }
        /// <summary>
        /// Each read of these command properties creates a new MvxCommand instance that wraps the
        /// named method.
        /// </summary>
        public ICommand DisplayCollectChargesCommand => new MvxCommand(DisplayCollectCharges);
        public ICommand DisplayCaptureSignatureCommand => new MvxCommand(DisplayCaptureSignatureAsync);
        public ICommand DisplayCapturePhotoCommand => new MvxCommand(DisplayCapturePhoto);
        public ICommand DisplayPhotosCommand => new MvxCommand(DisplayPhotos);
        public ICommand DisplayCommentScannerCommand => new MvxCommand(DisplayCommentScanner);
        public ICommand CheckDeliveryVerificationCommand => new MvxCommand(CheckDeliveryVerificationAsync);

        /// <summary>
        /// Reads the first task's Comments1, or an empty string when there are no tasks. A write
        /// copies the value onto every task, so all tasks share one comment, and re-raises
        /// CanComplete because undelivered outcomes need a comment.
        /// </summary>
        public string Comment
        {
            get => CourierTasks?.FirstOrDefault() == null ? string.Empty : CourierTasks.First().Comments1;
            set
            {
               foreach (var task in CourierTasks)
                {
                    task.Comments1 = value;
                }
                RaisePropertyChanged(nameof(Comment));
                RaisePropertyChanged(()=>CanComplete);
            }
        }
        /// <summary>
        /// Reads the first task's EnteredTo. A non-blank value is copied into both EnteredTo and
        /// Customer on every task. A null, empty or whitespace value only overwrites EnteredTo and
        /// leaves each Customer as it was.
        /// </summary>
        public string To
        {
            get => (CourierTasks?.First()).EnteredTo;
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    foreach (var task in CourierTasks)
                    {
                        task.EnteredTo = value;
                        task.Customer = value;
                    }

                    RaisePropertyChanged(nameof(To));
                    RaisePropertyChanged(() => CanComplete);
                }
                else
                {
                    foreach (var task in CourierTasks)
                    {
                        task.EnteredTo = value;
                    }

                    RaisePropertyChanged(nameof(To));
                    RaisePropertyChanged(() => CanComplete);
                    return;
                }
            }
        }
        /// <summary>
        /// Allows up to five photos; null counts as none. Example: 4 photos give true and 5 give
        /// false.
        /// </summary>
        public bool CanAddPhotographs => (Photographs == null) || (Photographs.Length < 5);
        public TaskPhoto[] Photographs
        {
            // Each read copies the first task's Photoes into a new array, and returns null when
            // that task has no collection.
            get
            {
                var photos = (CourierTasks?.First()).Photoes;
                if (photos != null)
                {
                    (CourierTasks?.First()).Photoes.ToArray();
                    return photos.ToArray();
                }
                return null;
            }
            set => SetProperty(ref _photographs, value);
        }

        public bool HasPhotographs => (Photographs != null) && (Photographs.Length > 0);

        /// <summary>
        /// Acts as a trigger: it always reads as null, and setting a photo path opens
        /// PhotoViewModel with that path.
        /// </summary>
        public string SelectedPhotograph
        {
            get => null;
            set
            {
                ShowViewModelWithTasks<PhotoViewModel>(value);
                RaisePropertyChanged(() => SelectedPhotograph);
            }
        }
        public ICommand SelectedPhotographCommand => new MvxCommand<TaskPhoto>(s =>
        {
            ShowViewModelWithTasks<PhotoViewModel>(s.Path);
        });

        /// <summary>
        /// Only problem code "A01" asks for a doorknob reference.
        /// </summary>
        public bool RequiresDoorknob => ProblemCode != null && ProblemCode.Code == "A01";
        /// <summary>
        /// True when a problem code is chosen and the configured sub-codes for that code's id are
        /// not empty.
        /// </summary>
        public bool RequiresSubReason => ProblemCode != null && SubProblemCodes?.Count() > 0;
        public ICommand ScanDoorknobCommand => new MvxCommand(ScanDoorknob);
        public void ScanDoorknob()
        {
            ShowViewModelWithTasks<ScanDoorknobViewModel>("");
        }
        /// <summary>
        /// True when any task already holds a doorknob reference; DoorknobReference then returns
        /// the first such reference, or an empty string when there is none.
        /// </summary>
        public bool HasDoorknobReference => CourierTasks.Any(c => c.DoorknobReference != null);

        public string DoorknobReference
        {
            get
            {
                if (!HasDoorknobReference) 
                    return string.Empty;
                  
                return CourierTasks.First(c => c.DoorknobReference != null).DoorknobReference;
            }
        }
        /// <summary>
        /// The button label switches between the translated "Edit" and "Scan" depending on whether
        /// any reference is stored.
        /// </summary>
        public string DoorknobActionText => HasDoorknobReference ? TranslationService.Format("Edit") : TranslationService.Format("Scan");

        public bool SignatureOptional => !_settingsProvider.GetQuadetroSettings().EntityInformation.SignatureRequired;

        /// <summary>
        /// A comment is demanded only for undelivered outcomes, where CanCompleteAssistanse checks
        /// that Comment is not empty.
        /// </summary>
        public bool CommentOptional => !IsUndelivered;

        /// <summary>
        /// For an undelivered outcome only the problem code decides: photos are optional when no
        /// code is picked or the code does not require a photo. Otherwise photos are required when
        /// any task's details ask for a photo or the status does. Example: delivered, no task flag,
        /// and a status without IsPhotoRequired give optional.
        /// </summary>
        public bool PhotographOptional
        {
            get
            {
                if (IsUndelivered)
                {
                    return ProblemCode == null || !ProblemCode.IsPhotoRequired;
                }

                if (CourierTasks == null)
                    return true;
                // Each task needs DeliveryDetails here, because CapturePhotoRequired is read
                // without a null check.
                return ! CourierTasks.Any(t => t.DeliveryDetails.CapturePhotoRequired) 
                       && ! Status.IsPhotoRequired;
            }
        }
        /// <summary>
        /// On the doorstep route, the shared checks must pass, plus at least one photo when the
        /// status requires one. On the other route, the shared checks must pass, the status must
        /// not require a shipment scan, and a photo must exist unless photos are optional. Example:
        /// not doorstep, checks passing, no scan, photos required and none taken gives false.
        /// </summary>
        public bool CanComplete
        {
            get
            {
                if (IsDoorStepShipment)
                {
                    if (Status.IsPhotoRequired)
                    {
                        return HasPhotographs && CanCompleteAssistanse();
                    }
                    else
                    {
                        return CanCompleteAssistanse();
                    }

                }
                else
                {
                    if (CanCompleteAssistanse() && !Status.ScanShipmentRequired) 
                    {
                        if (!PhotographOptional && !HasPhotographs)
                        {
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

        }

        /// <summary>
        /// The checks run in a fixed order, and the first that decides wins. The rating dialog
        /// blocks; a pending cash instruction needs an amount; required verification must be done.
        /// An undelivered outcome then returns at once on problem code, sub-code when required, and
        /// comment, so KYC, recipient and charges are not checked for it. Delivered outcomes next
        /// need complete KYC and collected charges, and off the doorstep route they also need a
        /// recipient name.
        /// </summary>
        public bool CanCompleteAssistanse()
        {
            if (CustomerRatingDialogVisible)
            {
                return false;
            }

            if (IsPendingInstruction)
            {
                // Only the exact strings "0" and null block here; the CollectedAmount setter never
                // stores an empty string.
                if (CollectedAmount == "0" || CollectedAmount == null)
                {
                    return false;
                }
            }

            if (IsVerificationRequired && !IsVerified)
            {
                return false;
            }

            if (IsUndelivered)
            {
                if (RequiresSubReason)
                    return ProblemCode != null && SubProblemCode != null && !string.IsNullOrEmpty(Comment);
                else
                    return ProblemCode != null && !string.IsNullOrEmpty(Comment);
            }

            if (KnowYourCustomerRequired && !IsKycComplete)
            {
                return false;
            }

            if (IsDoorStepShipment)
            {
                return !CanCollectCharges || ChargesAreCollected;
            }
            return !string.IsNullOrEmpty(To) && (!CanCollectCharges || ChargesAreCollected);

        }
        /// <summary>
        /// True when any task has delivery details with a charges array, HasCashCollect set, and a
        /// NotificationActionId other than 2.
        /// </summary>
        public bool CanCollectCharges
        {
            get
            {
                foreach (var task in CourierTasks)
                {
                    if (task.DeliveryDetails != null &&
                        task.DeliveryDetails.Charges != null && task.DeliveryDetails.HasCashCollect && task.NotificationActionId != 2)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Created on the first read with this view model's own services, initialised with the
        /// current tasks through CourierTasksParameter.From, and reused on later reads.
        /// </summary>
        public PhotoCaptureViewModel PhotoCaptureViewModel
        {
            get
            {
                if (_photoCaptureViewModel == null)
                {
                    _photoCaptureViewModel = new PhotoCaptureViewModel(_taskDataProvider, _locationTracker, _analytics, _messageBoxService, _settingsProvider, _navigationService);
                    _photoCaptureViewModel.Init1(CourierTasksParameter.From(this, ""));
                }

                return _photoCaptureViewModel;
            }
        }

        /// <summary>
        /// The next four properties are written by LoadCollectedCharges and the constructor; their
        /// setters raise no notifications, so LoadCollectedCharges raises them explicitly.
        /// </summary>
        public bool ChargesAreCollected { get; set; }
        public bool DGPayChargesNotCollected { get; set; }
        public string ChargesAreCollectedText { get; set; }

        public string TotalChargesCollectedText { get; set; }
        /// <summary>
        /// Does nothing but show a required-fields message unless CanCompleteAssistanse passes. It
        /// then stores any pending cash amount, copies and checks KYC entries, and finally opens
        /// signature capture, or asks for a photo when one is required but missing.
        /// </summary>
        public async void DisplayCaptureSignatureAsync()
        {
            if (CanCompleteAssistanse()) 
            {
                // When the first task has any "CC" charge, the typed amount is parsed as a double,
                // following the current culture, and stored as PendingInstructionsAmount on its
                // first zero-amount cash "CC" charge. A parse failure, or the lack of such a
                // charge, is swallowed by the empty catch and leaves every charge unchanged.
                if (CourierTasks.First().DeliveryDetails.Charges?.Count(x => x.CollectionType == "CC") > 0)
                {
                    double amount = 0;
                    try
                    {
                        amount = double.Parse(CollectedAmount);
                        CourierTasks.First().DeliveryDetails.Charges.First(x => x.Amount == 0 && x.CollectionType == "CC" && x.IsCash)
                        .PendingInstructionsAmount = amount;
                    }

                    catch { }
                }
                // For delivered outcomes, each task's entered KYC values are copied onto
                // KYCDetailsValues from the list view model that contains the task's Hawb. A
                // mismatched OTP or ID number shows an error and returns before any navigation.
                if (KnowYourCustomerRequired && !IsUndelivered)
                {
                    foreach (CourierTask task in CourierTasks)
                    {
                        // A task with no matching list keeps its previous KYCDetailsValues, and
                        // its values are not checked in this pass.
                        KycListViewModel kyc = KycListViewModels?.FirstOrDefault(x => x.Contains(task.DeliveryDetails.Hawb));
                        if (kyc != null)
                        {
                            IEnumerable<TaskKycDetail> kycValues = kyc.KycFields.Select(kycf => new TaskKycDetail
                            {
                                PropertyName = kycf.Name,
                                PropertyValue = kycf.Value
                            });
                            task.DeliveryDetails.KYCDetailsValues = kycValues.ToArray();
                            foreach (var item in task.DeliveryDetails.KYCDetailsValues)
                            {
                                if (string.Equals(item.PropertyName, "OTP", StringComparison.OrdinalIgnoreCase))
                                {
                                    // An OTP field passes when it equals the task's OTP
                                    // (case-sensitive) or when the task has no OTP. Checking then
                                    // moves on to the fields after the OTP.
                                    if (string.Equals(item.PropertyValue, task.DeliveryDetails.OTP) || string.IsNullOrEmpty(task.DeliveryDetails.OTP))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        _messageBoxService.ShowError(TranslationService.Format("Deliveries_InvalidOTPTitle"), TranslationService.Format("Deliveries_InvalidOTPMessage", task.DeliveryDetails.Hawb));
                                        return;
                                    };
                                }
                                else
                                {
                                    // Each ID number field is compared only when the task sets
                                    // ValidateId. After a match checking moves on to the next
                                    // field.
                                    if (task.DeliveryDetails.ValidateId)
                                    {
                                        if (string.Equals(item.PropertyName, "ID Number", StringComparison.OrdinalIgnoreCase) ||
                                            string.Equals(item.PropertyName, "ID No", StringComparison.OrdinalIgnoreCase))
                                        {
                                            // The ID number comparison is ordinal and
                                            // case-sensitive.
                                            if (string.Equals(item.PropertyValue, task.DeliveryDetails.IdNumber))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                _messageBoxService.ShowError(TranslationService.Format("Deliveries_InvalidCardIdTitle"), TranslationService.Format("Deliveries_InvalidCardIdMessage", task.DeliveryDetails.Hawb));
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Signature capture opens only when photos are optional or at least one exists.
                // Otherwise the courier is asked, and the second button opens photo capture.
                if (PhotographOptional || HasPhotographs) 
                {
                    ValidateDeliveryParameters validateDeliveryParameters = new ValidateDeliveryParameters();
                    // Carries the outcome and the full status list to SignatureCaptureViewModel as
                    // one JSON string.
                    UpdateDeliveryParameters parameters = new UpdateDeliveryParameters
                    {
                        IsUndelivered = IsUndelivered,
                        ProblemCode = ProblemCode,
                        SubProblemCode = SubProblemCode,
                        Status = Status
                    };
                    if(SubProblemCode!=null)
                    {
                        parameters.SubProblemCode = SubProblemCode;
                    }
                    validateDeliveryParameters.Parameters = parameters;
                    validateDeliveryParameters.Statuses = Statuses.ToList();
                    ShowViewModelWithTasks<SignatureCaptureViewModel>(JsonSerializer.Serialize(validateDeliveryParameters));
                }
                else
                {
                    if (await _messageBoxService.ShowQuestion(_translationService.Format("PhotoRequiredTitle"), _translationService.Format("RequiredPhotoMessage"), _translationService.Format("Cancel"), _translationService.Format("TakePhoto")) == MessageBoxButtons.Button2)
                    {
                        DisplayCapturePhoto();
                    }
                }
            }
            else
            {
                _messageBoxService.ShowMessage(_translationService.Format("Message"), _translationService.Format("RequiredFieldMessage"));
            }
        }

        public void DisplayCollectCharges()
        {
            ShowViewModelWithTasks<CollectChargesViewModel>("");
        }

        public void DisplayCapturePhoto()
        {
            ShowViewModelWithTasks<PhotoCaptureViewModel>("");
        }

        public void DisplayPhotos()
        {
            ShowViewModelWithTasks<PhotosViewModel>("");
        }

        private void DisplayCommentScanner()
        {
            ShowViewModelWithTasks<ScanCommentViewModel>("");
        }

        /// <summary>
        /// Sends the external ids of every task that requires verification in a single web call. On
        /// success, IsVerified becomes true; on failure, the service message is shown and
        /// IsVerified keeps its value. Only when CourierTasks is null does it mark verification
        /// done without a call. When no task needs verification, the filtered list is empty rather
        /// than null, so the call is still made with an empty id array.
        /// </summary>
        public async void CheckDeliveryVerificationAsync()
        {
            VerifiyDelivery verifiyDelivery = new VerifiyDelivery();
            List<CourierTask> tasks = CourierTasks?.Where(s => s.DeliveryDetails != null &&
                                  s.DeliveryDetails.DeliveryVerificationRequired == true).ToList();
            if (tasks != null)
            {
                verifiyDelivery.id = tasks.Select(s => s.ExternalId)?.ToArray();
                ServiceResponse response = await _asyncWebService.VerifiyDelivery(verifiyDelivery);
                if (response.isOk)
                {
                    IsVerified = true;
                    RaisePropertyChanged(() => IsVerified);
                    RaisePropertyChanged(() => CanComplete);
                }
                else
                {
                    _messageBoxService.ShowMessage("Error", response.message);
                }

            }
            else
            {
                IsVerified = true;
                RaisePropertyChanged(() => IsVerified);
                RaisePropertyChanged(() => CanComplete);
            }

        }
        /// <summary>
        /// Shows one dialog for each distinct PaymentProperties text among tasks that have payment
        /// properties; for example, three tasks sharing one text produce one dialog. The
        /// contactless notice and then the ATL notice follow when those flags hold.
        /// </summary>
        public void ShowPaymentPropertiesDialog()
        {

            List<string> list = new List<string>();
            foreach (var item in CourierTasks)
            {
                if (item.HasPaymentProperties && !list.Contains(item.PaymentProperties))
                {
                    list.Add(item.PaymentProperties);
                    _messageBoxService.ShowPaymentPropertiesDialog(item.PaymentProperties);
                }
            }

            if (IsContactless)
            {
                _messageBoxService.ShowMessage(_translationService.Format("Contactless_Shipment"), _translationService.Format("Contactless_Message"));
            }

            if (IsATLShipment)
            {
                _messageBoxService.ShowMessage(_translationService.Format("ATL_Shipment"), _translationService.Format("ATL_Message"));
            }
        }
        /// <summary>
        /// Builds the charge summary texts and collection flags from tasks that have a non-empty
        /// charges array, then notifies the four properties it sets.
        /// </summary>
        public void LoadCollectedCharges()
        {
            var courierTasksCharges = CourierTasks?.Where(t => t.DeliveryDetails?.Charges != null && t.DeliveryDetails?.Charges?.Length > 0).ToList();
            // With at least one task loaded, this is true only when every charged task reports
            // collected charges; with no charged tasks, All returns true. When CourierTasks is
            // null, the previous value stays.
            if (courierTasksCharges != null)
                ChargesAreCollected = courierTasksCharges.All(t => t.HasCollectedCharges);
            if (ChargesAreCollected)
            {
                // DGPayChargesNotCollected becomes false only when charges are collected, at least
                // one charged task exists, and each charged task has a paymentResponse. Example:
                // no charged tasks leaves it true, because the count is 0.
                bool haspayment = courierTasksCharges.All(t => t.paymentResponse != null);
                if (haspayment && courierTasksCharges.Count > 0)
                {
                    DGPayChargesNotCollected = false;
                }
                else
                {
                    DGPayChargesNotCollected = true;
                }
            }
            else
            {
                DGPayChargesNotCollected = true;
            }
            StringBuilder sb = new StringBuilder();
            string currency = String.Empty;
            bool multipleCurrency = false;
            string cashFormat = String.Empty;
            decimal chargesSum = 0;
            if (courierTasksCharges != null)
                foreach (var task in courierTasksCharges)
                {
                    // The Hawb suffix is added to each summary line only when more than one task
                    // is loaded.
                    string hawb = CourierTasks.Count > 1 ? " - " + task.DeliveryDetails.Hawb : string.Empty;
                    foreach (var charge in task.DeliveryDetails.Charges)
                    {
                        chargesSum += charge.Amount;

                        // The currency is taken from the first charge, and any later charge in a
                        // different currency sets the multiple-currency flag.
                        if (currency.Equals(string.Empty))
                        {
                            currency = charge.Currency;
                        }

                        if (currency != charge.Currency)
                        {
                            multipleCurrency = true;
                        }
                        // cashFormat is recomputed for every charge, so the total line uses the
                        // payment format of the last charge processed.
                        if (task.DeliveryDetails.PaidOnAccount)
                        {

                            cashFormat = TranslationService.Format("Payment_OnAccount");
                        }
                        else
                        {
                            cashFormat = string.IsNullOrEmpty(task.DeliveryDetails.PaymentType) ?
                                                    TranslationService.Format("Payment_InCash") :
                                                    TranslationService.Format("Payment_InOther", task.DeliveryDetails.PaymentType);
                        }

                        sb.AppendLine(
                            TranslationService.Format("Payment_Summary",
                                charge.Amount.GetRoundedNumberAsString(),
                                        charge.Currency,
                                        hawb,
                                        charge.CollectionType,
                                        cashFormat
                            )
                        );
                    }
                }

            ChargesAreCollectedText = sb.ToString();


            // Android gets a newline between the parts of the total text; other devices get a
            // space.
            var lineSeparator = _deviceInfo.DeviceType == DeviceType.Android ? "\n" : " ";
            
            // Mixed currencies replace the total with a single translated notice. Example: 10 USD
            // and 5 USD give a sum of 15 in USD, while 10 USD and 5 EUR give the multiple-currency
            // text.
            TotalChargesCollectedText = multipleCurrency ? TranslationService.Format("Payment_MultipleCurrency") : TranslationService.Format("Payment_CurrencyFormat",
                chargesSum.GetRoundedNumberAsString(), currency, cashFormat, lineSeparator);

            RaisePropertyChanged(() => ChargesAreCollected);
            RaisePropertyChanged(() => ChargesAreCollectedText);
            RaisePropertyChanged(() => TotalChargesCollectedText);
            RaisePropertyChanged(() => DGPayChargesNotCollected);
        }
        /// <summary>
        /// While the rating dialog is showing, back only hides the dialog and cancels navigation.
        /// Otherwise it deletes each task's photos, clears the recipient, doorknob, signature and
        /// receipt fields, and restores the starting comment, then lets navigation go ahead. Any
        /// exception is swallowed.
        /// </summary>
        public void OnBackKeyPress(CancelEventArgs e)
        {
            try
            {
                if (CustomerRatingDialogVisible)
                {
                    e.Cancel = true;
                    HideCustomerRatingDialog();
                }
                else
                {
                    foreach (var CourierTask in CourierTasks)
                    {
                        _taskDataProvider.DeletePhotos(CourierTask);
                        CourierTask.EnteredTo = null;
                        CourierTask.DoorknobReference = null;
                        CourierTask.SignatureImageBase64 = null;
                        CourierTask.SignatureStrokesSerialized = null;
                        CourierTask.DeliveryReceiptType = CourierTaskDeliveryReceiptType.None;
                        CourierTask.DeliveryReceiptValue = null;
                    }
                    Comment = _startingComment;

                }

            }
            catch { }
        }
        public void GoBack()
        {
            _navigationService.Close(this);
        }
        /// <summary>
        /// Runs a last KYC OTP check, looks for a survey session, and then picks the completion
        /// path: validation for doorstep shipments, direct completion, or a customer rating step
        /// first.
        /// </summary>
        public void Complete()
        {
            //Check for KYC
            if (KnowYourCustomerRequired && !IsUndelivered)
            {
                foreach (CourierTask task in CourierTasks)
                {
                    // For each task needing KYC, the entered values are rebuilt and scanned up to
                    // the first OTP field. A match ends the scan for that task, and a mismatch
                    // shows an error and stops Complete.
                    if (task.DeliveryDetails.KycRequired)
                    {
                        // When no KYC list contains this task's Hawb, or there are no KYC lists,
                        // KYCDetailsValues becomes null and there is nothing to check.
                        task.DeliveryDetails.KYCDetailsValues = KycListViewModels?.FirstOrDefault(x => x.Contains(task.DeliveryDetails.Hawb))?.KycFields.Select(kycf => new TaskKycDetail
                        {
                            PropertyName = kycf.Name,
                            PropertyValue = kycf.Value
                        }).ToArray();
                        foreach (var item in task.DeliveryDetails.KYCDetailsValues ?? new TaskKycDetail[0])
                        {
                            if (string.Equals(item.PropertyName, "OTP", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Equals(item.PropertyValue, task.DeliveryDetails.OTP))
                                {
                                    break;
                                }
                                else
                                {
                                    _messageBoxService.ShowError(TranslationService.Format("Deliveries_InvalidOTPTitle"), TranslationService.Format("Deliveries_InvalidOTPMessage", task.DeliveryDetails.Hawb));
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // A session id other than -1 from the data provider marks a task that has a survey
            // attached.
            var surveyTaskFound = false;

            foreach (var task in CourierTasks)
            {

                if (_taskDataProvider.GetTaskSurveySessionId(task.ExternalId) != -1)
                {
                    surveyTaskFound = true;
                    break;
                }
            }


            // Doorstep shipments go to ValidateDeliveryViewModel with the outcome and status list
            // as JSON.
            if (IsDoorStepShipment)
            {
                ValidateDeliveryParameters _validateDeliveryParameters = new ValidateDeliveryParameters();
                UpdateDeliveryParameters parameters = new UpdateDeliveryParameters
                {
                    IsUndelivered = IsUndelivered,
                    ProblemCode = ProblemCode,
                    SubProblemCode = SubProblemCode,
                    Status = Status
                };
                if (SubProblemCode != null)
                {
                    parameters.SubProblemCode = SubProblemCode;
                }
                _validateDeliveryParameters.Parameters = parameters;
                _validateDeliveryParameters.Statuses = Statuses.ToList();
                ShowViewModelWithTasks<ValidateDeliveryViewModel>(JsonSerializer.Serialize(_validateDeliveryParameters));
            }
            else
            {
                // Completes directly unless a survey exists and the chosen status is the first
                // configured one, compared by reference. Example: survey found and the first
                // status picked leads to rating; survey found with any other status completes with
                // no survey answers.
                if (!surveyTaskFound || Status != Statuses[0])
                {
                    UpdateDeliveryParameters _updateDeliveryParameters = new UpdateDeliveryParameters
                    {
                        IsUndelivered = IsUndelivered,
                        ProblemCode = ProblemCode,
                        SubProblemCode = SubProblemCode,
                        Status = Status
                    };
                    CompleteDelivery(_updateDeliveryParameters, null);
                }
                else
                {
                    // Off Android, the in-page rating dialog is shown; on Android, the rating view
                    // model is opened instead.
                    if (_deviceInfo.DeviceType != DeviceType.Android)
                    {
                        ShowCustomerRatingDialog();
                    }
                    else
                    {
                        UpdateDeliveryParameters _updateDeliveryParameters = new UpdateDeliveryParameters
                        {
                            IsUndelivered = IsUndelivered,
                            ProblemCode = ProblemCode,
                            SubProblemCode = SubProblemCode,
                            Status = Status
                        };
                        ShowViewModelWithTasks<UpdateDeliveryRateCustomerViewModel>(JsonSerializer.Serialize(_updateDeliveryParameters));
                    }

                }
            }
        }
        /// <summary>
        /// Clears both the stored signature image and the serialised strokes on every task;
        /// exceptions are swallowed.
        /// </summary>
        public void ClearSignatureStrokes()
        {
            try
            {
                foreach (var item in CourierTasks)
                {
                    item.SignatureImageBase64 = null;
                    item.SignatureStrokesSerialized = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// Plays a confirmation beep and appends the scanned text with a " | " separator. Example:
        /// "left at door" plus "X1" gives "left at door | X1"; a blank comment is simply replaced.
        /// </summary>
        public void ExtendComment(string str)
        {
            _beepService.PlayBeep(BeepTypes.Confirmation);
            Comment = string.IsNullOrWhiteSpace(Comment) ? str : Comment + " | " + str;
        }
        /// <summary>
        /// Re-raises CanComplete on every set, because a visible dialog makes CanCompleteAssistanse
        /// return false.
        /// </summary>
        public bool CustomerRatingDialogVisible
        {
            get => _customerRatingDialogVisible;
            set
            {
                SetProperty(ref _customerRatingDialogVisible, value);
                RaisePropertyChanged(() => CanComplete);
            }
        }
        public ICommand CompleteDeliveryPositiveRatingCommand => new MvxCommand(CompleteDeliveryPositiveRating);

        public ICommand CompleteDeliveryNegativeRatingCommand => new MvxCommand(CompleteDeliveryNegativeRating);

        public string CustomerRatingDialogMessage => TranslationService.Format("Deliveries_CustomerExperience");
        private void ShowCustomerRatingDialog()
        {
            CustomerRatingDialogVisible = true;
        }

        public void HideCustomerRatingDialog()
        {
            CustomerRatingDialogVisible = false;
            RaisePropertyChanged(() => CanComplete);
        }

        /// <summary>
        /// The dialog is left as it is, and the rating view model receives the outcome as JSON.
        /// </summary>
        private void CompleteDeliveryNegativeRating()
        {
            UpdateDeliveryParameters _updateDeliveryParameters = new UpdateDeliveryParameters
            {
                IsUndelivered = IsUndelivered,
                ProblemCode = ProblemCode,
                SubProblemCode = SubProblemCode,
                Status = Status
            };
            ShowViewModelWithTasks<UpdateDeliveryRateCustomerViewModel>(JsonSerializer.Serialize(_updateDeliveryParameters));
        }

        /// <summary>
        /// Hides the dialog first, so the completion gate is open again, then completes with the
        /// positive survey answers from the base class.
        /// </summary>
        private void CompleteDeliveryPositiveRating()
        {
            HideCustomerRatingDialog();
            UpdateDeliveryParameters _updateDeliveryParameters = new UpdateDeliveryParameters
            {
                IsUndelivered = IsUndelivered,
                ProblemCode = ProblemCode,
                SubProblemCode = SubProblemCode,
                Status = Status
            };
            CompleteDelivery(_updateDeliveryParameters, GetPositiveSurveyAnswers());
        }

        /// <summary>
        /// _kycList is filled lazily by SetupKyc through KycListViewModels.
        /// </summary>
        private KycFieldViewModel[] _kycFields;
        private KycListViewModel[] _kycList;

        /// <summary>
        /// Requires the entity's KYC availability to be on and at least one task to require KYC.
        /// Null tasks, settings or details give false.
        /// </summary>
        public bool KnowYourCustomerRequired
        {
            get
            {
                if (CourierTasks == null)
                {
                    return false;
                }

                if (_settingsProvider?.GetQuadetroSettings()?.EntityInformation?.KnowYourCustomerAvailability == true)
                {
                    foreach (var task in CourierTasks)
                    {
                        if (task?.DeliveryDetails?.KycRequired == true)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True when KYC availability is on and any task carries a non-empty OTP; SetupKyc uses
        /// this to decide whether OTP fields are kept.
        /// </summary>
        public bool IsOTPFilled
        {
            get
            {
                if (CourierTasks == null)
                {
                    return false;
                }
                if (_settingsProvider.GetQuadetroSettings().EntityInformation.KnowYourCustomerAvailability)
                {
                    foreach (var task in CourierTasks)
                    {
                        if (!string.IsNullOrEmpty(task.DeliveryDetails.OTP))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// True when any KYC list holds at least one field.
        /// </summary>
        public bool IsKycFilled
        {
            get
            {
                foreach (var item in KycListViewModels ?? new KycListViewModel[0])
                {
                    if (item.KycFields.Length > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Builds the lists on the first read through SetupKyc and reuses them afterwards.
        /// </summary>
        public KycListViewModel[] KycListViewModels
        {
            get
            {
                if (_kycList == null)
                {
                    SetupKyc();
                }

                return _kycList;
            }
        }

        /// <summary>
        /// Counts the tasks that need KYC and have KYC details. A single task gets one list;
        /// several tasks are grouped by Hawb and then by their set of field ids.
        /// </summary>
        private void SetupKyc()
        {
            int numberOfTasksRequiringKYC = CourierTasks.Count(x => x.DeliveryDetails?.KycDetails != null && (x.DeliveryDetails?.KycRequired ?? false));

            // With no task needing KYC, _kycList stays null. KycListViewModels then calls SetupKyc
            // again on every read, and callers treat null as no lists.
            if (numberOfTasksRequiringKYC == 0)
                return;

            // The single-task case wraps that one task in a list view model directly, without
            // grouping.
            if (numberOfTasksRequiringKYC == 1)
            {
                _kycList = new[] { new KycListViewModel(CourierTasks.First(x => x.DeliveryDetails?.KycDetails != null && (x.DeliveryDetails?.KycRequired ?? false)), KycValueChanged) };
            }
            else
            {
                // Example: two tasks with the same Hawb and field ids {3,1} and {1,3} share one
                // list, while a third with {1,2} gets its own.
                _kycList = CourierTasks.Where(t => t.DeliveryDetails.KycDetails != null && t.DeliveryDetails.KycRequired)
                                        .GroupBy(t => t.DeliveryDetails.Hawb)
                                            .SelectMany(ConvertKycFields)
                                                .ToArray();
            }
            // When no task has an OTP, or KYC availability is off, OTP fields are dropped from
            // every list, so the later checks never see them.
            if (!IsOTPFilled)
            {
                foreach (var kyc in _kycList)
                {
                    kyc.KycFields = kyc.KycFields.Where(x => x.Name.ToLower() != "otp").ToArray();
                }
            }
            RaisePropertyChanged(() => IsKycFilled);
        }

        /// <summary>
        /// Within one Hawb group, tasks whose KYC field ids form the same set in any order become
        /// one KycListViewModel.
        /// </summary>
        private IEnumerable<KycListViewModel> ConvertKycFields(IGrouping<string, CourierTask> arg)
        {
            return arg.Select(ct => ct)
                   .GroupBy(item => item.DeliveryDetails.KycDetails.Select(f => f.Id).ToArray(), new IntArrayOrderlessComparer())
                   .Select(g => new KycListViewModel(g.ToArray(), KycValueChanged));
        }

        /// <summary>
        /// Passed to every list view model; when it is invoked, CanComplete is re-raised so the
        /// completion gate is evaluated again.
        /// </summary>
        private void KycValueChanged()
        {
            RaisePropertyChanged(nameof(CanComplete));
        }

        /// <summary>
        /// Applies the received PIN to every loaded task.
        /// </summary>
        public void pinListener(int pin)
        {
            foreach (var task in CourierTasks)
            {
                task.PIN = pin;
            }
        }
        /// <summary>
        /// OTP fields never make this false; only non-OTP fields are tested with IsValidEntry, and
        /// the first invalid one returns false. With no lists, it returns true.
        /// </summary>
        private bool IsKycComplete
        {
            get
            {
                foreach (var kyc in KycListViewModels ?? new KycListViewModel[0])
                {
                    foreach (var field in kyc.KycFields)
                    {
                        if (field.Name.ToLower() == "otp")
                        {
                            // An OTP field counts as complete when any task lacks an OTP. The
                            // remaining fields are still checked.
                            bool otp = CourierTasks.Any(s => s.DeliveryDetails.OTP == null || s.DeliveryDetails.OTP == "");
                            if (otp)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (!field.IsValidEntry)
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Treats two arrays as equal when they hold the same ids in any order, counting
        /// duplicates. The hash joins the sorted ids, so equal arrays hash alike. Example: {3,1,1}
        /// equals {1,1,3} but not {1,3}.
        /// </summary>
        public class IntArrayOrderlessComparer : IEqualityComparer<int[]>
        {
            public bool Equals(int[] array1, int[] array2)
            {
                return array1.OrderBy(x => x).SequenceEqual(array2.OrderBy(x => x));
            }

            public int GetHashCode(int[] arr)
            {
                return string.Join(",", arr.OrderBy(x => x)).GetHashCode();
            }
        }
    }
}
