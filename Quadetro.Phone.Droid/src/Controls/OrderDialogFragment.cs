/*
 * Lets the user pick a task sort order from a single-choice list. The view model is dynamic, so
 * its TaskOrders and SelectedTaskOrder members are resolved only at runtime. A tap in the list
 * only moves _selectedIndex; Done writes the chosen entry back and logs an analytics event, while
 * Cancel leaves the order unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Firebase.Analytics;
using Microsoft.CSharp.RuntimeBinder;
using AndroidX.AppCompat.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Quadetro.Phone.Droid.Controls
{
    public sealed class OrderDialogFragment : AppCompatDialogFragment
    {
        private readonly dynamic _vm;
        private int _selectedIndex;
        private readonly IList<string> _taskList;

        public OrderDialogFragment(object vm)
        {
            _vm = vm;
            try
            {
                _taskList = Enumerable.ToList(_vm.TaskOrders);
                // IndexOf gives -1 when the current order isn't among TaskOrders, and the list
                // then opens with no row checked.
                _selectedIndex = _taskList.IndexOf(_vm.SelectedTaskOrder);
            }
            catch (RuntimeBinderException ex) // Got Microsoft.CSharp.RuntimeBinder.RuntimeBinderException here. Details not known. The exception is catched and re-thrown for further investigation.
            {
                throw new ArgumentOutOfRangeException(nameof(vm), ex);
            }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if(Activity != null)
            {
                var builder = new AlertDialog.Builder(Activity);
                builder.SetSingleChoiceItems(new ArrayAdapter<string>(Activity, Resource.Layout.support_simple_spinner_dropdown_item_with_textcolor_gray, Resource.Id.text1, _taskList), _selectedIndex, Handler);
                builder.SetPositiveButton(GetString(Resource.String.buttonDone), HandleOkButton);
                builder.SetNegativeButton(GetString(Resource.String.buttonCancel), HandleCancelButton);
                builder.SetTitle(GetString(Resource.String.labelSortBy));
                return builder.Create();
            }

            // Without an Activity, no dialog is built.
            return null;
        }

        private void Handler(object sender, DialogClickEventArgs args)
        {
            // Which is the tapped row's index into _taskList.
            _selectedIndex = args.Which;
        }

        private void HandleCancelButton(object sender, DialogClickEventArgs e)
        {
            Dialog.Cancel();
        }

        private void HandleOkButton(object sender, DialogClickEventArgs e)
        {
            // If nothing was checked and nothing picked, _selectedIndex is still -1 here and
            // the current order is kept.
            if (_selectedIndex >= 0)
                _vm.SelectedTaskOrder = _taskList[_selectedIndex];
            Dialog.Cancel();
            // The analytics event is logged after the cancel, with its name only and no
            // parameters.
            var analytics = FirebaseAnalytics.GetInstance(Activity);
            analytics.LogEvent("Sort_Option",null);
        }
    }
}
