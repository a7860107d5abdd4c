using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Quadetro.Phone.Core.ViewModels.Messaging;
using Quadetro.Phone.Droid.Support;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace Quadetro.Phone.Droid.Views.Messaging
{
    /// <summary>
    /// The messaging pager's page of operation messages, bound to the screen's MessagingViewModel.
    /// </summary>
    [Register("OperationsMessagingFragment")]
    public class OperationsMessagingFragment : MvxFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // A page the pager recreated has lost its view model; the pager's adapter still holds it.
            if (ViewModel == null)
            {
                ViewModel = Common.GetViewModelFromViewPager(container as ViewPager, typeof(OperationsMessagingFragment));
            }

            base.OnCreateView(inflater, container, savedInstanceState);
            var root = this.BindingInflate(Resource.Layout.fragment_operations_messaging, null);
            // SendMessage is a method, not a command, so the button runs it here; its Enabled is bound to CanSendMessage.
            root.FindViewById(Resource.Id.sendButton).Click += (sender, args) => ((MessagingViewModel)ViewModel).OperationMessages.SendMessage();
            return root;
        }
    }
}
