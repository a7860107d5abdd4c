// Stand-in of MvvmCross's Android side (not served here): the presenter that starts an activity for each view model request.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Presenters
{
    public interface IMvxAndroidViewPresenter : IMvxViewPresenter
    {
    }

    /// <summary>
    /// Shows a view model in the app's activity for it: the MvxActivity&lt;T&gt; whose T is its type,
    /// else the MvxActivity named after it (FooViewModel: FooView or FooActivity), else a plain
    /// MvxActivity, whose intent names the view model type (StandInHost.ScreenExtra). The instance
    /// the navigation built waits in a static table under an id that the intent carries, and the
    /// activity takes it in OnCreate.
    /// </summary>
    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        public const string ViewModelRequestIdKey = "MvxViewModelRequestId";

        private static readonly ConcurrentDictionary<string, IMvxViewModel> _waiting = new ConcurrentDictionary<string, IMvxViewModel>();
        private static int _nextId;

        private readonly IEnumerable<Assembly> _androidViewAssemblies;
        private readonly ConcurrentDictionary<Type, Type> _viewTypes = new ConcurrentDictionary<Type, Type>();

        /// <summary>With no assemblies, the app's assembly (Application.AppAssembly) is searched.</summary>
        public MvxAndroidViewPresenter(IEnumerable<Assembly> androidViewAssemblies)
        {
            _androidViewAssemblies = androidViewAssemblies;
        }

        public virtual Task<bool> Show(MvxViewModelRequest request)
        {
            ShowIntent(CreateIntentForRequest(request));
            return Task.FromResult(true);
        }

        /// <summary>Finishes the topmost activity showing the view model.</summary>
        public virtual Task<bool> Close(IMvxViewModel viewModel)
        {
            var activity = StandInHost.Stack.OfType<MvxActivity>().LastOrDefault(a => a.ViewModel == viewModel);
            activity?.Finish();
            return Task.FromResult(activity != null);
        }

        protected virtual Intent CreateIntentForRequest(MvxViewModelRequest request)
        {
            var viewType = _viewTypes.GetOrAdd(request.ViewModelType, FindViewType);
            var intent = new Intent(Application.Context, viewType);
            if (viewType == typeof(MvxActivity))
                intent.PutExtra(StandInHost.ScreenExtra, request.ViewModelType.FullName);
            if (request is MvxViewModelInstanceRequest instanceRequest)
            {
                var id = Interlocked.Increment(ref _nextId).ToString();
                _waiting[id] = instanceRequest.ViewModelInstance;
                intent.PutExtra(ViewModelRequestIdKey, id);
            }
            return intent;
        }

        /// <summary>Started from the top activity, else from the application context.</summary>
        protected virtual void ShowIntent(Intent intent, Bundle bundle = null)
        {
            ((Context)StandInHost.Top ?? Application.Context).StartActivity(intent);
        }

        /// <summary>The view model waiting for the activity this intent starts, removed from the table.</summary>
        internal static IMvxViewModel TakeViewModel(Intent intent)
        {
            var id = intent?.GetStringExtra(ViewModelRequestIdKey);
            return id != null && _waiting.TryRemove(id, out var viewModel) ? viewModel : null;
        }

        private Type FindViewType(Type viewModelType)
        {
            var activities = (_androidViewAssemblies ?? new[] { Application.AppAssembly })
                .SelectMany(a => a.GetTypes())
                .Where(t => typeof(MvxActivity).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
                .ToList();
            var name = viewModelType.Name.EndsWith("ViewModel") ? viewModelType.Name.Substring(0, viewModelType.Name.Length - "ViewModel".Length) : viewModelType.Name;
            return activities.FirstOrDefault(t => ViewModelTypeOf(t) == viewModelType)
                ?? activities.FirstOrDefault(t => ViewModelTypeOf(t) == null && (t.Name == name + "View" || t.Name == name + "Activity"))
                ?? typeof(MvxActivity);
        }

        private static Type ViewModelTypeOf(Type activityType)
        {
            for (var type = activityType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(MvxActivity<>))
                    return type.GetGenericArguments()[0];
            }
            return null;
        }
    }
}
