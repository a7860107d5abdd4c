/*
 * Shows the customer rating layout in a dialog titled with the view model's message and closes it
 * when the view model reports CustomerRatingDialogVisible as false. When the fragment is
 * destroyed, it unsubscribes and asks the view model to hide the dialog.
 */
using System.ComponentModel;
using Android.App;
using Android.OS;
using Quadetro.Phone.Core.ViewModelsCore;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;

namespace Quadetro.Phone.Droid.Controls
{
    public sealed class RateCustomerDialog : MvxDialogFragment
    {
        private readonly IRateCustomerDialogSupport _viewModel;

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet();
            var view = this.BindingInflate(Resource.Layout.layout_rate_customer, null);
            var builder = new AlertDialog.Builder(Activity);
            builder.SetView(view);
            builder.SetTitle(_viewModel.CustomerRatingDialogMessage);
            var dialog = builder.Create();
            ((ViewModelBase)_viewModel).PropertyChanged += _viewModel_PropertyChanged;
            return dialog;
        }

        public override void OnDestroy()
        {
            ((ViewModelBase)_viewModel).PropertyChanged -= _viewModel_PropertyChanged;
            _viewModel.HideCustomerRatingDialog();
            base.OnDestroy();
        }

        private void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_viewModel.CustomerRatingDialogVisible))
            {
                if (_viewModel.CustomerRatingDialogVisible == false)
                {
                    ((ViewModelBase)_viewModel).PropertyChanged -= _viewModel_PropertyChanged;
                    Dialog.Cancel();
                }
            }
        }
    }
}
