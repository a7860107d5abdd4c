// Stand-in of MvvmCross's Android side (not served here): view-model-backed fragments and dialog fragments, and the fragment presentation attribute.
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    /// <summary>Read by no one here: the fragments are hosted by their activity.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxFragmentPresentationAttribute : Attribute
    {
        public Type ViewModelType { get; set; }
    }
}

namespace MvvmCross.Platforms.Android.Views.Fragments
{
    public interface IMvxFragmentView : IMvxBindingContextOwner, IMvxDataConsumer
    {
    }

    public static class MvxFragmentExtensions
    {
        /// <summary>Gives the fragment a binding context over its activity, with its data context, if it has none.</summary>
        public static void EnsureBindingContextIsSet(this IMvxFragmentView fragment)
        {
            if (fragment.BindingContext != null)
                return;

            Context context = ((AndroidX.Fragment.App.Fragment)fragment).Activity;
            var holder = context as IMvxLayoutInflaterHolder ?? new MvxSimpleLayoutInflaterHolder(LayoutInflater.From(context));
            fragment.BindingContext = new MvxAndroidBindingContext(context, holder, fragment.DataContext);
        }
    }

    /// <summary>The data context set before the binding context exists is handed to it when it is made.</summary>
    public class MvxFragment : AndroidX.Fragment.App.Fragment, IMvxFragmentView
    {
        private object _dataContext;

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                if (BindingContext != null)
                    BindingContext.DataContext = value;
            }
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set => DataContext = value;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet();
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }

    public class MvxDialogFragment : AndroidX.Fragment.App.DialogFragment, IMvxFragmentView
    {
        private object _dataContext;

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                if (BindingContext != null)
                    BindingContext.DataContext = value;
            }
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set => DataContext = value;
        }
    }
}
