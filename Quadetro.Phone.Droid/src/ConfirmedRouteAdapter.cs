/*
 * Flattens a ConfirmedRouteViewModel into rows for a RecyclerView: started tasks, time-slot
 * headers and the remaining tasks. OrderTasks builds allTasks, where a null entry marks a
 * time-slot header. While building it, OrderTasks writes a TimeSlotId onto tasks that lack a known
 * slot and recounts each slot's NoShipments. ItemCount, GetItemViewType and the two bind paths map
 * adapter positions onto allTasks and StartedTasks, and each rebuilds the list first if it is
 * empty or too short. The list is rebuilt whenever ViewModel is set and on every TasksLoaded
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.Core.View;
using AndroidX.RecyclerView.Widget;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Droid.Support;
using Quadetro.Phone.Droid.Views.MyRoute;
using Quadetro.Phone.Model;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Extensions;

namespace Quadetro.Phone.Droid
{
    public class ConfirmedRouteAdapter : RecyclerView.Adapter
    {
        #region Data

        /// <summary>
        /// View type ids returned by GetItemViewType and switched on in OnCreateViewHolder; every
        /// type except TimeSlotHeader gets a bindable holder with its own binding context.
        /// </summary>
        const int ViewTypeSelectNextTaskHeader = 0;
        const int ViewTypeSelectableItem = 1;
        const int ViewTypeStartedTaskItem = 2;
        const int ViewTypeUnselectableItem = 3;
        const int ViewTypeTimeSlotHeader = 4;

        ConfirmedRouteViewModel _viewModel;
        IMvxAndroidBindingContext _bindingContext;
        Context _context;


        /// <summary>
        /// With time slots, holds a null for each slot header, then one entry per started task
        /// right after the first header, then the tasks grouped by slot; without time slots, holds
        /// only the tasks, with no nulls.
        /// </summary>
        List<SelectableTaskViewModel> allTasks = new List<SelectableTaskViewModel>();


        public ConfirmedRouteViewModel ViewModel
        {
            get { return _viewModel; }
            // Moves the TasksLoaded subscription from the old view model to the new one, so only
            // the current view model can trigger a rebuild.
            set
            {
                if (_viewModel != null)
                {
                    _viewModel.TasksLoaded -= ViewModel_TasksLoaded;
                }
                _viewModel = value;
                if (_viewModel != null)
                {
                    _viewModel.TasksLoaded += ViewModel_TasksLoaded;
                }
                NotifyDataSetChanged();



                if (ViewModel != null)
                {
                    // During construction this runs before ConfirmedRouteRecyclerView is assigned,
                    // so the pool Clear in OrderTasks throws and the empty catch swallows it; the
                    // constructor then calls OrderTasks again.
                    OrderTasks();
                }
            }
        }

        public RecyclerView ConfirmedRouteRecyclerView { get; }

        /// <summary>
        /// Must run before positions are mapped, because every position lookup below indexes into
        /// allTasks; it also mutates task models (TimeSlotId) and slot counters (NoShipments).
        /// </summary>
        public void OrderTasks()
        {
            ViewModel.RefreshTimeSlots();
            allTasks.Clear();

            try
            {
                // Drops cached holders so rows built for the old layout of allTasks are not reused
                // for positions whose view type has changed.
                ConfirmedRouteRecyclerView.GetRecycledViewPool().Clear();
            }
            catch
            {

            }

            if (ViewModel != null)
            {
              
                if (ViewModel.TimeSlots?.Count != 0)
                {
                    // The first null is the header for the first slot; the started-task entries
                    // added next sit directly after it, at indexes 1 to StartedTasks.Count.
                    allTasks.Add(null);
                    foreach (StartedTaskViewModel stv in ViewModel.StartedTasks)
                    {
                        allTasks.Add(new SelectableTaskViewModel(ViewModel.StartedTasks[0].Model[0], null, null, null, ViewModel._navigationService));
                    }
                    foreach (Timeline timeSlot in ViewModel.TimeSlots)
                    {
                        // Every slot after the first gets its own null header before its tasks.
                        if (ViewModel.TimeSlots.IndexOf(timeSlot) != 0)
                        {
                            allTasks.Add(null);
                        }
                        foreach (SelectableTaskViewModel scanItem in ViewModel.Tasks)
                        {
                            // A task whose TimeSlotId names this slot goes under its header. A
                            // task whose id names no slot is placed in the first slot whose window
                            // contains its times; writing the id there means later slots see a
                            // known id and skip it.
                            if (scanItem.Model.TimeSlotId == timeSlot.Id)
                            {
                                allTasks.Add(scanItem);
                            }
                            else if (!ViewModel.TimeSlots.Any(x => x.Id == scanItem.Model.TimeSlotId))
                            {
                                if (scanItem.Model.Type == CourierTaskType.Dropoff)
                                {
                                    // Dropoffs match on the preferred window and pickups on
                                    // DueDate and ActionBefore, both against today's date at the
                                    // slot's from and to times.
                                    if (scanItem.Model.PrefTimeFrom >= GetTimeSlotDateTime(timeSlot.FromTime) && scanItem.Model.PrefTimeTo <= GetTimeSlotDateTime(timeSlot.ToTime))
                                    {
                                        scanItem.Model.TimeSlotId = timeSlot.Id;
                                        allTasks.Add(scanItem);
                                    }
                                }
                                else if (scanItem.Model.Type == CourierTaskType.Pickup)
                                {
                                    if (scanItem.Model.DueDate >= GetTimeSlotDateTime(timeSlot.FromTime) && scanItem.Model.ActionBefore <= GetTimeSlotDateTime(timeSlot.ToTime))
                                    {
                                        scanItem.Model.TimeSlotId = timeSlot.Id;
                                        allTasks.Add(scanItem);
                                    }
                                }
                            }
                        }
                    }

                    // This body runs once per slot. After the first pass, the fallback loop below
                    // has placed every non-null task, so later passes add nothing and only recount
                    // NoShipments.
                    foreach (Timeline timeSlot in ViewModel.TimeSlots)
                    {
                        foreach (SelectableTaskViewModel task in ViewModel.Tasks)
                        {
                            if (task.Model.Type == CourierTaskType.Dropoff)
                            {
                                // A task in this slot's window, with an end strictly before the
                                // slot end, that is still not listed is appended at the end of the
                                // list and tagged with the last slot's id, matching its position
                                // after the last header.
                                if (task.Model.PrefTimeFrom >= GetTimeSlotDateTime(timeSlot.FromTime) && task.Model.PrefTimeTo < GetTimeSlotDateTime(timeSlot.ToTime))
                                {
                                    if (!allTasks.Contains(task))
                                    {
                                        if (ViewModel.TimeSlots.LastOrDefault() != null)
                                        {
                                            task.Model.TimeSlotId = ViewModel.TimeSlots.LastOrDefault().Id;
                                        }
                                        allTasks.Add(task);
                                    }
                                }
                            }
                            else if (task.Model.Type == CourierTaskType.Pickup)
                            {
                                if (task.Model.DueDate >= GetTimeSlotDateTime(timeSlot.FromTime) && task.Model.ActionBefore < GetTimeSlotDateTime(timeSlot.ToTime))
                                {
                                    if (!allTasks.Contains(task))
                                    {
                                        if (ViewModel.TimeSlots.LastOrDefault() != null)
                                        {
                                            task.Model.TimeSlotId = ViewModel.TimeSlots.LastOrDefault().Id;
                                        }
                                        allTasks.Add(task);

                                    }
                                }
                            }
                        }
                        // Any task still missing gets the first slot's id and is inserted right
                        // after the first header and the started entries. For example, with two
                        // started tasks, allTasks starts [null, s, s, …] and the task goes in at
                        // index 3.
                        foreach (SelectableTaskViewModel task in ViewModel.Tasks)
                        {
                            if (task != null)
                            {
                                if (!allTasks.Contains(task))
                                {
                                    task.Model.TimeSlotId = ViewModel.TimeSlots[0].Id;

                                    if (ViewModel.StartedTasks.Count > 0)
                                    {
                                        allTasks.Insert(ViewModel.StartedTasks.Count + 1, task);
                                    }
                                    else
                                    {
                                        allTasks.Insert(1, task);
                                    }                                    
                                }
                            }
                        }
                        if (ViewModel.TimeSlots.Count == 0)
                        {
                            foreach (SelectableTaskViewModel task in ViewModel.Tasks)
                            {
                                allTasks.Add(task);
                            }
                        }
                        // NoShipments is zeroed and then recounted from each task's TimeSlotId, so
                        // the totals match the ids assigned above; tasks whose id names no slot
                        // are not counted.
                        ViewModel.TimeSlots.ForEach(c =>
                        {
                            c.NoShipments = 0;
                        });
                        foreach (SelectableTaskViewModel task in ViewModel.Tasks)
                        {
                            if (task != null)
                            {
                                if (task.Model.TimeSlotId != null && ViewModel.TimeSlots.FirstOrDefault(s => s.Id == task.Model.TimeSlotId) != null)
                                {
                                    ViewModel.TimeSlots.FirstOrDefault(s => s.Id == task.Model.TimeSlotId).NoShipments++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No time slots: a flat list of tasks with no header markers.
                    foreach (SelectableTaskViewModel task in ViewModel.Tasks)
                    {
                        allTasks.Add(task);
                    }
                }
            }
        }
        #endregion Adapter
        #region RecyclerView.Adapter overrides
        /// <summary>
        /// ViewModel is assigned first, which already subscribes to TasksLoaded and tries a
        /// rebuild; the second OrderTasks call runs once the RecyclerView reference exists.
        /// </summary>
        public ConfirmedRouteAdapter(ConfirmedRouteViewModel vm, IMvxAndroidBindingContext bindingContext, Context androidContext, RecyclerView _confirmedRouteRecyclerView)
        {
            ViewModel = vm;
            _bindingContext = bindingContext;
            _context = androidContext;
            ConfirmedRouteRecyclerView = _confirmedRouteRecyclerView;

            if (ViewModel != null)
            {
                OrderTasks();
            }
        }

        /// <summary>
        /// The count matches the layout of allTasks. With slots and started tasks it is slots +
        /// started + tasks, the same as allTasks.Count. Without started tasks it is one more than
        /// allTasks.Count, for the select-next-task header at position 0. For example, 2 slots and
        /// 3 tasks give 6 rows.
        /// </summary>
        int GetItemCount()
        {
            if (ViewModel.TimeSlots.Count == 0)
            {
                if (ViewModel.HasStartedTasks)
                {
                    return ViewModel.StartedTasks.Count() + ViewModel.Tasks.Count();
                }
                else
                {
                    return ViewModel.Tasks.Count();
                }
            }
            else if (ViewModel != null && ViewModel.TimeSlots != null)
            {



                if (ViewModel.HasStartedTasks)
                {
                    return ViewModel.StartedTasks.Count() + ViewModel.Tasks.Count() + ViewModel.TimeSlots.Count;
                }
                else
                {
                    return ViewModel.Tasks.Count() + 1 + ViewModel.TimeSlots.Count;
                }
            }
            return 0;
        }

        IMvxAndroidBindingContext GetBindingContextForViewHolder()
        {
            // A fresh context per holder, sharing the parent's inflater but with no data context,
            // so each row can be bound to its own item.
            return new MvxAndroidBindingContext(_context, _bindingContext.LayoutInflaterHolder, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (ViewModel != null)
            {
                // Unsubscribing stops the view model's event from keeping this adapter alive and
                // calling into it after disposal.
                ViewModel.TasksLoaded -= ViewModel_TasksLoaded;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every TasksLoaded rebuilds allTasks and refreshes the list. The refresh is skipped if
        /// the context is not an MvxActivity.
        /// </summary>
        void ViewModel_TasksLoaded(object sender, EventArgs e)
        {
            if (_context is MvvmCross.Platforms.Android.Views.MvxActivity activity)
            {
                // The rebuild and NotifyDataSetChanged are posted together to the UI thread, so
                // the count and view types the RecyclerView reads next come from the rebuilt list.
                activity.RunOnUiThread(() =>
                {
                    if (ViewModel != null)
                    {
                        OrderTasks();
                    }
                    NotifyDataSetChanged();
                });
            }
        }

        public override int ItemCount => GetItemCount();

        /// <summary>
        /// The two bind paths use different position layouts, matching the branches in
        /// GetItemViewType.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!ViewModel.HasStartedTasks)
            {
                OnBindViewHolderNoStartedTasks(holder, position);
            }
            else
            {
                OnBindViewHolderHasStartedTasks(holder, position);
            }
        }

        void OnBindViewHolderNoStartedTasks(RecyclerView.ViewHolder holder, int position)
        {
            // viewModel.TimeSlots.Count == 0 -> no time slots
            if (allTasks.Count == 0 || position > allTasks.Count)
            {
                // Lazy rebuild for when a bind arrives before allTasks has been filled.
                OrderTasks();
            }
            // Without slots the rows are allTasks in order, with no header row.
            if (ViewModel.TimeSlots.Count == 0) //if viewType == 1
            {
                SelectableTaskViewModel vm = allTasks.ElementAt(position);
                ((BindableItemViewHolder)holder).BindingContext.DataContext = vm;
            }
            else
            {
                // Position 0 is the select-next-task header, bound to the whole view model; other
                // rows map to allTasks[position - 1].
                if (position == 0)
                {
                    var bindableHolder = (BindableItemViewHolder)holder;
                    bindableHolder.BindingContext.DataContext = ViewModel;
                }
                else
                {
                    /* if it is null then it is a timeslot header
                     * If it is not null then it is a selectable/task item*/
                    if (allTasks[position - 1] == null)
                    {
                        // Counts nulls in allTasks[0..position-1], including this header, which
                        // gives a 1-based slot number. For example, with [null, t, t, null, t] and
                        // position 4, nulls at 0 and 3 give 2, so TimeSlots[1] is shown.
                        var counter = 0;
                        for (var i = 0; i < position; i++)
                        {
                            if (allTasks[i] == null)
                            {
                                counter += 1;
                            }
                        }

                        var holderTimeslotHeader = (UnconfirmedRouteHeaderViewHolder)holder;
                        holderTimeslotHeader.HeaderTextView.Text = ViewModel.TimeSlots[counter - 1].Name;

                        var toTime = ViewModel.TimeSlots[counter - 1].ToTime.Split(":");
                        DateTime currentTimeSlot = DateTime.Now.Date;
                        currentTimeSlot = currentTimeSlot.Date.Add(new TimeSpan(int.Parse(toTime[0]), int.Parse(toTime[1]), 0));
                    }
                    else
                    {
                        SelectableTaskViewModel vm = allTasks.ElementAt(position - 1);
                        var bindableHolder = (BindableItemViewHolder)holder;
                        bindableHolder.BindingContext.DataContext = vm;
                    }
                }
            }
        }

        void OnBindViewHolderHasStartedTasks(RecyclerView.ViewHolder holder, int position)
        {
            // Same lazy rebuild as in the no-started-tasks path.
            if (allTasks.Count == 0 || position > allTasks.Count)
            {
                OrderTasks();
            }
            int startedTaskCount = ViewModel.StartedTasks.Count();
            if (ViewModel.TimeSlots.Count == 0)
            {
                // Without slots, the first StartedTasks.Count rows are started tasks, and the rest
                // are allTasks offset by that count.
                if (position < ViewModel.StartedTasks.Count)
                {
                    StartedTaskViewModel vm = ViewModel.StartedTasks.ElementAt(position);
                    var bindableHolder = (BindableItemViewHolder)holder;
                    bindableHolder.BindingContext.DataContext = vm;

                    if (vm != null)
                    {
                        SetupStartedTaskMap(bindableHolder.ItemView, vm);
                    }

                    // Only the first started card is given 8dp margins on all sides, by replacing
                    // its layout params with a new margin copy.
                    if (position == 0)
                    {
                        var lp = bindableHolder.ItemView.LayoutParameters;
                        var mlp = new ViewGroup.MarginLayoutParams(lp);
                        int dp = (int)Common.DpToPixels(8);
                        mlp.SetMargins(dp, dp, dp, dp);
                        bindableHolder.ItemView.LayoutParameters = mlp;
                    }
                }
                else
                {
                    SelectableTaskViewModel vm = allTasks.ElementAt(position - ViewModel.StartedTasks.Count());
                    var bindableHolder = (BindableItemViewHolder)holder;
                    bindableHolder.BindingContext.DataContext = vm;
                }
            }
            else
            {
                // With slots, position 0 is the first slot's header, and positions map one-to-one
                // onto allTasks because allTasks[0] is that header's null.
                if (position == 0)
                {
                    var bindableHolder = (UnconfirmedRouteHeaderViewHolder)holder;
                    bindableHolder.HeaderTextView.Text = ViewModel.TimeSlots[0].Name;
                }
                else
                {
                    // Positions 1 to startedTaskCount show the started tasks themselves, not the
                    // entries that fill those indexes in allTasks.
                    if (position <= startedTaskCount)
                    {
                        StartedTaskViewModel vm = ViewModel.StartedTasks.ElementAt(position - 1);
                        var bindableHolder = (BindableItemViewHolder)holder;
                        bindableHolder.BindingContext.DataContext = vm;

                        if (vm != null)
                        {
                            SetupStartedTaskMap(bindableHolder.ItemView, vm);
                        }
                    }
                    else
                    {
                        // The holder's type, fixed by GetItemViewType when the holder was created,
                        // decides between header and task row.
                        if (holder.GetType().Equals(typeof(UnconfirmedRouteHeaderViewHolder)))
                        {
                            // Counts nulls in allTasks[0..position] to get the 1-based slot
                            // number. For example, [null, s, t, null, t] at position 3 gives 2, so
                            // TimeSlots[1] is shown.
                            var counter = 0;
                            for (var i = 0; i <= position; i++)
                            {
                                if (allTasks[i] == null)
                                {
                                    counter += 1;
                                }
                            }

                            var bindableHolder = (UnconfirmedRouteHeaderViewHolder)holder;
                            bindableHolder.HeaderTextView.Text = ViewModel.TimeSlots[counter - 1].Name;
                        }
                        else
                        {
                            SelectableTaskViewModel vm = allTasks.ElementAt(position);
                            var bindableHolder = (BindableItemViewHolder)holder;
                            bindableHolder.BindingContext.DataContext = vm;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each branch here must agree with the matching bind path, because the holder created for
        /// a type is cast to that path's holder class.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (allTasks.Count == 0 || position > allTasks.Count)
            {
                OrderTasks();
            }
            if (ViewModel.TimeSlots.Count == 0)
            {
                if (ViewModel.HasStartedTasks)
                {
                    if (position < ViewModel.StartedTasks.Count)
                    {
                        return ViewTypeStartedTaskItem;
                    }
                    else
                    {
                        return ViewTypeSelectableItem;
                    }
                }
                else
                {
                    return ViewTypeSelectableItem;
                }
            }

            // Without started tasks there is an extra header row at position 0, so allTasks is
            // read at position - 1.
            if (!ViewModel.HasStartedTasks)
            {
                if (position == 0)
                {
                    return ViewTypeSelectNextTaskHeader;
                }
                else
                {
                    return allTasks[position - 1] == null ? ViewTypeTimeSlotHeader
                        : ViewTypeSelectableItem;
                }
            }

            if (position >= allTasks.Count)
            {
                OrderTasks();
            }
            int startedTaskCount = ViewModel.StartedTasks.Count();
            // With started tasks, position 0 reuses the slot-header type for the first slot, and
            // later rows that are not headers use the unselectable layout.
            if (position == 0)
            {
                return ViewTypeTimeSlotHeader;
            }
            else if (position <= startedTaskCount)
            {
                return ViewTypeStartedTaskItem;
            }
            else
            {
                return allTasks[position] == null ? ViewTypeTimeSlotHeader
                    : ViewTypeUnselectableItem;
            }
        }

        /// <summary>
        /// Starts from the unselectable layout; the time-slot header type skips the chosen layout
        /// below.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var layoutToInflate = Resource.Layout.itemUnselectableRoute;
            switch (viewType)
            {
                case ViewTypeSelectNextTaskHeader:
                    layoutToInflate = Resource.Layout.header_selectnexttask;
                    break;
                case ViewTypeSelectableItem:
                    layoutToInflate = Resource.Layout.itemSelectableRoute;
                    break;
                case ViewTypeStartedTaskItem:
                    layoutToInflate = Resource.Layout.itemStartedTask;
                    break;
                case ViewTypeUnselectableItem:
                    layoutToInflate = Resource.Layout.itemUnselectableRoute;
                    break;
                case ViewTypeTimeSlotHeader:
                    layoutToInflate = Resource.Layout.itemSelectableRoute;
                    break;
            }

            if (viewType == ViewTypeTimeSlotHeader)
            {
                // Headers are plain TextViews inflated without bindings; OnBindViewHolder sets
                // their text directly.
                TextView v = (TextView)_bindingContext.LayoutInflaterHolder.LayoutInflater.Inflate(Resource.Layout.header_unconfirmedroute, parent, false);
                return new UnconfirmedRouteHeaderViewHolder(v);

            }
            else
            {
                var bindingContext = GetBindingContextForViewHolder();
                var itemView = bindingContext.BindingInflate(layoutToInflate, parent, false);

                // Button and pin styling depends only on the layout, so it is done once per
                // created view, not on every bind.
                if (viewType == ViewTypeStartedTaskItem)
                {
                    SetupStartedTaskView(itemView);
                }



                return new BindableItemViewHolder(itemView, bindingContext);
            }
        }

        void SetupStartedTaskView(View v)
        {
            SetupStartedTasksButtons(v);
        }

        /// <summary>
        /// Each button's start drawable is mutated before tinting so the tint stays on this view's
        /// copy. DrawableCompat wrapping applies the quadetro_red tint list, and the unwrapped
        /// drawable is put back in the start position.
        /// </summary>
        void SetupStartedTasksButtons(View v)
        {
            var buttonIds = new int[] { Resource.Id.unassignBtn, Resource.Id.confirmBtn, Resource.Id.deliveredBtn, Resource.Id.accessToSiteBTN, Resource.Id.spreadTimeBTN };
            foreach (int buttonId in buttonIds)
            {
                var b = v.FindViewById<Button>(buttonId);
                Drawable drawable = b.GetCompoundDrawablesRelative()[0].Mutate();
                Drawable drawableToWrap = DrawableCompat.Wrap(drawable);
                DrawableCompat.SetTintList(drawableToWrap, _context.Resources.GetColorStateList(Resource.Color.quadetro_red));
                b.SetCompoundDrawablesRelativeWithIntrinsicBounds(DrawableCompat.Unwrap(drawableToWrap), null, null, null);
            }

            var redPinImageView = v.FindViewById<ImageView>(Resource.Id.redPin);
            redPinImageView.SetColorFilter(global::Android.Graphics.Color.Argb(255, 226, 35, 26), PorterDuff.Mode.SrcIn); //Color should be hex but does not work as such.
            var grayPinImageView = v.FindViewById<ImageView>(Resource.Id.grayPin);
            grayPinImageView.SetColorFilter(global::Android.Graphics.Color.Argb(255, 171, 171, 171), PorterDuff.Mode.SrcIn);
        }

        void SetupStartedTaskMap(View view, StartedTaskViewModel dataContext)
        {
            string latLng = dataContext?.Location;
            if (!string.IsNullOrWhiteSpace(latLng))
            {
                LiteMapViewHolder holder;
                // The LiteMapViewHolder is cached on the row view's Tag, so the map view is set up
                // once per row even when the row is rebound.
                if (view.Tag == null)
                {
                    var mapView = view.FindViewById<global::Android.Gms.Maps.MapView>(Resource.Id.mapView);
                    holder = new LiteMapViewHolder(mapView);
                    view.Tag = holder;
                    holder.InitializeMapView();
                }
                else
                {
                    holder = (LiteMapViewHolder)view.Tag;
                }

                if (holder != null)
                {
                    // The location string is kept on MapView.Tag; it is drawn now only if Map
                    // already exists.
                    holder.MapView.Tag = latLng;
                    if (holder.Map != null)
                    {
                        LiteMapViewHolder.SetMapLocation(holder.Map, latLng);
                    }
                }
            }
        }

        /// <summary>
        /// Turns an "H:mm"-style string into that time on today's date. For example, "14:30" gives
        /// today at 14:30. Seconds and any parts after the minutes are ignored; a string without a
        /// colon or with non-numeric parts throws.
        /// </summary>
        public DateTime GetTimeSlotDateTime(string str)
        {
            var inputSplit = str.Split(':');
            var outputSplit = DateTime.Now.Date.Add(new TimeSpan(int.Parse(inputSplit[0]), int.Parse(inputSplit[1]), 0));

            return outputSplit;
        }

        #endregion
    }

    /// <summary>
    /// Row holder for bound layouts; the bind paths set DataContext on its binding context.
    /// </summary>
    public class BindableItemViewHolder : RecyclerView.ViewHolder
    {
        private readonly IMvxAndroidBindingContext _bindingContext;

        public BindableItemViewHolder(View inflatedView, IMvxAndroidBindingContext bindingContext)
             : base(inflatedView)
        {
            this._bindingContext = bindingContext;
        }

        public IMvxAndroidBindingContext BindingContext
        {
            get { return _bindingContext; }
        }
    }
}
