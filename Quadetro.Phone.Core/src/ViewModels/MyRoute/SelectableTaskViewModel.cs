/*
 * Wraps one CourierTask as a selectable row in route lists. It exposes labels, colours and flags
 * that are read from the model on each get, commands that open the detail or map screen, and
 * search lines with the match shown in bold. Selection changes are queued on the main thread. A
 * change may first ask the user a yes/no question, then check the owning view model's Tasks for
 * other selected rows in a different time slot before it stores the value and notifies the owner
 * through the callback. Notification flag fields override the model's values, and callers push
 * refreshes through UpdateFlag, UpdateClosingSoon and UpdateSearchHighlight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    // ReSharper disable once InconsistentNaming
    public class SelectableTaskViewModel : MvxViewModel
    {
        /// <summary>
        /// Colours are packed ARGB values kept as uint; each use casts them with unchecked to int,
        /// because values with the top bit set exceed int.MaxValue, and the cast keeps the bit
        /// pattern that Color.FromArgb expects.
        /// </summary>
        internal const uint ColorOrangeArgb = 0xfff5a623;
        internal const uint ColorRedArgb = 0xffff0000;
        internal const uint ColorBlackArgb = 0xff000000;

        /// <summary>
        /// Callback from the owning list view model; IsSelected and CheckTimeSlotNoConflict inspect
        /// its Target to learn which owner it is and read that owner's Tasks or TimeSlots.
        /// </summary>
        private readonly Action<SelectableTaskViewModel> _selected;
        private readonly ITranslationService _translationService;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IMvxNavigationService _navigationService;

        private bool _isSelected;
        private bool _canSelect = true;
        /// <summary>
        /// Local overrides of the notification flag; NFlag and HasNFlag fall back to the model's
        /// values while these are empty or false.
        /// </summary>
        public string _nflag = null;
        public bool _hasNflag = false;

        public SelectableTaskViewModel(CourierTask model, Action<SelectableTaskViewModel> selected,
            ITranslationService translationService,
            IMessageBoxService messageBoxService,
            IMvxNavigationService navigationService)
        {
            Model = model;
            _selected = selected;
            _translationService = translationService;
            _messageBoxService = messageBoxService;
            _navigationService = navigationService;
            // Search lines are captured only here, so later changes to the model's reference,
            // customer or address do not reach FirstLine, SecondLine or ThirdLineHtml.
            SetupSearchLines();
            // The setter stores the model's flag in _nflag when it is non-empty; an empty flag
            // leaves _nflag null.
            if (Model.HasNotificationFlag)
            {
                NFlag = Model.NotificationFlag;
            }
        }

        /// <summary>
        /// Setting Model raises no change notification and does not rebuild the search lines; the
        /// other properties simply read it on their next get.
        /// </summary>
        public CourierTask Model { get; set; }

        public bool CanSelect
        {
            get { return _canSelect; }
            set { SetProperty(ref _canSelect, value, nameof(CanSelect)); }
        }

        /// <summary>
        /// Uses the delivery Hawb, or the collection reference when DeliveryDetails or its Hawb is
        /// null; the result is null when neither exists.
        /// </summary>
        public string Waybill
            => Model.DeliveryDetails?.Hawb
               ?? Model.CollectionDetails?.CollectionReference;

        public string Customer => Model.Customer;

        public string Address => Model.Address;

        /// <summary>
        /// Every type maps to a translation key, and unknown types use "Error", so the row always
        /// gets some label.
        /// </summary>
        public string Type
        {
            get
            {
                switch (Model.Type)
                {
                    case CourierTaskType.Collect:
                        return _translationService.Format("Collect");
                    case CourierTaskType.Deliver:
                        return _translationService.Format("Deliver");
                    case CourierTaskType.Message:
                        return _translationService.Format("Message");
                    default:
                        return _translationService.Format("Error");
                }
            }
        }

        /// <summary>
        /// The translated Type with a colon appended.
        /// </summary>
        public string TypeIos
        {
            get { return Type + ":"; }
        }

        public string Status
        {
            get
            {
                // Only New tasks get a label; every other status gives an empty string, matching
                // the black StatusColor.
                if (Model.SyncStatus == CourierTaskSyncStatus.New)
                {
                    return _translationService.Format("Synctatus_New1");
                }

                return string.Empty;
            }
        }

        public System.Drawing.Color StatusColor
        {
            get
            {
                if (Model.SyncStatus == CourierTaskSyncStatus.New)
                {
                    return System.Drawing.Color.FromArgb(unchecked((int) ColorRedArgb));
                }

                return System.Drawing.Color.FromArgb(unchecked((int) ColorBlackArgb));
            }
        }

        public bool IsSmartShipment
        {
            get
            {
                // The null check comes first, so collection and message tasks return false without
                // touching DeliveryDetails.
                return Model.DeliveryDetails != null && Model.DeliveryDetails.IsSmartShipment;
            }
        }
        /// <summary>
        /// A delivery counts as ATL when ProductType is "atl" in any case, or when DeliveryModeId
        /// is "2"; with an empty mode id only the product type is checked, and ProductType is
        /// dereferenced either way, so any task with DeliveryDetails is expected to carry one.
        /// </summary>
        public bool IsATLShipment
        {
            get
            {
                if (Model.DeliveryDetails != null)
                {
                    if (!string.IsNullOrEmpty(Model.DeliveryDetails.DeliveryModeId))
                    {
                        return (Model.DeliveryDetails.ProductType.ToLower().Equals("atl") ||
                            Model.DeliveryDetails.DeliveryModeId.Equals("2"));
                    }
                    else
                    {
                        return Model.DeliveryDetails.ProductType.ToLower().Equals("atl");
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Contactless needs DeliveryModeId to be exactly "1", so mode ids never make a task both
        /// contactless and ATL, though an "atl" product with mode "1" is both.
        /// </summary>
        public bool IsContactless
        {
            get
            {
                return (Model.DeliveryDetails != null && !string.IsNullOrEmpty(Model.DeliveryDetails.DeliveryModeId) 
                    && Model.DeliveryDetails.DeliveryModeId.Equals("1"));
            }
        }

        /// <summary>
        /// Reads the details object that matches the task type without a null check, so delivery
        /// and collection tasks must carry their details; message tasks give an empty string.
        /// </summary>
        public string CashAmount
        {
            get
            {
                if (Model.Type == CourierTaskType.Deliver)
                {
                    return Model.DeliveryDetails.CollectTotal;
                }

                if (Model.Type == CourierTaskType.Collect)
                {
                    return Model.CollectionDetails.CollectTotal;
                }

                return string.Empty;
            }
        }

        public string Time => FormatTaskTimeRange(Model, _translationService);

        /// <summary>
        /// Collection tasks show DueDate to ActionBefore in lower case; other types show
        /// PrefTimeFrom to PrefTimeTo unchanged. With an English culture, a collection from 09:30
        /// to 14:00 gives "09:30am", a new line, then " - 02:00pm", while a delivery gives
        /// "09:30AM". If either end is missing the result is the translated "Anytime".
        /// </summary>
        internal static string FormatTaskTimeRange(CourierTask task, ITranslationService translationService)
        {
            if (task.Type == CourierTaskType.Collect)
            {
                if (task.DueDate != null && task.ActionBefore != null)
                {
                    return task.DueDate.Value.ToString("hh:mmtt").ToLower() + Environment.NewLine + " - " + task.ActionBefore.Value.ToString("hh:mmtt").ToLower();
                }

                return translationService.Format("Anytime");
            }

            if (task.PrefTimeFrom != null && task.PrefTimeTo != null)
            {
                return task.PrefTimeFrom.Value.ToString("hh:mmtt") + Environment.NewLine + " - " + task.PrefTimeTo.Value.ToString("hh:mmtt");
            }

            return translationService.Format("Anytime");
        }

        /// <summary>
        /// The checks run in priority order: past closed (red) beats closing soon (orange), which
        /// beats a time changed by notification (purple); otherwise the colour is black.
        /// </summary>
        public System.Drawing.Color TimeColor
        {
            get
            {
                if (Quadetro.Phone.ServiceLayers.MyRoute.MyRoute.TaskIsPastClosed(Model))
                {
                    return System.Drawing.Color.FromArgb(unchecked((int)ColorRedArgb));
                }
                else if (Quadetro.Phone.ServiceLayers.MyRoute.MyRoute.TaskIsClosingSoon(Model))
                {
                    return System.Drawing.Color.FromArgb(unchecked((int)ColorOrangeArgb));
                }
                else if (Model.HasNewTimeFromNotification)
                {
                    return System.Drawing.Color.Purple;
                }

                return System.Drawing.Color.FromArgb(unchecked((int)ColorBlackArgb));
            }
        }

        public bool IsNew => Model.SyncStatus == CourierTaskSyncStatus.New;

        public bool HasDirections
        {
            get
            {
                // Needs both coordinates present and non-zero, but unlike HasLocation it does not
                // check their ranges.
                if (Model.Longitude != null && Model.Latitude != null && Model.Longitude != 0 && Model.Latitude != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Each get builds a new MvxCommand, so a binding keeps whichever instance it read.
        /// </summary>
        public ICommand OpenCommand
        {
            get { return new MvxCommand(Open); }
        }

        public ICommand OpenMapCommand
        {
            get { return new MvxCommand(OpenMap); }
        }

        public ICommand SelectedCommand
        {
            get { return new MvxCommand(Selected); }
        }
        public ICommand OneWaySelectCommand
        {
            get { return new MvxCommand(OneWaySelect); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // The setter returns at once; the stored value and the owner callback change later
                // on the main thread, so reading IsSelected straight after setting it can still
                // give the old value.
                Mvx.IoCProvider.Resolve<MvvmCross.Base.IMvxMainThreadAsyncDispatcher>().ExecuteOnMainThreadAsync(
                async () =>
                {
                    if (value == true)
                    {
                        var isValidTimeSlot = true;
                        // Only under a ConfirmedRouteViewModel owner: answering yes makes
                        // isValidTimeSlot false, which forces the row to unselected, while
                        // answering no lets selection go on.
                        if (_selected != null && _selected.Target.GetType().Equals(typeof(ConfirmedRouteViewModel)))
                        {
                            isValidTimeSlot = !await _messageBoxService.ShowYesNoAsync(_translationService.Format("Messages_Warning"), _translationService.Format("Messages_NextTask"));
                        }


                        if (isValidTimeSlot)
                        {
                            if (_selected != null)
                            {
                                List<SelectableTaskViewModel> TasksList = new List<SelectableTaskViewModel>();

                                // Tasks is read from whichever route view model owns the
                                // callback; another owner (the tasks closing soon) leaves the list
                                // empty, so nothing conflicts.
                                if (_selected.Target.GetType().Equals(typeof(ConfirmRouteViewModel)))
                                {
                                    TasksList = ((ConfirmRouteViewModel)_selected.Target).Tasks;
                                }
                                else if (_selected.Target is ConfirmedRouteViewModel)
                                {
                                    TasksList = ((ConfirmedRouteViewModel)_selected.Target).Tasks;
                                }


                                /** If the current task is not already selected in any route group, and also the current task is not accept related task, then revert the selection */
                                if ((TasksList.Where(x => x.Model?.TimeSlotId != Model?.TimeSlotId && x.IsSelected == true && x.Model.IsAcceptRelated == false)
                                .ToList())
                                .Count > 0 && this.Model.IsAcceptRelated == false)
                                {
                                    /** If the current active table contains the task to be selected, then only revert selection, else update normaly */
                                    if (_selected.Target.GetType().Equals(typeof(ConfirmRouteViewModel)))
                                    {
                                        // Under ConfirmRouteViewModel a time-slot clash is still
                                        // allowed when the first selected task and this task are
                                        // both in UnorderedTasks. Example: A in slot 1 is selected
                                        // and the user picks B in slot 2, neither accept-related;
                                        // B becomes selected if both sit in UnorderedTasks, and
                                        // otherwise stays unselected.
                                        ConfirmRouteViewModel confirmRouteViewModel = (ConfirmRouteViewModel)_selected.Target;
                                        if (TasksList.Where(x => x.IsSelected == true).Count() > 0)
                                        {
                                            var selectedTask = TasksList.Where(x => x.IsSelected == true).FirstOrDefault();

                                            if (confirmRouteViewModel.UnorderedTasks.Contains(selectedTask) && confirmRouteViewModel.UnorderedTasks.Any(x => x.Model.Guid == this.Model.Guid))
                                            {
                                                // Returns early, skipping the extra notification
                                                // below, since SetProperty has already raised one if
                                                // the value changed.
                                                SetProperty(ref _isSelected, value, nameof(IsSelected));
                                                _selected?.Invoke(this);
                                                return;
                                            }
                                            else
                                            {
                                                // The owner is notified even when the selection is
                                                // reverted, so it sees the row as unselected.
                                                SetProperty(ref _isSelected, false, nameof(IsSelected));
                                                _selected?.Invoke(this);
                                            }


                                        }
                                        else
                                        {
                                            SetProperty(ref _isSelected, false, nameof(IsSelected));
                                            _selected?.Invoke(this);
                                        }

                                    }
                                    else
                                    {
                                        // Under a ConfirmedRouteViewModel owner any clash with
                                        // another slot reverts the selection.
                                        SetProperty(ref _isSelected, false, nameof(IsSelected));
                                        _selected?.Invoke(this);
                                    }

                                }
                                else
                                {
                                    SetProperty(ref _isSelected, value, nameof(IsSelected));
                                    _selected?.Invoke(this);
                                }
                                // SetProperty raises only on a real change, so this extra event
                                // pushes the stored value back to a view that toggled itself, for
                                // example when false is kept as false.
                                RaisePropertyChanged(() => IsSelected);

                            }
                            else
                            {
                                SetProperty(ref _isSelected, value, nameof(IsSelected));
                                _selected?.Invoke(this);
                                RaisePropertyChanged(() => IsSelected);
                            }
                        }
                        else
                        {
                            SetProperty(ref _isSelected, false, nameof(IsSelected));
                            _selected?.Invoke(this);
                            RaisePropertyChanged(() => IsSelected);
                        }
                    }
                    else
                    {
                        // Unselecting clears IsAcceptRelated on the model, so a later selection of
                        // this task goes through the time-slot clash check.
                        if (this.Model.IsAcceptRelated == true && value == false)
                        {
                            this.Model.IsAcceptRelated = value;
                        }
                        SetProperty(ref _isSelected, value, nameof(IsSelected));
                        _selected?.Invoke(this);
                        RaisePropertyChanged(() => IsSelected);
                    }
                },true);
                
            }
        }

        /// <summary>
        /// Returns true only when the owner's TimeSlots holds an entry whose Id equals the task's
        /// TimeSlotId, and false for an empty list. It casts the owner to ConfirmedRouteViewModel,
        /// so it applies only to rows under that owner.
        /// </summary>
        public bool CheckTimeSlotNoConflict()
        {
            bool isValid = false;
            foreach (var timeslot in ((ConfirmedRouteViewModel)_selected.Target).TimeSlots)
            {
                if (timeslot.Id == Model.TimeSlotId)
                {
                    isValid = true;
                    break;
                }
            }


            return isValid;
        }

        /// <summary>
        /// Joins the coordinates with a comma, for example latitude -33.86 and longitude 151.21
        /// give "-33.86,151.21"; null when HasLocation fails.
        /// </summary>
        public string Location => HasLocation
                    ? Model.Latitude + "," + Model.Longitude
                    : null;

        public double? Latitude => Model.Latitude;

        public double? Longitude => Model.Longitude;

        /// <summary>
        /// Ranges are exclusive: a latitude of exactly 90 or a longitude of exactly -180 fails, as
        /// does 0 on either axis or a null Model.
        /// </summary>
        public bool HasLocation
        {
            get
            {
                return Model != null
                    && Model.Latitude != null
                    && Model.Longitude != null
                    && Model.Latitude != 0
                    && Model.Longitude != 0
                    && Model.Latitude < 90
                    && Model.Latitude > -90
                    && Model.Longitude < 180
                    && Model.Longitude > -180;
            }
        }

        /// <summary>
        /// Only notifies the owner; unlike OneWaySelect it leaves _isSelected as it is.
        /// </summary>
        private void Selected()
        {
            _selected?.Invoke(this);
        }
        /// <summary>
        /// Goes through the IsSelected setter, so the prompt and clash rules still apply, and it
        /// can only select, never clear.
        /// </summary>
        private void OneWaySelect()
        {
            IsSelected = true;
        }

        /// <summary>
        /// Records the open with the task data provider if one is registered, then raises Status so
        /// the row re-reads it before leaving. It navigates by type; message tasks are recorded but
        /// open no screen.
        /// </summary>
        private async void Open()
        {
            if (Model != null)
            {
                ITaskDataProvider taskDataProvider = Mvx.IoCProvider.GetSingleton<ITaskDataProvider>();
                if (taskDataProvider != null)
                {
                    taskDataProvider.Opened(Model);
                }
                RaisePropertyChanged(() => Status);

                if (Model.Type == CourierTaskType.Deliver)
                {
                    await _navigationService.Navigate<DeliveryDetailsViewModel, object>(CourierTaskParameter.From(Model));
                }
                else if (Model.Type == CourierTaskType.Collect)
                {
                    await _navigationService.Navigate<CollectionDetailsViewModel, object>(CourierTaskParameter.From(Model));
                }
            }
        }

        private async void OpenMap()
        {
            await _navigationService.Navigate<FullMapViewModel, object>(CourierTaskParameter.From(Model));
        }

        /// <summary>
        /// Only raises a change; the colour is worked out again from the closing checks when the
        /// view reads TimeColor.
        /// </summary>
        public void UpdateClosingSoon()
        {
            RaisePropertyChanged(() => TimeColor);
        }

        /** Updated the notification flag on the row for realtime update */
        public async Task UpdateFlag()
        {
            // Setting NFlag or HasNFlag raises nothing, so callers set them and then await this to
            // refresh the row.
            await RaisePropertyChanged(() => NFlag);
            await RaisePropertyChanged(() => HasNFlag);
            await RaisePropertyChanged(() => TimeColor);
        }

        public string NFlag
        {
            get
            {
                // While the override is empty the model's flag is shown if it has one; otherwise
                // the override, which may be null, is returned.
                if (string.IsNullOrEmpty(_nflag))
                {
                    if (!string.IsNullOrEmpty(Model.NotificationFlag))
                    {
                        return Model.NotificationFlag;
                    }
                }
                return _nflag;
            }
            set
            {
                // Null or empty input copies the model's flag instead, so the flag cannot be
                // cleared while the model holds one.
                if (string.IsNullOrEmpty(value))
                {
                    if (!string.IsNullOrEmpty(Model.NotificationFlag))
                    {
                        _nflag = Model.NotificationFlag;
                    }
                }
                else
                {
                    _nflag = value;
                }
            }
        }

        public bool HasNFlag
        {
            get
            {
                // False defers to the model, so the result is true whenever either the override or
                // the model is true.
                if (_hasNflag == false)
                {
                    if (Model.HasNotificationFlag == true)
                    {
                        return Model.HasNotificationFlag;
                    }
                }

                return _hasNflag;
            }
            set
            {
                // As with NFlag, setting false while the model has a flag stores true, so it
                // cannot be cleared this way.
                if (value == false)
                {
                    if (Model.HasNotificationFlag == true)
                    {
                        _hasNflag = Model.HasNotificationFlag;
                    }
                }
                else
                {
                    _hasNflag = value;
                }
            }
        }

        #region Search Functionality

        /// <summary>
        /// Same comparison that PrepareLineForOutput passes directly to IndexOf.
        /// </summary>
        public const StringComparison SearchStringComparison = StringComparison.OrdinalIgnoreCase;

        /// <summary>
        /// Setting this raises nothing; UpdateSearchHighlight must follow for the views to re-read
        /// the HTML lines.
        /// </summary>
        public string SearchTerm { get; set; }
        private string _firstLine;

        public string FirstLine
        {
            get
            {
                return _firstLine;
            }
        }

        public string FirstLineHtml
        {
            get { return PrepareLineForOutput(_firstLine); }
        }

        private string _secondLine;

        public string SecondLine
        {
            get
            {
                return _secondLine;
            }
        }

        public string SecondLineHtml
        {
            get { return PrepareLineForOutput(_secondLine); }
        }


        private string _thirdLine;

        /// <summary>
        /// The address is returned as it is, with no highlight markup.
        /// </summary>
        public string ThirdLineHtml
        {
            get { return _thirdLine; }
        }

        public int SearchIndex { get; set; }

        /// <summary>
        /// Wraps only the first case-insensitive match and keeps the line's own casing. Line
        /// "ABC123" with term "c12" has index 2, giving "AB", the bold "C12", then "3". An empty
        /// term matches at index 0 and puts an empty bold tag at the front.
        /// </summary>
        private string PrepareLineForOutput(string line)
        {
            if (line == null || SearchTerm == null)
            {
                return line;
            }

            int index = line.IndexOf(SearchTerm, StringComparison.OrdinalIgnoreCase);
            if (index < 0)
            {
                return line;
            }

            string before = line.Substring(0, index);
            string searchTermLine = line.Substring(before.Length, SearchTerm.Length);
            string qs = "<font color='black'><strong>" + searchTermLine + "</strong></font>";
            string after = line.Substring(before.Length + SearchTerm.Length);


            return before + qs + after;
        }

        /// <summary>
        /// Wraps a regex match in the same bold markup, in the shape of a MatchEvaluator.
        /// </summary>
        private string ReplaceWord(System.Text.RegularExpressions.Match m)
        {
            return string.Format("<font color='black'><strong>{0}</strong></font>", m.Value);
        }

        /// <summary>
        /// Message tasks leave the first line null, and a null Model leaves all three lines null.
        /// </summary>
        private void SetupSearchLines()
        {
            if (Model != null)
            {
                switch (Model.Type)
                {
                    case CourierTaskType.Collect:
                        _firstLine = Model.CollectionDetails?.CollectionReference;
                        break;
                    case CourierTaskType.Deliver:
                        _firstLine = Model.DeliveryDetails?.Hawb;
                        break;
                }
                _secondLine = Model.Customer;
                _thirdLine = Model.Address;
            }
        }

        public void UpdateSearchHighlight()
        {
            // The change events are raised from a pool thread and the method returns without
            // waiting for them.
            Task.Run(() =>
            {
                RaisePropertyChanged(() => FirstLineHtml);
                RaisePropertyChanged(() => SecondLineHtml);
                RaisePropertyChanged(() => ThirdLineHtml);
            });
        }

        #endregion
    }
}
