/*
 * Builds the route page of the main panorama and keeps it in step with the route view models.
 * OnCreateView takes the panorama view model, either from MvvmCross or from the surrounding
 * ViewPager, subscribes to MyRouteViewModel changes, and sets up the confirmed-route and time-slot
 * lists and the popup menus. Property changes on MyRouteViewModel swap the adapters' view models,
 * move the ConfirmPieces listener, and open phone-number pickers for SMS and call requests.
 * OnResume reattaches to the current confirmed route and starts a pulsing text colour on the
 * start-task button. OnPause stops the pulse and detaches, and OnDestroyView drops the remaining
 * subscription and disposes the confirmed adapter. Most failures are caught and logged to Firebase
 * Analytics as named events instead of crashing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Droid.Controls;
using Quadetro.Phone.Droid.Support;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Firebase.Analytics;
using MvvmCross;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using PopupMenu = AndroidX.AppCompat.Widget.PopupMenu;

namespace Quadetro.Phone.Droid.Views.MyRoute
{
    /// <summary>
    /// The fragment is presented for MainPanoramaViewModel, so ViewModel holds the panorama view
    /// model and all route state is reached through _vm.MyRouteViewModel.
    /// </summary>
    [MvxFragmentPresentation(ViewModelType = typeof(MainPanoramaViewModel))]
    [Register("MyRouteFragment")]
    public class MyRouteFragment : MvxFragment
    {
        /// <summary>
        /// Item ids for the add/menu popup. The switch in SetupConfirmedRouteMenu maps them back to
        /// actions, so the two must stay distinct.
        /// </summary>
        private const int AddNewCollectionMenuItemId = 0;
        private const int CreateRunsheetMenuItemId = 1;

        // This is view model from panorama screen - it has reference to all necessary view models
        private MainPanoramaViewModel _vm;

        // Check in progress tasks button
        private Button _startTaskButton;
        /// <summary>
        /// The confirmed route this fragment is listening to. It is kept so the handler can be
        /// removed from the same instance after MyRouteViewModel swaps in a new one.
        /// </summary>
        private ConfirmedRouteViewModel _currentConfirmedRouteViewModel;
        /// <summary>
        /// Created on the first resume and reused afterwards. Its Update handler is added on each
        /// resume and removed on each pause.
        /// </summary>
        private ValueAnimator _startTaskButtonColorAnimation;
        /// <summary>
        /// Started-task count stored the last time a resume saw it change. It starts at 0, so the
        /// first resume with any started task scrolls to the top.
        /// </summary>
        private int _previousNumberOfStartedTasks;

        private RecyclerView _unconfirmedRouteRecycler;
        private UnconfirmedRouteAdapter _unconfirmedRouteAdapter;
        private RecyclerView _confirmedRouteRecyclerView;
        private ConfirmedRouteAdapter _confirmedRouteAdapter;
        private RecyclerView _timeSlotsRouteRecycler;
        private TimeSlotsRouteAdapter _timeSlotsRouteAdapter;

        /// <summary>
        /// Both services are resolved from the IoC container on every access rather than cached.
        /// </summary>
        private ITranslationService _translationService => Mvx.IoCProvider.Resolve<ITranslationService>();
        private IMessageBoxService _messageBoxService => Mvx.IoCProvider.Resolve<IMessageBoxService>();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The layout is inflated through MvvmCross so its bindings use this fragment's binding
            // context. This root, not the base view, is what the method returns.
            var root = this.BindingInflate(Resource.Layout.fragment_route, null);
            try {
                // Arabic on API level 26 or lower mirrors the whole layout with a 180 degree Y
                // rotation. For example, Arabic on API 26 flips, but Arabic on API 28 does not.
                var isRTL = Mvx.IoCProvider.Resolve<ISettingsProvider>().AppLanguage == Model.Settings.Language.Arabic;

                if (isRTL && (int)Android.OS.Build.VERSION.SdkInt <= 26)
                {
                    root.RotationY = 180;
                }

                // The view model normally arrives through MvvmCross. When it is missing, it is
                // looked up from the ViewPager that holds this fragment and stored back into
                // ViewModel.
                if (ViewModel != null)
                {
                    _vm = (MainPanoramaViewModel)ViewModel;
                }

                if (_vm == null)
                {
                    ViewModel = Common.GetViewModelFromViewPager(container as ViewPager, typeof(MyRouteFragment));
                    _vm = ViewModel as MainPanoramaViewModel;
                }
            } catch (Exception toolbarEx) {
                    // A failure while reading settings or the view model is logged as a
                    // ToolbarCrash event and setup continues. If _vm is still null, the next block
                    // throws into its own catch.
                    Bundle toolbarParms = new Bundle();
                    toolbarParms.PutString("Message", toolbarEx.Message);
                    toolbarParms.PutString("InnerException", toolbarEx.InnerException?.ToString());
                    toolbarParms.PutString("Stacktrace", toolbarEx.StackTrace);
                    FirebaseAnalytics firebaseAnalyticsToolbar = FirebaseAnalytics.GetInstance(Context);
                    firebaseAnalyticsToolbar.LogEvent("ToolbarCrash", toolbarParms);
            }

           try {
            // The description string holds HTML, so it is parsed into styled text before it is
            // displayed.
            root.FindViewById<TextView>(Resource.Id.subtext).TextFormatted = Android.Text.Html.FromHtml(GetString(Resource.String.MyRoute_InProgressTaskDescription));
            // This subscription is made on every OnCreateView and is removed in OnDestroyView,
            // so a recreated view keeps a single handler on the MyRouteViewModel.
            _vm.MyRouteViewModel.PropertyChanged += MyRouteViewModelOnPropertyChanged;
            // Attach to currently selected confirmed route
            _currentConfirmedRouteViewModel = _vm.MyRouteViewModel.ConfirmedRouteViewModel;
            // OnResume calls AttachConfirmPiecesDialog, which removes this handler before adding
            // it, so this subscription is not doubled.
            if (_currentConfirmedRouteViewModel != null)
            {
                _currentConfirmedRouteViewModel.PropertyChanged += ConfirmedRouteViewModel_PropertyChanged;
            }

            _startTaskButton = root.FindViewById<Button>(Resource.Id.startTaskButton);
            // Tapping the start-task button returns the confirmed list to position 0.
            _startTaskButton.Click += (sender, args) => ScrollToTopOfConfirmedRecyclerView();

            var nextTaskMenuButton = root.FindViewById<Button>(Resource.Id.nextTaskMenuButton);
            // The click casts the hosting activity to MainPanoramaView. The same cast is used in
            // OnViewCreated.
            nextTaskMenuButton.Click += (sender, args) => ((MainPanoramaView)Activity).ShowNextTaskDialog();

            // The route's search popup opens over the route; MainPanoramaView shows it while searching.
            root.FindViewById<Button>(Resource.Id.searchButton).Click += (sender, args) => _vm.MyRouteViewModel.ConfirmedRouteViewModel.Search();

            // Both lists use vertical linear layouts. The confirmed adapter is also handed the
            // recycler view itself.
            _confirmedRouteRecyclerView = root.FindViewById<RecyclerView>(Resource.Id.confirmedRouteRecyclerView);
            _confirmedRouteRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity) { Orientation = LinearLayoutManager.Vertical });

            // The adapter is bound to the route view model that is current at creation. Later
            // replacements reach it through MyRouteViewModelOnPropertyChanged.
            _confirmedRouteAdapter = new ConfirmedRouteAdapter(_vm.MyRouteViewModel.ConfirmedRouteViewModel, (IMvxAndroidBindingContext)BindingContext, Activity, _confirmedRouteRecyclerView);
            _confirmedRouteRecyclerView.SetAdapter(_confirmedRouteAdapter);

            _timeSlotsRouteRecycler = root.FindViewById<RecyclerView>(Resource.Id.timeSlotsRouteRecycler);
            _timeSlotsRouteRecycler.SetLayoutManager(new LinearLayoutManager(Activity) { Orientation = LinearLayoutManager.Vertical });

            // Time slots come from ConfirmRouteViewModel, a different view model from the
            // ConfirmedRouteViewModel used above.
            _timeSlotsRouteAdapter = new TimeSlotsRouteAdapter(_vm.MyRouteViewModel.ConfirmRouteViewModel, (IMvxAndroidBindingContext)BindingContext, Activity);
            _timeSlotsRouteRecycler.SetAdapter(_timeSlotsRouteAdapter);

            SetupConfirmedRouteMenu(root);
            } catch (Exception e) {
                // Any failure while wiring the view is logged as RouteFragCrash, and the partly
                // wired root is still returned.
                Bundle Params = new Bundle();
                Params.PutString("Message", e.Message);
                Params.PutString("InnerException", e.InnerException?.ToString());
                Params.PutString("Stacktrace", e.StackTrace);
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Context);
                firebaseAnalytics.LogEvent("RouteFragCrash", Params);
            }

            return root;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The activity sets up pull-to-refresh and the search and next-task popups against
            // this fragment once its view exists.
            base.OnViewCreated(view, savedInstanceState);
            ((MainPanoramaView)Activity).SetupPullToRefresh(this);
            ((MainPanoramaView)Activity).SetupSearchPopup(this);
            ((MainPanoramaView)Activity).SetupNextTasksPopup(this);
            // Reads the button again from the created view, which is the root returned by
            // OnCreateView.
            _startTaskButton = view.FindViewById<Button>(Resource.Id.startTaskButton);
        }

        public override void OnResume()
        {
            base.OnResume();
            try
            {
                // Attach to currently selected route - the selected route might have changed
                // in the time that this fragment was out of view
                AttachConfirmPiecesDialog();

                // Both colours come from resources, and the animator blends between them with
                // ArgbEvaluator.
                int startColor = (int)Common.GetColor(Resource.Color.rg_light_gray);
                int endColor = (int)Common.GetColor(Resource.Color.rg_white);

                if (_startTaskButtonColorAnimation == null)
                {
                    // The animation goes from light gray to white in 300 ms, then Reverse plays it
                    // back to gray, and it repeats forever. One full pulse takes 600 ms.
                    _startTaskButtonColorAnimation = ValueAnimator.OfObject(new ArgbEvaluator(), startColor, endColor);
                    _startTaskButtonColorAnimation.SetDuration(300); //duration in ms
                    _startTaskButtonColorAnimation.RepeatCount = -1; //indefinite
                    _startTaskButtonColorAnimation.RepeatMode = ValueAnimatorRepeatMode.Reverse;
                }

                // The handler is added on every resume and removed in OnPause, so exactly one is
                // attached while the fragment is visible.
                _startTaskButtonColorAnimation.Update += ColorAnimation_Update;
                _startTaskButtonColorAnimation.Start();

                // Example: previous count 0 and two started tasks now. The list scrolls to the
                // top, 2 is stored, and a close-search request is raised. A later resume that
                // still sees 2 does nothing.
                if (_currentConfirmedRouteViewModel != null &&
                    _currentConfirmedRouteViewModel.StartedTasks.Count() != _previousNumberOfStartedTasks)
                {
                    ScrollToTopOfConfirmedRecyclerView();
                    _previousNumberOfStartedTasks = _currentConfirmedRouteViewModel.StartedTasks.Count();
                    //Close Search
                    CloseSearchPopupRequested?.Invoke(this, null);
                }
            }
            catch (Exception e)
            {
                // A missing panorama or route view model restarts the app from the splash screen.
                // The exception is logged either way.
                if(_vm == null || _vm.MyRouteViewModel == null){
                    restart(Context);
                }
                Bundle Params = new Bundle();
                Params.PutString("Message", e.Message);
                Params.PutString("InnerException", e.InnerException?.ToString());
                Params.PutString("Stacktrace", e.StackTrace);
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                firebaseAnalytics.LogEvent("RouteFragmentOnResume", Params);
            }
        }

        /// <summary>
        /// Starts the splash screen as a new task with ClearTop and finishes the hosting activity,
        /// so the app restarts from its entry screen.
        /// </summary>
        public void restart(Context context)
        {
            var intent = new Intent(context, typeof(SplashScreen));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
            StartActivity(intent);
            Activity.Finish();

        }

        public override void OnPause()
        {  
            // End jumps the animator to its end value and stops it. The handler is then detached
            // so no further colour updates reach the button.
            if (_startTaskButtonColorAnimation != null)
            {
                _startTaskButtonColorAnimation.End();
                _startTaskButtonColorAnimation.Update -= ColorAnimation_Update;
            }

            // Only the confirmed-route subscription is dropped here. MyRouteViewModel stays
            // subscribed until OnDestroyView, so SMS and call requests are still handled while
            // paused.
            if (_currentConfirmedRouteViewModel != null)
            {
                _currentConfirmedRouteViewModel.PropertyChanged -= ConfirmedRouteViewModel_PropertyChanged;
            }

            base.OnPause();
        }

        public override void OnDestroyView()
        {
            if (_vm?.MyRouteViewModel != null)
            {
                _vm.MyRouteViewModel.PropertyChanged -= MyRouteViewModelOnPropertyChanged;
            }
            // The adapter stays subscribed to the route's reloads until it is disposed.
            _confirmedRouteAdapter?.Dispose();

            base.OnDestroyView();
        }

        /// <summary>
        /// Each frame's animated value is an ARGB int from ArgbEvaluator and is applied as the
        /// button's text colour.
        /// </summary>
        private void ColorAnimation_Update(object sender, ValueAnimator.AnimatorUpdateEventArgs e)
        {
            _startTaskButton.SetTextColor(new Color((int)e.Animation.AnimatedValue));
        }

        /// <summary>
        /// Builds one popup per floating button. The add and menu buttons share the same two
        /// actions, and the sync button has its own two. Each popup is created once here and shown
        /// on each click.
        /// </summary>
        private void SetupConfirmedRouteMenu(View view)
        {
            int[] fabs = {
                Resource.Id.addFab,
                Resource.Id.menuFab
            };

            foreach (int fabId in fabs)
            {
                var fab = view.FindViewById<View>(fabId);
                // Each button gets its own PopupMenu anchored to it, so the same items appear next
                // to whichever button was tapped.
                var addActionsPopupMenu = new PopupMenu(Activity, fab);
                addActionsPopupMenu.Menu.Add(0, AddNewCollectionMenuItemId, 0, Resources.GetString(Resource.String.MyRoute_NewCollection));
                addActionsPopupMenu.Menu.Add(0, CreateRunsheetMenuItemId, 1, Resources.GetString(Resource.String.MyRoute_CreateRunsheet));

                addActionsPopupMenu.MenuItemClick += (sender, args) =>
                {
                    switch (args.Item.ItemId)
                    {
                        case AddNewCollectionMenuItemId:
                            _vm.NewCollection();
                            break;
                        case CreateRunsheetMenuItemId:
                            _vm.GoToRunsheets();
                            break;

                    }
                };

                fab.Click += (o, eventArgs) =>
                {
                    // The popup is not shown while the activity is finishing.
                    if (!Activity.IsFinishing)
                    {
                        addActionsPopupMenu.Show();
                    }
                };
            }

            var syncFab = view.FindViewById<View>(Resource.Id.syncFab);
            var syncActionsPopupMenu = new PopupMenu(Activity, syncFab);
            // The sync menu ids 0 and 1 are local to this menu. They do not clash with the add
            // menu's constants because each menu dispatches only its own clicks.
            syncActionsPopupMenu.Menu.Add(0, 0, 0, Resources.GetString(Resource.String.TopMenu_Sync));
            syncActionsPopupMenu.Menu.Add(0, 1, 1, Resources.GetString(Resource.String.RouteFragment_SyncImages));
            syncActionsPopupMenu.MenuItemClick += (sender, args) =>
            {
                switch (args.Item.ItemId)
                {
                    case 0:
                        _vm.Sync.Execute(null);
                        break;

                    case 1:
                        // Image sync is started through null-conditional access and is not
                        // awaited. The analytics event is logged right after it starts.
                        _vm?.MyRouteViewModel?.ConfirmedRouteViewModel?.ManuallySyncImagesAsync();
                        FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Activity);
                        firebaseAnalytics.LogEvent("Sync_Images", null);
                        break;
                }
            };

            syncFab.Click += (o, eventArgs) =>
            {
                if (!Activity.IsFinishing)
                {
                    try
                    {
                        syncActionsPopupMenu.Show();
                    }
                    catch (ObjectDisposedException)
                    {
                        // If the stored popup was disposed, an identical menu is rebuilt against
                        // the current sync button and shown. The rebuilt menu lives only for this
                        // click.
                        var newSyncFab = view.FindViewById<View>(Resource.Id.syncFab);
                        var newSyncActionsPopupMenu = new PopupMenu(Activity, newSyncFab);
                        newSyncActionsPopupMenu.Menu.Add(0, 0, 0, Resources.GetString(Resource.String.TopMenu_Sync));
                        newSyncActionsPopupMenu.Menu.Add(0, 1, 1, Resources.GetString(Resource.String.RouteFragment_SyncImages));
                        newSyncActionsPopupMenu.MenuItemClick += (sender, args) =>
                        {
                            switch (args.Item.ItemId)
                            {
                                case 0:
                                    _vm.Sync.Execute(null);
                                    break;

                                case 1:
                                    _vm?.MyRouteViewModel?.ConfirmedRouteViewModel?.ManuallySyncImagesAsync();
                                    FirebaseAnalytics syncAnalytics = FirebaseAnalytics.GetInstance(Activity);
                                    syncAnalytics.LogEvent("Sync_Images", null);
                                    break;
                            }
                        };

                        newSyncActionsPopupMenu.Show();
                    }
                }
            };
        }

        /// <summary>
        /// Routes MyRouteViewModel changes by property name. A non-null SmsTask or CallTask opens a
        /// number picker, a new ConfirmedRouteViewModel is pushed into its adapter and
        /// re-subscribed, and a new ConfirmRouteViewModel goes to the time-slot adapter. Null
        /// names, null tasks and exceptions are ignored.
        /// </summary>
        private void MyRouteViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            try
            {
                if (_vm?.MyRouteViewModel != null)
                {
                    if (!string.IsNullOrEmpty(args?.PropertyName))
                    {
                        if (args.PropertyName == nameof(_vm.MyRouteViewModel.SmsTask))
                        {
                            if (_vm.MyRouteViewModel.SmsTask != null)
                            {
                                ShowSelectorDialog(
                                    _vm.MyRouteViewModel.Sms,
                                    Resources.GetString(Resource.String.MyRoute_SMSCustomer),
                                    _vm?.MyRouteViewModel?.SmsTask);
                            }
                        }
                        else if (args.PropertyName == nameof(_vm.MyRouteViewModel.CallTask))
                        {
                            if (_vm.MyRouteViewModel.CallTask != null)
                            {
                                // Call state is recorded on the panorama view model before the
                                // picker opens. The chosen number is stored later by
                                // ShowSelectorDialog.
                                _vm.isCalling = true;
                                _vm.callCustomer = _vm.MyRouteViewModel.CallTask.Customer;
                                // Unlike SMS, this action reads CallTask's customer again when a
                                // number is picked, so it uses whatever CallTask holds at that
                                // moment.
                                ShowSelectorDialog(
                                    (string s) => { 
                                        _vm?.MyRouteViewModel?.Call(s, _vm?.MyRouteViewModel?.CallTask?.Customer); 
                                    },
                                    Resources.GetString(Resource.String.MyRoute_CallCustomer),
                                    _vm?.MyRouteViewModel?.CallTask);
                            }
                        }
                        else if (args.PropertyName == nameof(_vm.MyRouteViewModel.ConfirmedRouteViewModel))
                        {
                            // A null replacement leaves the adapter on its previous route, while
                            // AttachConfirmPiecesDialog still detaches and ends up attached to
                            // nothing.
                            if (_confirmedRouteAdapter != null && _vm.MyRouteViewModel.ConfirmedRouteViewModel != null)
                            {
                                _confirmedRouteAdapter.ViewModel = _vm.MyRouteViewModel.ConfirmedRouteViewModel;
                            }

                            AttachConfirmPiecesDialog();
                        }
                        else if (args.PropertyName == nameof(_vm.MyRouteViewModel.ConfirmRouteViewModel))
                        {
                            _timeSlotsRouteAdapter.ViewModel = _vm.MyRouteViewModel.ConfirmRouteViewModel;
                        }
                    }
                }
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Moves the ConfirmPieces listener from the tracked route to the current one. Removing
        /// first means repeated calls never leave two handlers on one view model.
        /// </summary>
        private void AttachConfirmPiecesDialog()
        {
            // Detach from previous route
            if (_currentConfirmedRouteViewModel != null)
            {
                _currentConfirmedRouteViewModel.PropertyChanged -= ConfirmedRouteViewModel_PropertyChanged;
            }

            // Attach to new route
            _currentConfirmedRouteViewModel = _vm.MyRouteViewModel.ConfirmedRouteViewModel;
            if (_currentConfirmedRouteViewModel != null)
            {
                _currentConfirmedRouteViewModel.PropertyChanged += ConfirmedRouteViewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// Opens a ConfirmPiecesDialog when the tracked route raises ConfirmPieces with a non-null
        /// value. Both the value and the dialog's view model come from _vm's current
        /// ConfirmedRouteViewModel, not from sender.
        /// </summary>
        private void ConfirmedRouteViewModel_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            try
            {
                // The ConfirmedRouteViewModel may notify confirmed pieces dialog
                if (args.PropertyName == nameof(_vm.MyRouteViewModel.ConfirmedRouteViewModel.ConfirmPieces))
                {
                    if (_vm.MyRouteViewModel.ConfirmedRouteViewModel.ConfirmPieces == null)
                    {
                        return;
                    }

                    // No dialog is shown while the activity is finishing.
                    if (!Activity.IsFinishing)
                    {
                        var confirmPiecesDialog = new ConfirmPiecesDialog(_vm.MyRouteViewModel.ConfirmedRouteViewModel);

                        confirmPiecesDialog.Show(Activity.SupportFragmentManager, "ConfirmPiecesDialog");
                    }
                }
            }
            catch (Exception toolbarEx)
            {
                // This is logged under the same ToolbarCrash event name as the view-model lookup
                // in OnCreateView.
                Bundle toolbarParms = new Bundle();
                toolbarParms.PutString("Message", toolbarEx.Message);
                toolbarParms.PutString("InnerException", toolbarEx.InnerException?.ToString());
                toolbarParms.PutString("Stacktrace", toolbarEx.StackTrace);
                FirebaseAnalytics firebaseAnalyticsToolbar = FirebaseAnalytics.GetInstance(Context);
                firebaseAnalyticsToolbar.LogEvent("ToolbarCrash", toolbarParms);
            }
        }

        /// <summary>
        /// Shows a single-choice list of the task's phone numbers with the first one preselected.
        /// On Select it passes the checked number to onSelectAction and stores it in callNumber.
        /// With no numbers it shows a warning instead, and failures are logged as
        /// ShowSelectorDialog.
        /// </summary>
        private void ShowSelectorDialog(Action<string> onSelectAction, string actionToPerform, StartedTaskViewModel task)
        {
            try
            {
                
                    var phoneNumbers = task.PhoneNumbers?
                        .Select(t => t.PhoneNumber)
                        .ToArray();
                    
                    // Example: with two numbers the dialog opens with index 0 checked. Choosing
                    // the second and pressing Select passes phoneNumbers[1] to the action and to
                    // callNumber.
                    if (task.PhoneNumbers.Count > 0)
                    {
                        // The dialog is built only when the message box service accepts the
                        // activity's state.
                        if (Droid.Platform.MessageBoxService.isValidState(Activity))
                        {
                            try
                            {   
                                var builder = new AlertDialog.Builder(Activity);
                                builder.SetTitle(_translationService.Format("MyRoute_ActionToPerform", actionToPerform));
                                // The selection listener is empty because the choice is read from
                                // the list's CheckedItemPosition when Select is pressed.
                                builder.SetSingleChoiceItems(phoneNumbers, 0, (s, a) => { /* nothing here */
                                });
                                builder.SetPositiveButton(GetString(Resource.String.General_Select),
                                    (sender, args) =>
                                    {
                                        // The click sender is the dialog itself, which gives
                                        // access to its list view.
                                        var alertDialog = (AlertDialog)sender;

                                        onSelectAction(phoneNumbers[alertDialog.ListView.CheckedItemPosition]);
                                        _vm.callNumber = phoneNumbers[alertDialog.ListView.CheckedItemPosition];
                                    });
                                builder.SetCancelable(true);
                                builder.Create().Show();
                            }
                            catch (Exception selectDialogEx) {
                                Bundle selectParms = new Bundle();
                                selectParms.PutString("Message", selectDialogEx.Message);
                                selectParms.PutString("InnerException", selectDialogEx.InnerException?.ToString());
                                selectParms.PutString("Stacktrace", selectDialogEx.StackTrace);
                                FirebaseAnalytics selectAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                                selectAnalytics.LogEvent("ShowSelectorDialog", selectParms);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // With an empty list a translated warning is shown instead, and any
                            // error from showing it is swallowed.
                            _messageBoxService.ShowError(
                                _translationService.Format("Messages_Warning"),
                                _translationService.Format("MyRoute_NoPhoneNumberTitle"));
                        }
                        catch
                        { }
                    }
                
            }
            catch (Exception alertDialogEx)
            {
                Bundle topParms = new Bundle();
                topParms.PutString("Message", alertDialogEx.Message);
                topParms.PutString("InnerException", alertDialogEx.InnerException?.ToString());
                topParms.PutString("Stacktrace", alertDialogEx.StackTrace);
                FirebaseAnalytics topAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                topAnalytics.LogEvent("ShowSelectorDialog", topParms);
            }
        }
        /// <summary>
        /// The scroll is posted to the recycler's queue so it runs after pending layout work.
        /// childPosition is a position in the adapter.
        /// </summary>
        public void ScrollToTask(int childPosition)
        {
            _confirmedRouteRecyclerView.Post(new Action(() => { 
                _confirmedRouteRecyclerView.SmoothScrollToPosition(childPosition); 
            }));
        }

        /// <summary>
        /// The same posted smooth scroll, fixed at position 0. It is used by the start-task button
        /// and by OnResume.
        /// </summary>
        private void ScrollToTopOfConfirmedRecyclerView()
        {
            _confirmedRouteRecyclerView.Post(new Action(() => { 
                _confirmedRouteRecyclerView.SmoothScrollToPosition(0); 
            }));
        }

        /// <summary>
        /// Always reports false.
        /// </summary>
        public bool IsAtTopOfList {
            get { return false; }
        }

        /// <summary>
        /// Raised from OnResume when the started-task count has changed, with null event arguments.
        /// </summary>
        public event EventHandler CloseSearchPopupRequested;
    }
}
