/*
 * Shows a non-cancellable bound dialog, backed by a ConfirmedRouteViewModel, asking the user to
 * add or skip items that are not confirmed. The positive button is disabled when the dialog
 * appears and afterwards follows the view model's CanUpdateConfirmPieces through PropertyChanged;
 * each button runs its command and then closes the dialog. Subscriptions made in OnCreateDialog
 * are undone in OnDestroy.
 */
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Droid.Support;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Droid.Controls
{
    public class ConfirmPiecesDialog : MvxDialogFragment
    {
        readonly ConfirmedRouteViewModel _vm;
        AlertDialog _dialog;
        public ConfirmPiecesDialog(ConfirmedRouteViewModel vm)
        {
            _vm = vm;
        }
        /// <summary>
        /// For when Android recreates the fragment; _vm stays null, so OnCreateDialog dismisses
        /// such an instance.
        /// </summary>
        public ConfirmPiecesDialog()
        {
        }
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // Hands the view model to MvvmCross before the dialog's views are bound; it is null
            // when Android recreated the fragment.
            ViewModel = _vm;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (_vm == null)
            {
                DismissAllowingStateLoss();
                return base.OnCreateDialog(savedInstanceState);
            }

            // The binding context must exist before BindingInflate so that the layout binds to
            // _vm.
            this.EnsureBindingContextIsSet();
            var builder = new AlertDialog.Builder(Activity);
            var view = this.BindingInflate(Resource.Layout.confirmPiecesDialog, null);

            builder.SetView(view);
            builder.SetPositiveButton(GetString(Resource.String.add), HandleAddButton);
            builder.SetNegativeButton(GetString(Resource.String.skip), HandleLaterButton);
            builder.SetTitle(GetString(Resource.String.common_items_not_confirmed));
            // Non-cancellable on both builder and dialog, with outside touches ignored, so only
            // the two buttons close it.
            builder.SetCancelable(false);

            _dialog = builder.Create();
            _dialog.SetCancelable(false);
            _dialog.SetCanceledOnTouchOutside(false);
            _dialog.ShowEvent += Dialog_ShowEvent;

            _vm.PropertyChanged += _vm_PropertyChanged; 
            return _dialog;
        }

        private void _vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_vm.CanUpdateConfirmPieces))
            {
                // GetButton returns null until the dialog is shown, so changes before then are
                // skipped and Dialog_ShowEvent sets the initial disabled state.
                var button = _dialog.GetButton((int)DialogButtonType.Positive);
                if (button != null)
                {
                    button.Enabled = _vm.CanUpdateConfirmPieces;
                    button.SetTextColor(_vm.CanUpdateConfirmPieces ? Common.GetColor(Resource.Color.kohl) : Common.GetColor(Resource.Color.ashGrey));
                }
            }
        }

        private void Dialog_ShowEvent(object sender, System.EventArgs e)
        {
            var button = _dialog.GetButton((int)DialogButtonType.Positive);
            if(button != null)
            {
                button.Enabled = false;
                button.SetTextColor(Common.GetColor(Resource.Color.ashGrey));
            }
        }

        public override void OnDestroy()
        {
            // The handlers were attached only when _vm was present, so they are detached only
            // then.
            if (_vm != null)
            {
                _vm.PropertyChanged -= _vm_PropertyChanged;
                _dialog.ShowEvent -= Dialog_ShowEvent; 
            }
            base.OnDestroy();
        }

        private void HandleLaterButton(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            _vm.CancelConfirmPiecesCommand.Execute(null);
            Dialog.Cancel();
        }

        private void HandleAddButton(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            _vm.ConfirmPiecesCommand.Execute(null);
            Dialog.Cancel();
        }
    }
}
