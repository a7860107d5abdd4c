/*
 * Shows the bound notifications layout in a plain dialog that closes on an outside tap and is
 * dismissed whenever the fragment pauses.
 */
using Android.App;
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;

namespace Quadetro.Phone.Droid.Controls
{
    public class NotificationsDialogFragment : MvxDialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet();
            var view = this.BindingInflate(Resource.Layout.fragment_notifications, null);
            // The layout is inflated before this check; without an Activity, no dialog is
            // returned.
            if(Activity != null)
            {
                var builder = new AlertDialog.Builder(Activity);
                builder.SetView(view);
                var dialog = builder.Create();
                dialog.SetCanceledOnTouchOutside(true);
                return dialog;
            }

            return null;
        }

        public override void OnPause()
        {
            // Dismissing on every pause removes the dialog, so it isn't shown again after the
            // screen is left and resumed.
            Dismiss();
            base.OnPause();
        }
    }
}
