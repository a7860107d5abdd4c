/*
 * Scans waybills for the next required tasks. OnViewModelSet picks an input source: a hardware
 * scanhead view when the device has one, otherwise a camera ZXing fragment placed into the layout.
 * Both feed ExternalInputCaptured, which passes each code to the view model on the UI thread.
 * Listeners on the view model and its RelatedTasks stop the camera from restarting while a message
 * box is up or related tasks have changed, and show a runsheet type picker when RunsheetTypes
 * changes. A filter button asks for a task type, then rebuilds the task list adapter.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using AndroidX.AppCompat.Widget;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Droid.Controls;
using Quadetro.Phone.Droid.Controls.BarcodeScanner;
using Quadetro.Phone.Droid.Platform;
using Quadetro.Phone.Droid.Scanheads;
using Quadetro.Phone.Droid.Views.MyRoute;
using Firebase.Analytics;
using ZXing;
using MvvmCross;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using AndroidX.RecyclerView.Widget;
using Quadetro.Phone.Core.ViewModels;
using MvvmCross.IoC;
using Mvx = MvvmCross.Mvx;
using AndroidX.Fragment.App;
using Android.Graphics.Drawables;

namespace Quadetro.Phone.Droid.Views.MyRoute
{
    [Activity(Label = "Next Task Shipments", Theme = "@style/AppRedTheme", ParentActivity = typeof(MainPanoramaView), ScreenOrientation = ScreenOrientation.Portrait)]
    public class MyRouteRequiredTaskScanningView : ExternalInputActivity<RequiredTaskScanningViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar _toolbar;

        ScanheadBarcodeScanner _scanheadBarcodeScanner;
        ZxingScannerHandlerFragment zxingScannerFrag;

        int _selectedIndex;

        MvxRecyclerView _nextTasksRouteRecycler;
        NextTasksRouteAdapter _nextTasksRouteAdapter;

        protected override void OnViewModelSet()
        {
            // Each branch inflates a different layout, and only the camera branch sets
            // zxingScannerFrag. The null checks below rely on that field staying null when a
            // scanhead is used.
            if (Scanheads.Scanheads.HasScanhead)
            {
                SetContentView(Resource.Layout.ViewMyRouteRequiredTaskScanning);
                _scanheadBarcodeScanner = FindViewById<ScanheadBarcodeScanner>(Resource.Id.scanhead_barcode_scanner);
                // Scanhead reads go through the same ExternalInputCaptured path as camera reads.
                _scanheadBarcodeScanner.WaybillNumberAvailable += ((sender, s) => ExternalInputCaptured(s));
            }
            else
            {
                SetContentView(Resource.Layout.ViewMyRouteRequiredTaskScanningNew);

                zxingScannerFrag = new ZxingScannerHandlerFragment();
                zxingScannerFrag.BarcodeDetected += ExternalInputCaptured;

                // Replace puts the scanner fragment into the barcode_scanner_fragment container.
                // Commit only schedules the transaction, so the fragment is not attached at once.
                SupportFragmentManager.BeginTransaction()
                   .Replace(Resource.Id.barcode_scanner_fragment, zxingScannerFrag)
                   .Commit();
            }

            ((INotifyPropertyChanged)ViewModel.RelatedTasks).PropertyChanged += ((sender, args) =>
            {
                // Only HasUpdatedRelatedTasks matters here. When it turns true, the camera stops
                // restarting after each read. Nothing in this view sets AutoRestartScan back to
                // true.
                if (args.PropertyName == nameof(ViewModel.RelatedTasks.HasUpdatedRelatedTasks))
                {
                    if (ViewModel.RelatedTasks.HasUpdatedRelatedTasks && zxingScannerFrag != null)
                    {
                        zxingScannerFrag.AutoRestartScan = false;
                    }
                }
            });


            ((INotifyPropertyChanged)ViewModel).PropertyChanged += ((sender, args) =>
            {
                // Any exception raised while handling a change is caught and discarded. If it
                // comes from building the picker, no picker is shown.
                try {
                    if (args.PropertyName == nameof(ViewModel.ShowingMessageBox))
                    {
                        if (ViewModel.ShowingMessageBox && zxingScannerFrag != null)
                        {
                            zxingScannerFrag.AutoRestartScan = false;
                        }
                    }
                    if (args.PropertyName == nameof(ViewModel.RunsheetTypes))
                    {
                        // When isValidState returns false, the RunsheetTypes change is ignored and
                        // no picker is built.
                        if (!MessageBoxService.isValidState(this)) { return; }
                        var picker = new AlertDialog.Builder(this);
                        picker.SetTitle(GetString(Resource.String.AppTitle_SetRunsheet));
                        // Items appear in RunsheetTypes order, so the tapped position a.Which
                        // indexes straight back into that list. For example, tapping the second
                        // description runs RunsheetTypes[1].NewRunsheetCommand2 with
                        // RunsheetTypes[1].Type.
                        picker.SetItems(ViewModel.RunsheetTypes.Select(x => x.Description).ToArray(),
                            (s, a) =>
                            {
                                ViewModel.RunsheetTypes[a.Which].NewRunsheetCommand2.Execute(ViewModel.RunsheetTypes[a.Which].Type);
                            });
                        
                        picker.Show();
                    }
                }
                catch { }
            });


            // The dialog offers the three translated options for Filter_All, delivery summary and
            // collection summary, with Cancel and Ok buttons, and awaits the user's answer.
            FindViewById<ImageButton>(Resource.Id.ToggleFilterbtn).Click += async (object sender, EventArgs args) =>
            {
                var trns = Mvx.IoCProvider.Resolve<ITranslationService>();

                var availableOptions = new List<string> {
                    trns.Format("Filter_All"),
                    trns.Format("Notification_DeliverySummaryFilter"),
                    trns.Format("Notification_CollectionSummaryFilter"),
                };

                DialogResult dialogResult = await Mvx.IoCProvider.Resolve<ServiceLayers.Platform.IMessageBoxService>()
                .ShowGeneralQuestion(title: trns.Format("Task_Type"), message: null, options: availableOptions, button1: trns.Format("Cancel"), button2: trns.Format("Ok"));

                // On Cancel the list is left as it is. On Ok the whole dialog result is handed to
                // the view model, then the recycler gets a new layout manager and adapter, set up
                // the same way as the initial list below.
                if (dialogResult.isOk)
                {
                    ViewModel.ShowFilterAsync(dialogResult);

                    _nextTasksRouteRecycler = FindViewById<MvxRecyclerView>(Resource.Id.lvWaybillsToConfirm);
                    _nextTasksRouteRecycler.SetLayoutManager(new LinearLayoutManager(this) { Orientation = AndroidX.RecyclerView.Widget.LinearLayoutManager.Vertical });
                    _nextTasksRouteAdapter = new NextTasksRouteAdapter(ViewModel, (IMvxAndroidBindingContext)BindingContext, this);
                    _nextTasksRouteRecycler.SetAdapter(_nextTasksRouteAdapter);
                }
            };


            _toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.viewToolbar);
            SetSupportActionBar(_toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetTitle(Resource.String.Settings);


            // The initial task list uses a vertical linear layout. Its adapter receives the view
            // model, the MvvmCross binding context and this activity.
            _nextTasksRouteRecycler = FindViewById<MvxRecyclerView>(Resource.Id.lvWaybillsToConfirm);
            _nextTasksRouteRecycler.SetLayoutManager(new LinearLayoutManager(this) { Orientation = AndroidX.RecyclerView.Widget.LinearLayoutManager.Vertical });
            _nextTasksRouteAdapter = new NextTasksRouteAdapter(ViewModel, (IMvxAndroidBindingContext)BindingContext, this);
            _nextTasksRouteRecycler.SetAdapter(_nextTasksRouteAdapter);


        }

        /// <summary>
        /// Both input sources call this. The view-model update and the fragment's AddCompleted run
        /// on the UI thread, and AddCompleted is skipped when no camera fragment exists.
        /// </summary>
        public override void ExternalInputCaptured(string str)
        {
            RunOnUiThread(() =>
            {
                ViewModel.WaybillAvailable(str);
                zxingScannerFrag?.AddCompleted();
            });
        }
    }
}
