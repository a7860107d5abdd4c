/*
 * Shows a modal filter dialog for a view model derived from FilterScreenBase, with a status
 * spinner and an optional secondary spinner from fragment_filter_dialog. The caller sets the four
 * secondary-filter members before the dialog is created, because OnCreateDialog reads them to
 * fill, preselect and label the secondary spinner. OK writes both choices back and logs a
 * FilterOption analytics event, while Cancel only closes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Quadetro.Phone.Core;
using Quadetro.Phone.Core.ViewModelsCore;
using Firebase.Analytics;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using Xamarin.Essentials;

namespace Quadetro.Phone.Droid.Controls
{
    public sealed class FilterDialogFragment<T> : MvxDialogFragment where T : FilterScreenBase
    {
        /// <summary>
        /// Kept typed as T so HandleOkButton can set SelectedTaskFilter; the same instance is the
        /// ViewModel the layout's bindings use.
        /// </summary>
        private readonly T _vm;
        private MvxAppCompatSpinner _statusFilterSpinner;
        private MvxAppCompatSpinner _secondaryFilterSpinner;
        private TextView _secondaryFilterLabel;

        public string SecondaryFilterName { private get; set; }

        public Func<IList<string>> SecondaryFilterItemsSourceFunc { private get; set; }

        public Func<string> GetSecondaryFilterFunc { private get; set; }

        public Action<string> SetSecondaryFilterAction { private get; set; }

        public FilterDialogFragment(T vm)
        {
            _vm = vm;
            ViewModel = vm;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The binding context must exist before BindingInflate so the inflated layout's
            // bindings attach to the view model.
            this.EnsureBindingContextIsSet();

            var view = this.BindingInflate(Resource.Layout.fragment_filter_dialog, null);

            _secondaryFilterLabel = view.FindViewById<TextView>(Resource.Id.secondaryFilterLabel);

            _statusFilterSpinner = view.FindViewById<MvxAppCompatSpinner>(Resource.Id.filterSpinner);
            _secondaryFilterSpinner = view.FindViewById<MvxAppCompatSpinner>(Resource.Id.secondaryFilterSpinner);
            
            // Without an items function the adapter gets null and no preselection is made.
            _secondaryFilterSpinner.Adapter.ItemsSource = SecondaryFilterItemsSourceFunc?.Invoke();
            if (SecondaryFilterItemsSourceFunc != null)
            {
                // Preselects the current value by its index in a fresh call to the items function;
                // with items A, B, C and current B, index 1 is selected.
                _secondaryFilterSpinner.SetSelection(SecondaryFilterItemsSourceFunc().IndexOf(GetSecondaryFilterFunc()));
            }
            _secondaryFilterLabel.Text = SecondaryFilterName;

            if (Activity != null)
            {
                var builder = new AlertDialog.Builder(Activity);
                builder.SetView(view);
                builder.SetPositiveButton(GetString(Resource.String.All_ok), HandleOkButton);
                builder.SetNegativeButton(GetString(Resource.String.All_cancel), HandleCancelButton);
                builder.SetTitle(GetString(Resource.String.All_actions));

                return builder.Create();
            }

            // With no attached activity no dialog is built.
            return null;
        }

        private void HandleOkButton(object sender, DialogClickEventArgs args)
        {
            // The raw item at the selected position is cast to string, so both spinners' adapters
            // must hold strings.
            _vm.SelectedTaskFilter = (string)_statusFilterSpinner.Adapter.GetRawItem(_statusFilterSpinner.SelectedItemPosition);
            SetSecondaryFilterAction?.Invoke((string)_secondaryFilterSpinner.Adapter.GetRawItem(_secondaryFilterSpinner.SelectedItemPosition));
            Dialog.Cancel();
            var filter = FirebaseAnalytics.GetInstance(Activity);
            filter.LogEvent("FilterOption", null);
        }

        private void HandleCancelButton(object sender, DialogClickEventArgs args)
        {
            Dialog.Cancel();
        }
    }
}
