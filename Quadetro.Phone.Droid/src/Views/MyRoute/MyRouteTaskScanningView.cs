/*
 * Confirms task waybills by scanning. It uses a scanhead view when the device has one, otherwise a
 * camera ZXing fragment, and each read reaches the view model through ExternalInputCaptured on the
 * UI thread. Property-change listeners stop camera auto-restart when related tasks update or a
 * message box opens, and show a runsheet type picker when RunsheetTypes changes. The confirmation
 * list is a bound list view with an empty-state label.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Droid.Controls;
using Quadetro.Phone.Droid.Controls.BarcodeScanner;
using Quadetro.Phone.Droid.Platform;
using Quadetro.Phone.Droid.Scanheads;
using Quadetro.Phone.Droid.Views.MyRoute;
using Firebase.Analytics;
using ZXing;

namespace Quadetro.Phone.Droid.Views.MyRoute
{
    [Activity(Label = "Confirm Task Shipments", Theme = "@style/AppRedTheme", ParentActivity = typeof(MainPanoramaView), ScreenOrientation = ScreenOrientation.Portrait)]
    public class MyRouteTaskScanningView : ExternalInputActivity<Core.ViewModels.MyRoute.TaskScanningViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar _toolbar;

        ScanheadBarcodeScanner _scanheadBarcodeScanner;
        ZxingScannerHandlerFragment zxingScannerFrag;


        protected override void OnViewModelSet()
        {
            // The two branches inflate different layouts, and only the camera branch creates
            // zxingScannerFrag. Later null checks treat a null fragment as meaning a scanhead is
            // in use.
            if (Scanheads.Scanheads.HasScanhead)
            {
                SetContentView(Resource.Layout.ViewMyRouteTaskScanningNew);
                _scanheadBarcodeScanner = FindViewById<ScanheadBarcodeScanner>(Resource.Id.scanhead_barcode_scanner);
                _scanheadBarcodeScanner.WaybillNumberAvailable += ((sender, s) => ExternalInputCaptured(s));
            }
            else
            {
                SetContentView(Resource.Layout.ViewMyRouteTaskScanning);

                zxingScannerFrag = new ZxingScannerHandlerFragment();
                zxingScannerFrag.BarcodeDetected += ExternalInputCaptured;

                SupportFragmentManager.BeginTransaction()
                     .Replace(Resource.Id.barcode_scanner_fragment, zxingScannerFrag)
                     .Commit();
            }

            ((INotifyPropertyChanged)ViewModel.RelatedTasks).PropertyChanged += ((sender, args) =>
            {
                // Once HasUpdatedRelatedTasks becomes true, the camera no longer restarts after
                // each read. This view never switches the restart back on.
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
                if (args.PropertyName == nameof(ViewModel.ShowingMessageBox))
                {
                    if (ViewModel.ShowingMessageBox && zxingScannerFrag != null)
                    {
                        zxingScannerFrag.AutoRestartScan = false;
                    }
                }
                // Unlike the required-task screen, this handler has no try/catch, so an exception
                // while building the picker is not caught here.
                if (args.PropertyName == nameof(ViewModel.RunsheetTypes)) {
                    if (!MessageBoxService.isValidState(this)) { return; }
                    var picker = new AlertDialog.Builder(this);
                    picker.SetTitle(GetString(Resource.String.AppTitle_SetRunsheet));
                    picker.SetItems(ViewModel.RunsheetTypes.Select(x => x.Description).ToArray(),
                        (s, a) =>
                        {
                            // a.Which is the tapped row's position, and rows follow RunsheetTypes
                            // order. Tapping row 0 therefore runs
                            // RunsheetTypes[0].NewRunsheetCommand2 with RunsheetTypes[0].Type.
                            ViewModel.RunsheetTypes[a.Which].NewRunsheetCommand2.Execute(ViewModel.RunsheetTypes[a.Which].Type);
                        });
                    picker.Show();
                }
            });


            _toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.viewToolbar);
            SetSupportActionBar(_toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetTitle(Resource.String.AppTitle_ConfirmTask);

            var lvWaybillsToConfirm = FindViewById<MvvmCross.Platforms.Android.Binding.Views.MvxListView>(Resource.Id.lvWaybillsToConfirm);

            // When the bound list has no items, the list view shows txtNoData in its place.
            lvWaybillsToConfirm.EmptyView = FindViewById<TextView>(Resource.Id.txtNoData);
        }

        /// <summary>
        /// Scanhead and camera reads both end here. The view-model call runs on the UI thread, and
        /// the camera is told the read is done only when the fragment exists.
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
