/*
 * Lets the user apply or cancel changes to the next tasks cached by MainPanoramaViewModel.
 * Creating the dialog loads the cached tasks and inflates a bound layout. Apply calls
 * UpdateTasksInCache and Cancel reloads with NextTasksInCache. Both buttons raise DialogDismissed
 * and clear isVisible.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Views;
using Quadetro.Phone.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace Quadetro.Phone.Droid.Views
{
    public class NextTasksDialog : MvxDialogFragment {
        readonly MainPanoramaViewModel _vm;
        /// <summary>
        /// Starts true and is set false only inside the two button handlers.
        /// </summary>
        public bool isVisible = true;
        
        public event EventHandler DialogDismissed;

        public NextTasksDialog(MainPanoramaViewModel vm)
        {
            _vm = vm;
        }
        /// <summary>
        /// Leaves _vm null, so OnCreateDialog dismisses this instance if it is ever
        /// shown.
        /// </summary>
        public NextTasksDialog()
        {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (_vm == null)
            {
                DismissAllowingStateLoss();
                return base.OnCreateDialog(savedInstanceState);
            }

            // Cached next tasks are loaded before the bound layout is inflated below.
            _vm.NextTasksInCache();

            // BindingInflate needs a binding context, so one is ensured first.
            this.EnsureBindingContextIsSet();

            this.OnCreate(savedInstanceState);

            var builder = new AlertDialog.Builder(Activity);

            builder.SetTitle(Resource.String.Settings) 
                .SetPositiveButton(Activity.GetString(Resource.String.MyRoute_ApplyFilter),
                    (sender, args) =>
                    {
                        // Listeners are notified before the cache is updated.
                        DialogDismissed?.Invoke(sender, args);
                        _vm.UpdateTasksInCache();
                        isVisible = false;
                    })   
                .SetNegativeButton(Activity.GetString(Resource.String.Alert_Cancel),
                    (sender, args) =>
                    {
                        DialogDismissed?.Invoke(sender, args);
                        _vm.NextTasksInCache();
                        isVisible = false;
                    })
                .SetView(this.BindingInflate(Resource.Layout.dialog_attempt_weight, null));

            var dialog = builder.Create();
            // A touch outside the dialog does not close it, so it is meant to end through one of
            // the buttons, which are what raise DialogDismissed.
            dialog.SetCanceledOnTouchOutside(false);
            return dialog;
        }

        public override void OnPause() {
            base.OnPause();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
        }

    }
}
