/*
 * Turns a view model's time slots and scanned items into one flat RecyclerView list. A null entry
 * in allTasks stands for a time-slot header, and each other entry is a scanned delivery or pickup
 * shown under the nearest header before it. OrderTasksAsync rebuilds that list and edits the
 * models as it goes. It writes a TimeSlotId onto items whose slot is unknown when their time
 * window fits a slot, and it recounts each slot's NoShipments. GetItemViewType and
 * OnBindViewHolder read allTasks, and OnBindViewHolder rebuilds it when a position falls past its
 * end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Droid.Support;
using Firebase.Analytics;
using AndroidAppCompat = AndroidX.AppCompat.App.AlertDialog;
using AView = Android.Views.View;
using Quadetro.Phone.Model;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Core.ViewModels;

namespace Quadetro.Phone.Droid.Views.MyRoute
{
    /// <summary>
    /// RecyclerView adapter whose rows come from allTasks but whose row count comes from the view
    /// model's collections.
    /// </summary>
    public class NextTasksRouteAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        #region viewTypes
        /// <summary>
        /// Header rows and task rows use these two view types, which OnCreateViewHolder maps to
        /// different layouts.
        /// </summary>
        private const int ViewTypeTimeSlotHeader = 0;
        private const int ViewTypeSelectableItem = 1;

        #endregion
        private RequiredTaskScanningViewModel _viewModel;

        public RequiredTaskScanningViewModel ViewModel
        {
            get => _viewModel;
            // The setter tells RecyclerView to rebind and then rebuilds allTasks from the new
            // model.
            set
            {
                _viewModel = value;
                NotifyDataSetChanged();
                OrderTasksAsync();
            }
        }
        private IMvxAndroidBindingContext _bindingContext;
        private Android.Content.Context _context;
        /// <summary>
        /// Display order of rows, where null marks a header and anything else is a task bound to a
        /// row.
        /// </summary>
        private List<ScannedDeliveryViewModel> allTasks = new List<ScannedDeliveryViewModel>();
        public NextTasksRouteAdapter(RequiredTaskScanningViewModel vm, IMvxAndroidBindingContext bindingContext, Android.Content.Context androidContext)
        {
            // Going through the setter already rebuilds the list before the contexts are stored;
            // OrderTasksAsync uses neither context, and the second rebuild below starts with
            // Clear, so nothing is duplicated.
            ViewModel = vm;
            _bindingContext = bindingContext;
            _context = androidContext;
            OrderTasksAsync();
        }

        /// <summary>
        /// Runs synchronously: it clears allTasks, then does three passes per slot (direct match,
        /// window match, leftovers) and mutates the TimeSlotId and NoShipments values on the
        /// models.
        /// </summary>
        public void OrderTasksAsync()
        {
            allTasks.Clear();
            if (ViewModel != null && ViewModel.TimeSlots.Count > 0)
            {
                foreach (var timeSlot in ViewModel.TimeSlots)
                {
                    // Header placeholder for this slot, so header k is the k-th null in the list.
                    allTasks.Add(null);
                    // Reset here and recounted in the second loop, after all TimeSlotIds have been
                    // assigned.
                    timeSlot.NoShipments = 0;
                    foreach (var scanItem in ViewModel.ScannedItems)
                    {
                        if (scanItem.Model.TimeSlotId == timeSlot.Id)
                        {
                            //add to the list under the related header
                            allTasks.Add(scanItem);
                        }
                        else if (!ViewModel.TimeSlots.Any(x => x.Id == scanItem.Model.TimeSlotId)) //for include in the valid timeslot if the item has no tstamp at all
                        {
                            // Only items whose TimeSlotId matches no slot reach here. Deliveries
                            // are tested with PrefTimeFrom/PrefTimeTo and pickups with
                            // DueDate/ActionBefore.
                            if (scanItem.Model.Type == CourierTaskType.Deliver)
                            {
                                // The window must lie inside the slot, bounds included. For
                                // example, slot "09:00"–"12:00" with an item from 09:30 to 11:00
                                // today fits.
                                if (scanItem.Model.PrefTimeFrom >= GetTimeSlotDateTime(timeSlot.FromTime) &&
                                    scanItem.Model.PrefTimeTo <= GetTimeSlotDateTime(timeSlot.ToTime))
                                {
                                    // Writing the id back means later slots see a known slot id
                                    // and skip this item, so it is listed once.
                                    scanItem.Model.TimeSlotId = timeSlot.Id;
                                    allTasks.Add(scanItem);
                                }
                            }
                            else if (scanItem.Model.Type == CourierTaskType.Pickup)
                            {
                                if (scanItem.Model.DueDate >= GetTimeSlotDateTime(timeSlot.FromTime) &&
                                    scanItem.Model.ActionBefore <= GetTimeSlotDateTime(timeSlot.ToTime))
                                {
                                    scanItem.Model.TimeSlotId = timeSlot.Id;
                                    allTasks.Add(scanItem);
                                }
                            }
                        }
                    }
                }

                // Second pass with a strict upper bound. An item that fits a slot but is not yet
                // listed is appended at the end and tagged with the last slot's id, whichever slot
                // it fitted.
                foreach (var timeslot in ViewModel.TimeSlots)
                {
                    foreach (var item in ViewModel.ScannedItems)
                        if (item.Model.Type == CourierTaskType.Deliver)
                        {
                            if (item.Model.PrefTimeFrom >= GetTimeSlotDateTime(timeslot.FromTime)
                                && item.Model.PrefTimeTo < GetTimeSlotDateTime(timeslot.ToTime))
                                if (!allTasks.Contains(item))
                                {
                                    var lastTimeSlot = ViewModel.TimeSlots.LastOrDefault();
                                    if (lastTimeSlot != null)
                                        item.Model.TimeSlotId = lastTimeSlot.Id;
                                    allTasks.Add(item);
                                }
                        }
                        else if (item.Model.Type == CourierTaskType.Pickup)
                        {
                            if (item.Model.DueDate >= GetTimeSlotDateTime(timeslot.FromTime)
                                && item.Model.ActionBefore < GetTimeSlotDateTime(timeslot.ToTime))
                                if (!allTasks.Contains(item))
                                {
                                    var lastTimeSlot = ViewModel.TimeSlots.LastOrDefault();
                                    if (lastTimeSlot != null)
                                        item.Model.TimeSlotId = lastTimeSlot.Id;
                                    allTasks.Add(item);
                                }
                        }
                    // Any item still unlisted goes to index 1, right under the first header. Each
                    // insert pushes the earlier ones down, so these leftovers appear in reverse
                    // order.
                    foreach (var item in ViewModel.ScannedItems)
                    {
                        if (item != null && !allTasks.Contains(item))
                            allTasks.Insert(1, item);
                    }

                    // Runs inside the per-slot loop, so each slot counts only its own tasks and each
                    // task adds to its slot's count once.
                    foreach (var task in ViewModel.ScannedItems)
                    {
                        if (task != null)
                        {
                            if (task.Model.TimeSlotId == timeslot.Id) timeslot.NoShipments++;

                        }
                    }
                }
            }
            else if (ViewModel.TimeSlots.Count == 0)
            {
                // With no slots there is one header, then each scanned item once.
                allTasks.Add(null);
                foreach (ScannedDeliveryViewModel item in ViewModel.ScannedItems)
                    if (!allTasks.Contains(item))
                        allTasks.Add(item);
            }

        }
        /// <summary>
        /// Counted from the view model, not from allTasks: items plus one row per slot, or plus one
        /// header when there are no slots. For example, 3 slots and 5 items give 8.
        /// </summary>
        private int _itemCount()
        {
            if (ViewModel.TimeSlots.Count == 0)
                return ViewModel.ScannedItems.Count + 1;
            return ViewModel.ScannedItems.Count + ViewModel.TimeSlots.Count;
        }

        /// <summary>
        /// ElementAt throws for a position past the end of allTasks.
        /// </summary>
        private ScannedDeliveryViewModel _getVm(int position)
        {
            return allTasks.ElementAt(position);
        }

        public override int ItemCount => _itemCount();

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // An empty list or an out-of-range position triggers a rebuild before binding.
                if (allTasks.Count == 0 || position > allTasks.Count - 1)
                {
                    OrderTasksAsync();
                }

                // A position still past the end, or a null entry, is drawn as a header.
                if (allTasks.Count - 1 < position || allTasks[position] == null)
                {
                    // The header index is the number of nulls before this position. For example,
                    // in [null, A, B, null, C], position 3 has one null before it and shows
                    // TimeSlots[1].Name.
                    var headerCount = 0;
                    for (int i = 0; i < position; i++)
                        if (allTasks[i] == null)
                            headerCount++;
                    // This cast relies on GetItemViewType having reported a header for this
                    // position.
                    var header = (UnconfirmedRouteHeaderViewHolder)holder;
                    if (headerCount < ViewModel.TimeSlots.Count)
                    {
                        header.HeaderTextView.Text = ViewModel.TimeSlots[headerCount].Name;
                    }
                    else
                    {
                        // Headers beyond the slot count show the "others" string resource.
                        header.HeaderTextView.Text = _context.GetString(Resource.String.others);
                    }

                }
                else
                {
                    var task = allTasks.ElementAt(position);
                    var item = (UnconfirmedRouteItemViewHolder)holder;
                    // Setting the data context drives the MvvmCross bindings of the
                    // item_scanned_delivery row.
                    item.BindingContext.DataContext = task ;
                }
            }
            catch (Exception ex)
            {
                // Binding errors are not rethrown. They are sent to Firebase Analytics under the
                // event name "Request_Permissions" with the message, inner exception and stack
                // trace.
                Android.OS.Bundle bundle = new Android.OS.Bundle();
                bundle.PutString("Message", ex.Message);
                bundle.PutString("InnerException", ex.InnerException?.ToString());
                bundle.PutString("Stacktrace", ex.StackTrace);
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                firebaseAnalytics.LogEvent("Request_Permissions", bundle);
            }
        }

        /// <summary>
        /// Position 0 is always a header, and an index past the list also falls back to header
        /// through the catch.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            try
            {
                if (position == 0)
                    return ViewTypeTimeSlotHeader;
                if (allTasks[position] == null)
                    return ViewTypeTimeSlotHeader;
                return ViewTypeSelectableItem;
            }
            catch
            {
                return ViewTypeTimeSlotHeader;
            }
        }

        /// <summary>
        /// Each task row gets its own binding context that shares the adapter's inflater holder, so
        /// rows bind independently.
        /// </summary>
        private IMvxAndroidBindingContext _bindingContextForViewHolder()
        {
            return new MvxAndroidBindingContext(_context, _bindingContext.LayoutInflaterHolder);
        }
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            if (viewType == ViewTypeTimeSlotHeader)
            {
                // The header layout's root view is cast to TextView.
                var view = (Android.Widget.TextView)_bindingContext.LayoutInflaterHolder.LayoutInflater.Inflate(Resource.Layout.recycle_item_template_unconfirmed_header, parent, false);
                return new UnconfirmedRouteHeaderViewHolder(view);
            }

            var bindingContextForViewHolder = _bindingContextForViewHolder();
            var childVIew = bindingContextForViewHolder.BindingInflate(Resource.Layout.item_scanned_delivery, parent, false);
            return new UnconfirmedRouteItemViewHolder(childVIew, bindingContextForViewHolder);
        }
        /// <summary>
        /// Turns an "H:mm" string into that time on today's date; for example, "14:30" gives today
        /// at 14:30:00. A string without a colon or with non-numeric parts throws.
        /// </summary>
        public DateTime GetTimeSlotDateTime(string str)
        {
            var arr = str.Split(':');
            return DateTime.Now.Date.Add(new TimeSpan(int.Parse(arr[0]),
                int.Parse(arr[1]), 0));
        }
    }
}
