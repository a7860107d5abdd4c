/*
 * Offers the route's suggested next task in a dialog with a bound layout and a small map, where
 * the courier can confirm it or put it off. While the dialog is open, it follows the route view
 * model's PropertyChanged and closes itself once a replacement confirmed route has started tasks.
 * Confirming selects the suggested task and accepts related tasks, then starts the selection after
 * every resulting CanStartSelectedTasks change has arrived. OnCancel or OnDestroyView undo the
 * subscription and lookup flag set in OnCreateDialog.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Droid.Support;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;

namespace Quadetro.Phone.Droid.Controls
{
    public sealed class NextSuggestedTaskDialogFragment : MvxDialogFragment
    {
        private readonly MyRouteViewModel _vm;
        private LiteMapViewHolder _viewHolder;

        /// <summary>
        /// Keeps the view model in _vm for the event handlers and also hands it to MvvmCross as
        /// ViewModel for the bindings in the inflated layout.
        /// </summary>
        public NextSuggestedTaskDialogFragment(MyRouteViewModel vm)
        {
            _vm = vm;
            ViewModel = vm;
        }

        /// <summary>
        /// Leaves _vm null, so the first use of it in OnCreateDialog throws NullReferenceException,
        /// which that method turns into a null dialog.
        /// </summary>
        public NextSuggestedTaskDialogFragment()
        {
        }

        public bool CanCancelOnTouchOutside { get; set;} = true;

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            try
            {
                this.EnsureBindingContextIsSet();
                var view = this.BindingInflate(Resource.Layout.fragment_add_suggested_task, null);

                // Automatic related-task lookup is switched off while the dialog is open and
                // switched back on in OnCancel, or in OnDestroyView when the dialog goes away without a cancel.
                _vm.ConfirmedRouteViewModel.DisableAutomaticRelatedTaskLookup = true;
                // While automatic lookup is off, the suggested task's related tasks are requested
                // once here by hand.
                _vm.ConfirmedRouteViewModel.RelatedTasks.LookupForTask(_vm.ConfirmedRouteViewModel.SuggestedTask.Model, false, false, false);

                _vm.PropertyChanged += _vm_PropertyChanged;
                SetupMap(view);

                var builder = new AlertDialog.Builder(Activity);
                builder.SetView(view);
                builder.SetPositiveButton(GetString(Resource.String.buttonConfirm), HandleAddButton);
                builder.SetNegativeButton(GetString(Resource.String.buttonLater), HandleLaterButton);
                builder.SetTitle(GetString(Resource.String.labelSuggestedTask));
                var dialog = builder.Create();
                dialog.SetCanceledOnTouchOutside(CanCancelOnTouchOutside);
                return dialog;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        private void SetupMap(View view)
        {
            var mapView = view.FindViewById<Android.Gms.Maps.MapView>(Resource.Id.mapView);

            // A holder is built once and only for a task with a location; otherwise _viewHolder
            // stays null and the map view is left as inflated. The location is put on the
            // MapView's Tag before InitializeMapView runs.
            if ((_viewHolder == null) && _vm.ConfirmedRouteViewModel.SuggestedTask.HasLocation)
            {
                _viewHolder = new LiteMapViewHolder(mapView);
                _viewHolder.MapView.Tag = _vm.ConfirmedRouteViewModel.SuggestedTask.Location;
                _viewHolder.InitializeMapView();
            }
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            _vm.PropertyChanged -= _vm_PropertyChanged;
            _vm.ConfirmedRouteViewModel.DisableAutomaticRelatedTaskLookup = false;
            // With no holder (task without a location), the null-conditional skips disposal.
            _viewHolder?.MapView?.Dispose();
            base.OnCancel(dialog);
        } 

        public override void OnDestroyView()
        {
            // OnDestroyView can follow a cancel or come without one, so the unsubscribe and flag
            // reset are repeated here; removing an already removed handler does nothing.
            if (_vm != null)
            {
                _vm.PropertyChanged -= _vm_PropertyChanged;
                if (_vm.ConfirmedRouteViewModel != null)
                {
                    _vm.ConfirmedRouteViewModel.DisableAutomaticRelatedTaskLookup = false;
                }
            }
            base.OnDestroyView();
        }

        private void _vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if(e.PropertyName == nameof(MyRouteViewModel.ConfirmedRouteViewModel))
                {
                    if(_vm.ConfirmedRouteViewModel?.HasStartedTasks ?? false)
                    {
                        Dialog.Cancel();
                    }
                }
            }
            catch(Exception exception)
            {
                Log.Info("TAG", exception.Message);
            }
        }
        private void HandleLaterButton(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            // Cancel rather than Dismiss, so the fragment's OnCancel runs and restores the lookup
            // flag.
            Dialog.Cancel();
        }

        private void HandleAddButton(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            var route = _vm.ConfirmedRouteViewModel;
            // One answer is expected for the suggested task, plus one per route task whose Model
            // matches a related task. With two matches, answers starts at 3 and the start waits
            // for the third CanStartSelectedTasks change.
            var answers = 1;
            if (route.RelatedTasks.HasRelatedTasks)
            {
                answers += route.Tasks.Count(t => route.RelatedTasks.RelatedTasks.Any(r => r.Model == t.Model));
                route.RelatedTasks.AcceptRelatedTasks.Execute(null);
            }

            // Each selection (the related tasks' and the suggested task's) asks the courier first
            // and lands later, changing CanStartSelectedTasks once answered, so the start waits
            // for every answer and starts the tasks the courier took as one stop.
            PropertyChangedEventHandler startWhenSelected = null;
            startWhenSelected = (s, e) =>
            {
                // The handler removes itself on the last answer, so later changes can't start
                // tasks again; if CanStartSelectedTasks is false at that point, nothing starts.
                if (e.PropertyName == nameof(route.CanStartSelectedTasks) && --answers == 0)
                {
                    route.PropertyChanged -= startWhenSelected;
                    if (route.CanStartSelectedTasks)
                    {
                        route.StartSelectedTasksCommand.Execute(null);
                    }
                }
            };
            route.PropertyChanged += startWhenSelected;
            route.SuggestedTask.IsSelected = true;
            Dialog.Cancel();
        }
    }
}
