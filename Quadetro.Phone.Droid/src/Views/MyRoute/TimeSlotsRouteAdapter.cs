/*
 * Builds the rows for route confirmation. A leading "others" header lists unordered tasks, then
 * each remaining time slot gets a header followed by its tasks, and null entries in allTasks mark
 * the headers. OrderTasksAsync moves tasks between the view model's ScanOrderRoute and
 * UnorderedTasks, and it raises each slot's NoShipments. It also removes slots that are both empty
 * and already ended. ItemCount is derived from counts captured during that rebuild plus the slot
 * count.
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

namespace Quadetro.Phone.Droid.Views.MyRoute
{
    public class TimeSlotsRouteAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        #region viewTypes
        private const int ViewTypeTimeSlotHeader = 0;
        private const int ViewTypeSelectableItem = 1;

        #endregion
        /// <summary>
        /// Assigning through the setter signals a rebind and rebuilds allTasks.
        /// </summary>
        private ConfirmRouteViewModel _viewModel;

        public ConfirmRouteViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                NotifyDataSetChanged();
                OrderTasksAsync();
            }
        }
        #region Properties

        private IMvxAndroidBindingContext _bindingContext;
        private Context _context;
        /// <summary>
        /// Captured after tasks with slot 0 leave ScanOrderRoute, but before unordered tasks with a
        /// known slot are moved back. ItemCount uses this and scanorderedCount.
        /// </summary>
        private int unorderedCount;
        private int scanorderedCount;
        /// <summary>
        /// Row order: index 0 is the unordered header, later nulls are slot headers, and non-null
        /// entries are tasks.
        /// </summary>
        private List<SelectableTaskViewModel> allTasks = new List<SelectableTaskViewModel>();

        #endregion Properties
        #region Constructor
        public TimeSlotsRouteAdapter(ConfirmRouteViewModel vm, IMvxAndroidBindingContext bindingContext, Android.Content.Context androidContext)
        {
            ViewModel = vm;
            _bindingContext = bindingContext;
            _context = androidContext;
            OrderTasksAsync();
        }
        #endregion
        #region Methods
        public void OrderTasksAsync()
        {
            // Clears allTasks and rebuilds it, changing the view model's lists and slots along the
            // way.
            allTasks.Clear();
            if (ViewModel != null) //otherwise throw  System.NullReferenceException during OnBindViewHolder
            {
                ViewModel.RefreshTimeSlots();
                // ToList copies the route so tasks can be removed from ScanOrderRoute during the
                // loop.
                foreach (SelectableTaskViewModel item in ViewModel.ScanOrderRoute.ToList())
                    if (item.Model.TimeSlotId == 0)
                    {
                        ViewModel?.UnorderedTasks?.Add(item);
                        ViewModel.ScanOrderRoute?.Remove(item);
                    }

                // Without tasks or slots, allTasks stays empty and every position reports a header
                // type through the catch in GetItemViewType.
                if (ViewModel.Tasks.Count > 0 && ViewModel.TimeSlots != null)
                {
                    unorderedCount = ViewModel?.UnorderedTasks?.Count ?? 0;
                    scanorderedCount = ViewModel?.ScanOrderRoute?.Count ?? 0;
                    allTasks.Add(null);    // adding a header for unordered tasks
                    if (ViewModel.UnorderedTasks != null)
                        foreach (var item in ViewModel.UnorderedTasks.ToList())
                        {
                            if (item != null)
                            {
                                // A task stays unordered if it has no slot id or its id matches no
                                // current slot. Otherwise it goes back into ScanOrderRoute.
                                if (item.Model.TimeSlotId == 0)
                                    allTasks.Add(item);
                                else if (!ViewModel.TimeSlots.Any(x => x.Id == (item.Model.TimeSlotId)))
                                    allTasks.Add(item);
                                else
                                {
                                    ViewModel?.ScanOrderRoute.Add(item);
                                    ViewModel.UnorderedTasks.Remove(item);
                                }
                            }
                        }
                    // A task with a known, non-zero slot adds one to that slot's NoShipments. A
                    // task whose slot is unknown is inserted at index 1 under the unordered
                    // header, so several such tasks end up in reverse order.
                    foreach (var task in ViewModel.ScanOrderRoute) //counting number of shipments each timeslot has
                    {
                        if (task != null)
                        {
                            if (task.Model.TimeSlotId != null && task.Model.TimeSlotId != 0 &&
                                ViewModel.TimeSlots.FirstOrDefault(s => s.Id == task.Model.TimeSlotId) != null)
                                ViewModel.TimeSlots.FirstOrDefault(s => s.Id == task.Model.TimeSlotId).NoShipments++;
                        }
                        if (!ViewModel.TimeSlots.Any(x => x.Id == (task.Model.TimeSlotId)))
                            allTasks.Insert(1, task); // second header for ordered tasks
                    }
                    // Runs before headers are added, so header order matches TimeSlots indices.
                    // For example, an empty slot ending "10:00" is dropped at 11:15, while an
                    // empty future slot, or a past slot with shipments, stays.
                    ViewModel.TimeSlots.RemoveAll(x => x.NoShipments == 0 && GetTimeSlotDateTime(x.ToTime) - DateTime.Now < TimeSpan.FromMinutes(0)); //remove the timeSlots with zero shipments and finished timesSlots

                    if (ViewModel.ScanOrderRoute != null)
                        foreach (var timeSlot in ViewModel.TimeSlots) // adding headers and correspondent shipments
                        {
                            // One header per remaining slot, followed by that slot's tasks in
                            // ScanOrderRoute order.
                            allTasks.Add(null);

                            foreach (var item in ViewModel.ScanOrderRoute) // adding the timeslots 
                            {
                                if (item.Model.TimeSlotId == timeSlot.Id)
                                {
                                    allTasks.Add(item);
                                }
                            }
                        }
                }
            }
        }
        private int _itemCount()
        {
            if (ViewModel != null && ViewModel.TimeSlots != null)
            {
                // For example, 2 unordered tasks, 5 routed tasks and 3 slots give 2 + 5 + 1 + 3 =
                // 11 rows.
                return unorderedCount + scanorderedCount + 1 + ViewModel.TimeSlots.Count; // +1 for unordered tasks
            }
            return unorderedCount + scanorderedCount + 1; // +1 for unordered tasks
        }

        private SelectableTaskViewModel _getVm(int position)
        {
            return allTasks.ElementAt(position);
        }
        public override int ItemCount => _itemCount();

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                if (ViewModel?.TimeSlots == null)
                {
                    ViewModel.RefreshTimeSlots();
                }

                // Position 0 is always labeled with the "others" string resource.
                if (position == 0)
                {
                    var header = (UnconfirmedRouteHeaderViewHolder)holder;
                    header.HeaderTextView.Text = _context.GetString(Resource.String.others);
                }
                else if (GetItemViewType(position) == ViewTypeTimeSlotHeader)
                {
                    // Counting starts at index 1 to skip the unordered header, so the first slot
                    // header maps to TimeSlots[0]. In [null, U, null, A, null, B], position 4
                    // counts one null and shows TimeSlots[1].
                    var headerCount = 0;
                    for (int i = 1; i < position; i++)
                        if (allTasks.Count > i)
                            if (allTasks[i] == null)
                                headerCount++;
                    var header = (UnconfirmedRouteHeaderViewHolder)holder;
                    if (headerCount < ViewModel.TimeSlots?.Count)
                    {
                        header.HeaderTextView.Text = ViewModel.TimeSlots[headerCount]?.Name;
                    }
                }
                else
                {
                    // A position past allTasks throws here and is handled by the catch below.
                    var task = _getVm(position);
                    var item = (UnconfirmedRouteItemViewHolder)holder;
                    item.BindingContext.DataContext = task;
                }
            }
            catch (Exception ex)
            {
                // Binding failures are logged to Firebase Analytics as "BindViewHolder" instead of
                // propagating.
                Android.OS.Bundle bundle = new Android.OS.Bundle();
                bundle.PutString("Message", ex.Message);
                bundle.PutString("InnerException", ex.InnerException?.ToString());
                bundle.PutString("Stacktrace", ex.StackTrace);
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                firebaseAnalytics.LogEvent("BindViewHolder", bundle);
            }
        }

        public override int GetItemViewType(int position)
        {
            try
            {
                // Positions past the list end are treated as headers through the catch.
                if (allTasks.ElementAt(position) == null)
                    return ViewTypeTimeSlotHeader;
                return ViewTypeSelectableItem;
            }
            catch
            {
                return ViewTypeTimeSlotHeader;
            }
        }

        private IMvxAndroidBindingContext _bindingContextForViewHolder()
        {
            return new MvxAndroidBindingContext(_context, _bindingContext.LayoutInflaterHolder);
        }
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            if (viewType == ViewTypeTimeSlotHeader)
            {
                var view = (Android.Widget.TextView)_bindingContext.LayoutInflaterHolder.LayoutInflater.Inflate(Resource.Layout.recycle_item_template_unconfirmed_header, parent, false);
                return new UnconfirmedRouteHeaderViewHolder(view);
            }

            var bindingContextForViewHolder = _bindingContextForViewHolder();
            // Task rows here use the unconfirmed-task layout, each with its own binding context.
            var childVIew = bindingContextForViewHolder.BindingInflate(Resource.Layout.recycle_item_template_unconfirmed_task, parent, false);
            return new UnconfirmedRouteItemViewHolder(childVIew, bindingContextForViewHolder);
        }

        /// <summary>
        /// Parses "H:mm" as that time today, which is what the slot-expiry check at RemoveAll
        /// relies on.
        /// </summary>
        public DateTime GetTimeSlotDateTime(string str)
        {
            var arr = str.Split(':');
            return DateTime.Now.Date.Add(new TimeSpan(int.Parse(arr[0]),
                int.Parse(arr[1]), 0));
        }
        #endregion
    }
}
