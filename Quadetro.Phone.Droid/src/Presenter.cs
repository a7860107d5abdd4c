/*
 * Chooses Android Intent flags for each MvvmCross navigation request. Show first drops a repeat
 * request for the same view-model type that arrives within 1.5 seconds of the last accepted one,
 * tracked in static fields shared by all instances. Deliveries and collections screens open in a
 * new task with ClearTop. Requests carrying the dumpStack or clearTop presentation keys clear the
 * task or the top. Pre-Lollipop devices use SingleTop, and everything else goes to the base
 * presenter.
 */
using MvvmCross.Platforms.Android.Presenters;
using System.Collections.Generic;
using System.Reflection;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using System;
using Android.Content;
using Android.Icu.Lang;
using Android.OS;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.Collection;

namespace Quadetro.Phone.Droid
{
    public class Presenter : MvxAndroidViewPresenter
    {
        const string PresenterDumpBackStackKey = "dumpStack";
        const string PresenterClearTopFlag = "clearTop";
        private static Type _lastNavType = null;
        private static DateTime _lastNavDate = DateTime.MinValue;
        public Presenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }
        public override async Task<bool> Show(MvxViewModelRequest request)
        {
            // For example, two requests for the same screen 800 ms apart return false for the
            // second, while one at 1600 ms, or one for a different type, proceeds.
            if (_lastNavType == request.ViewModelType)
                if ((DateTime.Now - _lastNavDate).TotalMilliseconds < 1500)
                    return false;

            // Only accepted requests update the record, so a suppressed repeat does not extend the
            // window.
            _lastNavType = request.ViewModelType;
            _lastNavDate = DateTime.Now;

            if (request.ViewModelType == typeof(DeliveriesViewModel) || request.ViewModelType == typeof(CollectionsViewModel))
            {
                // To avoid carriers clicks
                var intent = CreateIntentForRequest(request);
                intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                ShowIntent(intent);
                return true;
            }

            // Only the key's presence matters and its value is ignored; a null PresentationValues
            // skips this branch.
            if (request.PresentationValues?.TryGetValue(PresenterDumpBackStackKey, out _) == true)
            {
                var intent = CreateIntentForRequest(request);
                intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                ShowIntent(intent);
                return true;
            }

            if (request.PresentationValues?.TryGetValue(PresenterClearTopFlag, out _) == true)
            {
                var intent = CreateIntentForRequest(request);
                intent.SetFlags(ActivityFlags.ClearTop);
                ShowIntent(intent);
                return true;
            }

            // Checked after the presentation keys, so those keys take precedence on old devices as
            // well.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
            {
                var intent = CreateIntentForRequest(request);
                intent.SetFlags(ActivityFlags.SingleTop);
                ShowIntent(intent);
                return true;
            }

            await base.Show(request);
            return true;
        }
    }
}
