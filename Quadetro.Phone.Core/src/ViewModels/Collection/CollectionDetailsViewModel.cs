/*
 * Builds the display data for one collection task's detail screen from the CourierTask held by the
 * base view model, and lets the courier start that task. The summary rows, totals, comments and
 * address text are recomputed from the task on every read, and none of them are cached.
 * User-created tasks that have scanned lines are read from ScannedCollections, and all other tasks
 * from Collections. Starting a task goes through the route service and then returns to the main
 * panorama.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross.Navigation;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Collection
{
    /// <summary>
    /// Every property reads CourierTask from the base class on each access, so values follow
    /// whatever task is currently loaded there.
    /// </summary>
    public sealed class CollectionDetailsViewModel : TaskWithOtherAddressesViewModel
    {
        private readonly IMessageBoxService _messageBoxService;
        private readonly IMyRoute _myRoute;
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Exposed publicly, unlike the other injected services, which are kept in private fields.
        /// </summary>
        public INotificationService NotificationService { get; private set; }

        /// <summary>
        /// The navigation service goes to the base constructor and is also kept here, so this class
        /// can navigate on its own.
        /// </summary>
        public CollectionDetailsViewModel(ITaskDataProvider taskDataProvider, INotificationService notificationService,
            IPhoneServices phoneServices, IMessageBoxService messageBoxService, IMyRoute myRoute, ISettingsProvider settingsProvider,
            IAsyncWebService asyncWebService, ITranslationService translationService,
            IMvxNavigationService navigationService)
            : base(taskDataProvider, phoneServices, settingsProvider, asyncWebService, navigationService)
        {
            _messageBoxService = messageBoxService;
            _myRoute = myRoute;
            NotificationService = notificationService;
            _translationService = translationService;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Returns null when there is no task or no line list, and otherwise one row per group of
        /// lines; a fresh list is built on each read, so changes made to returned rows are not
        /// kept.
        /// </summary>
        public IEnumerable<CollectionSummaryViewModel> CollectionSummary
        {
            get
            {
                if (CourierTask == null)
                    return null;

                // Scanned lines take priority only for user-created tasks that actually have them;
                // if CollectionDetails is null, both branches give null.
                var collections = (CourierTask.UserCreated && CourierTask.CollectionDetails?.ScannedCollections != null)
                    ? CourierTask.CollectionDetails.ScannedCollections
                    : CourierTask.CollectionDetails?.Collections;
                if (collections == null)
                    return null;

                var summaries = new List<CollectionSummaryViewModel>();
                foreach (var collection in collections)
                {
                    //The CUST groups around FRT can create summaries where they shouldn't, so exclude them here
                    CollectionSummaryViewModel existingSummary = (collection.ProductGroup == "FRT" ||
                                                                  string.IsNullOrEmpty(collection.Hawb))
                        ? null
                        : summaries.FirstOrDefault(c =>
                            c.ProductGroup == collection.ProductGroup && c.ProductType == collection.ProductType && (c.Hawb == null || c.Hawb == collection.Hawb));

                    // Lines that are FRT or have no Hawb never reach this branch, so each becomes
                    // its own summary row. Otherwise the first summary with the same group and
                    // type and the same Hawb, or none, is checked. For example, with A/H1, A/H2,
                    // A/H2 in order, the third line joins the A/H2 row, giving two rows.
                    if (existingSummary != null)
                    {
                        //We need to distinguish between two summaries with the same groups and types but have different Hawbs
                        if (collection.Hawb != null && existingSummary.Hawb != null &&
                            existingSummary.Hawb != collection.Hawb)
                            summaries.Add(GenerateCollectionSummary(CourierTask.CollectionDetails, collection));
                        else
                            AppendCollectionSummary(existingSummary, collection);
                        // Skips the add below, so a line that was merged or given its own row is
                        // never added twice.
                        continue;

                    }

                    // Reached when no matching row exists, including every FRT line and every line
                    // with no Hawb.
                    summaries.Add(GenerateCollectionSummary(CourierTask.CollectionDetails, collection));
                }
                return summaries;
            }
        }
        /// <summary>
        /// A new row counts one line, and Waybill and Hawb both take the line's Hawb; Currency
        /// comes from the task-level details, not from the line.
        /// </summary>
        private CollectionSummaryViewModel GenerateCollectionSummary(CourierTaskCollectionDetails collectionDetails, CourierTaskCollection collection)
        {
            return new CollectionSummaryViewModel
            {
                Currency = collectionDetails.Currency,
                Charges = collection.Charges,
                ProductGroup = collection.ProductGroup,
                ProductType = collection.ProductType,
                Count = 1,
                Pieces = collection.Pieces,
                Waybill = collection.Hawb,
                Weight = collection.Weight,
                NoOfShipments = collection.NoOfShipments,
                ConsigneeName = collection.ConsigneeName,
                ConsigneeNumber = collection.ConsigneeNumber,
                CommodityDescription = collection.CommodityDescription,
                Hawb = collection.Hawb

            };
        }

        /// <summary>
        /// Only the numeric totals grow; names, description and NoOfShipments stay as the first
        /// line set them. For example, lines with 2 and 3 pieces give Count 2 and Pieces 5.
        /// </summary>
        private void AppendCollectionSummary(CollectionSummaryViewModel item, CourierTaskCollection collection)
        {
            item.Count += 1;
            item.Pieces += collection.Pieces;
            item.Charges += collection.Charges;
            item.Weight += collection.Weight;
        }

        /// <summary>
        /// Uses the same source choice as CollectionSummary, so the total matches the rows; it
        /// gives 0 when there is no task or no lines.
        /// </summary>
        public int Pieces
        {
            get
            {
                if (CourierTask == null)
                    return 0;

                if (CourierTask.UserCreated && CourierTask.CollectionDetails != null && CourierTask.CollectionDetails.ScannedCollections != null)
                {
                    return CourierTask.CollectionDetails.ScannedCollections.Sum(c => c.Pieces);
                }

                return CourierTask.CollectionDetails?.Collections?.Sum(c => c.Pieces) ?? 0;
            }
        }

        /// <summary>
        /// The task can only be started when no task on the route is already started, the route
        /// does not report this task as blocked, and its status is not NotCompleted. Beyond that,
        /// it must be Active or Pending in sync terms.
        /// </summary>
        public bool CanStartTask
        {
            get
            {
                if (CourierTask == null)
                    return false;

                if (_myRoute.StartedTasks.Any() || _myRoute.AnyTaskCannotBeCompleted(CourierTask))
                    return false;

                if (CourierTask.Status == CourierTaskStatus.NotCompleted)
                {
                    return false;
                }

                return CourierTask.SyncStatus == CourierTaskSyncStatus.Active || CourierTask.SyncStatus == CourierTaskSyncStatus.Pending;
            }
        }

        /// <summary>
        /// This method does not check CanStartTask itself; it first requires a confirmed route,
        /// showing an error and stopping if there is none.
        /// </summary>
        public async void StartTask()
        {
            if (!_myRoute.HasConfirmedRoute)
            {
                _messageBoxService.ShowError(TranslationService.Format("MyRoute_PleaseConfirmRouteTitle"), TranslationService.Format("MyRoute_PleaseConfirmRouteMessage"), null);
                return;
            }
            // Any answer other than Cancel goes on to start the task.
            if (await _messageBoxService.ShowQuestion(TranslationService.Format("MyRoute_ConfirmStartTaskTitle"), TranslationService.Format("MyRoute_ConfirmStartTaskMessage"),
                TranslationService.Format("Start"), TranslationService.Format("Cancel")) == MessageBoxButtons.Cancel)
                return;
            // Awaited so that navigation happens only after the route has recorded the start.
            await _myRoute.StartTasks(CourierTask);
            GoToMainPanorama();

        }

        /// <summary>
        /// Sums Charges over Collections only, never ScannedCollections, unlike Pieces. It returns
        /// "0" without a currency when there are no details, and returns any exception's message in
        /// place of the amount.
        /// </summary>
        public string CashSummary
        {
            get
            {
                try
                {
                    if (CourierTask.CollectionDetails == null)
                        return "0";

                    var totalPrice =
                        (CourierTask.CollectionDetails.Collections ?? new CourierTaskCollection[0]).Sum(
                            c => c.Charges);

                    // The rounded total is followed by a space and the task's Currency code.
                    return $"{totalPrice.GetRoundedNumberAsString()} {CourierTask.CollectionDetails.Currency}";
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            }
        }

        public string Customer => CourierTask.Customer;
        public string CustomerNumber => CourierTask.AccountNumber;
        public string Reference => CourierTask.Reference;

        /// <summary>
        /// Formats DueDate as a short time with the "en" culture, so 14:05 shows as "2:05 PM"; a
        /// missing time shows the translated fallback.
        /// </summary>
        public string CollectStart => CourierTask.DueDate?.ToString("t", new CultureInfo("en").DateTimeFormat)
                                      ?? _translationService.Format("Runsheet_TimeUnavailable");

        /// <summary>
        /// Same formatting as CollectStart, applied to ActionBefore.
        /// </summary>
        public string CollectEnd => CourierTask.ActionBefore?.ToString("t", new CultureInfo("en").DateTimeFormat)
                                    ?? _translationService.Format("Runsheet_TimeUnavailable");

        /// <summary>
        /// The pattern binds the non-null sum; null is returned when any link is missing or the
        /// total is zero. For example, weights 1.5 and 2.5 give "4.0".
        /// </summary>
        public string Weight => CourierTask?.CollectionDetails?.Collections?.Sum(item => item.Weight) is { } weight
                                && weight != decimal.Zero
            ? weight.ToString()
            : null;

        /// <summary>
        /// The unit is taken from the first line only.
        /// </summary>
        public string WeightUnit => CourierTask?.CollectionDetails?.Collections?.First().WeightUnit;
        /// <summary>
        /// Takes the task-level comment first, then the first non-empty line comment in
        /// Collections, then in ScannedCollections, and gives an empty string when none exists.
        /// </summary>
        public string Comments
        {
            get
            {

                var comment = "";
                if (!string.IsNullOrEmpty(CourierTask.CollectionDetails?.Comments))
                {
                    comment = CourierTask.CollectionDetails.Comments;
                }
                else if (CourierTask.CollectionDetails?.Collections?.Any(c => !string.IsNullOrEmpty(c.Comments)) ==
                         true)
                {
                    comment = CourierTask.CollectionDetails.Collections.First(c => !string.IsNullOrEmpty(c.Comments))
                        .Comments;
                }
                else if (CourierTask.CollectionDetails?.ScannedCollections?.Any(c => !string.IsNullOrEmpty(c.Comments)) ==
                         true)
                {
                    comment = CourierTask.CollectionDetails.ScannedCollections
                        .First(c => !string.IsNullOrEmpty(c.Comments)).Comments;
                }
                return comment;
            }
        }

        /// <summary>
        /// Only the task-level comment is checked, so this can be false while Comments returns a
        /// line comment.
        /// </summary>
        public bool HasComments => !string.IsNullOrEmpty(CourierTask.CollectionDetails?.Comments);

        /// <summary>
        /// Adds Address2 and Address3 on their own lines whenever details exist; null parts become
        /// empty, which leaves blank lines in the text.
        /// </summary>
        public string Address
        {
            get
            {
                var address = CourierTask.Address == null ? string.Empty : CourierTask.Address;
                if (CourierTask.CollectionDetails != null)
                {
                    address += Environment.NewLine + CourierTask.CollectionDetails.Address2 + Environment.NewLine
                               + CourierTask.CollectionDetails.Address3;
                }
                return address;
            }
        }

        /// <summary>
        /// Opens the full map for this task through the base helper, passing an empty string.
        /// </summary>
        public void MapClicked()
        {
            ShowViewModelWithTask<FullMapViewModel>("");
        }

        /// <summary>
        /// Only the first line's group decides; a task whose later lines are FRT is not treated as
        /// freight.
        /// </summary>
        public bool IsFreight =>
            CourierTask.CollectionDetails?.Collections != null &&
            CourierTask.CollectionDetails.Collections.Length > 0 &&
            string.Equals(CourierTask.CollectionDetails.Collections[0].ProductGroup, "FRT");

        /// <summary>
        /// This and the next two values are null unless IsFreight is true, and they are read from
        /// the first line.
        /// </summary>
        public string ProductGroup => IsFreight ? CourierTask.CollectionDetails.Collections[0].ProductGroup : null;

        public string ProductType => IsFreight ? CourierTask.CollectionDetails.Collections[0].ProductType : null;

        public string Waybill => IsFreight ? CourierTask.CollectionDetails.Collections[0].Hawb : null;

        /// <summary>
        /// One display row, built by GenerateCollectionSummary and grown by
        /// AppendCollectionSummary; its text properties are derived from the numeric fields.
        /// </summary>
        public sealed class CollectionSummaryViewModel
        {
            public int Pieces { get; set; }
            public decimal Weight { get; set; }
            public string Currency { get; set; }
            public decimal Charges { get; set; }
            public string ProductGroup { get; set; }
            public string ProductType { get; set; }
            public string Waybill { get; set; }
            /// <summary>
            /// Incremented by one per merged line, although it is declared as a decimal.
            /// </summary>
            public decimal Count { get; set; }
            public int NoOfShipments { get; set; }

            /// <summary>
            /// For CUST tasks: The commodity description
            /// </summary>
            public string CommodityDescription { get; set; }

            /// <summary>
            /// For CUST tasks: The recipient name
            /// </summary>
            public string ConsigneeName { get; set; }

            /// <summary>
            /// For CUST tasks: The recipient number
            /// </summary>
            public string ConsigneeNumber { get; set; }

            /// <summary>
            /// For CUST tasks only: The HAWB waybill associated with the CUST waybill
            /// </summary>
            public string Hawb { get; set; }

            /// <summary>
            /// The text properties are recomputed on every read, so changes to the fields show up
            /// at once.
            /// </summary>
            public string ProductGroupText => GenerateProductGroupText();
            public string SummaryText
            {
                get
                {
                    return GenerateSummaryText();
                }
            }
            public string PiecesText => GeneratePiecesText();
            public string WeightText => GenerateWeightText();

            /// <summary>
            /// With NoOfShipments 2, group EXP and type T1, this gives "2 &lt;Express text&gt; -
            /// T1". FRT rows drop the leading number, and an empty type drops the dash but keeps
            /// its spaces.
            /// </summary>
            private string GenerateSummaryText()
            {
                // Number of shipments is omitted for FRT
                if (ProductGroup == "FRT")
                    return $"{ProductGroupText} {(string.IsNullOrEmpty(ProductType) ? string.Empty : "-")} {ProductType}";

                return $"{NoOfShipments} {ProductGroupText} {(string.IsNullOrEmpty(ProductType) ? string.Empty : "-")} {ProductType}";
            }

            public bool HasHawb => !string.IsNullOrEmpty(Hawb);

            /// <summary>
            /// Three known codes map to translation keys; any other group, including null, is shown
            /// as it is.
            /// </summary>
            private string GenerateProductGroupText()
            {
                switch (ProductGroup)
                {
                    case "FRT":
                        return TranslationService.Format("Freight");
                    case "DOM":
                        return TranslationService.Format("Domestic");
                    case "EXP":
                        return TranslationService.Format("Express");
                    default:
                        return ProductGroup;
                }
            }

            /// <summary>
            /// Only exactly one piece uses the singular text, so 0 pieces uses the plural form with
            /// the count.
            /// </summary>
            private string GeneratePiecesText()
            {
                return Pieces == 1
                    ? TranslationService.Format("PiecesSingular")
                    : TranslationService.Format("PiecesPlural", Pieces);
            }

            /// <summary>
            /// The leading comma lets this text follow other text directly, for example ", 2.5"; a
            /// zero weight adds nothing.
            /// </summary>
            private string GenerateWeightText()
            {
                return Weight == decimal.Zero ? string.Empty : $", {Weight}";
            }
        }

        /// <summary>
        /// Used after StartTask; as async void, callers cannot await the navigation.
        /// </summary>
        public async void GoToMainPanorama()
        {
            await _navigationService.Navigate<MainPanoramaViewModel>();
        }
    }
}
