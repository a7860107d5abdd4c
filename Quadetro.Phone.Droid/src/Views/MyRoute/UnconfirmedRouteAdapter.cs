using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Quadetro.Phone.Droid.Views.MyRoute
{
    /// <summary>
    /// Adapter of the unconfirmed route list. The route screen only declares a field of it; the
    /// time-slot and next-task adapters show the unconfirmed route with the holders below.
    /// </summary>
    public abstract class UnconfirmedRouteAdapter : RecyclerView.Adapter
    {
    }

    /// <summary>
    /// A header row whose text the adapters set directly; the header layout's root is a TextView.
    /// </summary>
    public class UnconfirmedRouteHeaderViewHolder : RecyclerView.ViewHolder
    {
        public UnconfirmedRouteHeaderViewHolder(TextView headerTextView)
            : base(headerTextView)
        {
            HeaderTextView = headerTextView;
        }

        public TextView HeaderTextView { get; }
    }

    /// <summary>
    /// A task row bound through its own binding context, whose DataContext is the row's task.
    /// </summary>
    public class UnconfirmedRouteItemViewHolder : RecyclerView.ViewHolder
    {
        public UnconfirmedRouteItemViewHolder(View inflatedView, IMvxAndroidBindingContext bindingContext)
            : base(inflatedView)
        {
            BindingContext = bindingContext;
        }

        public IMvxAndroidBindingContext BindingContext { get; }
    }
}
