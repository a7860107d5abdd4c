// Stand-in of MvvmCross's Android side (not served here): the view-model-backed activities and the splash screen that runs the setup.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    public interface IMvxAndroidViewsContainer
    {
    }

    public class MvxAndroidViewsContainer : IMvxAndroidViewsContainer
    {
    }

    /// <summary>
    /// Takes its view model from the intent (the instance the presenter was handed); the presenter
    /// also shows this class itself for a view model that has no view of its own.
    /// </summary>
    public class MvxActivity : AppCompatActivity, IMvxBindingContextOwner, IMvxLayoutInflaterHolder, IMvxDataConsumer
    {
        public MvxActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this, this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        /// <summary>The view model type built when the intent brings none.</summary>
        internal virtual Type ViewModelType => null;

        protected virtual void OnViewModelSet()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var viewModel = MvxAndroidViewPresenter.TakeViewModel(Intent);
            if (viewModel == null && ViewModelType != null)
            {
                viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(ViewModelType);
                viewModel.Prepare();
                viewModel.Initialize();
            }
            if (viewModel != null)
                ViewModel = viewModel;
        }

        protected override void OnResume()
        {
            base.OnResume();
            ViewModel?.ViewAppeared();
        }

        protected override void OnStop()
        {
            base.OnStop();
            ViewModel?.ViewDisappeared();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ViewModel?.ViewDestroy(IsFinishing);
        }

        /// <summary>Inflates through the binding context.</summary>
        public override void SetContentView(int layoutResID)
        {
            SetContentView(this.BindingInflate(layoutResID, null));
        }
    }

    public class MvxActivity<TViewModel> : MvxActivity where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => base.ViewModel as TViewModel;
            set => base.ViewModel = value;
        }

        internal override Type ViewModelType => typeof(TViewModel);
    }

    /// <summary>
    /// Runs a fresh TSetup when the host has just started the app (this splash is the only
    /// activity: StandInHost.Start ends everything before it), then the app start.
    /// </summary>
    public abstract class MvxSplashScreenActivity<TSetup, TApp> : MvxActivity
        where TSetup : MvxAndroidSetup, new()
        where TApp : IMvxApplication
    {
        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            if (Mvx.IoCProvider == null || StandInHost.Stack.Count <= 1)
                new TSetup().Initialize();

            base.OnCreate(bundle);
            SetContentView(_resourceId);
            var start = RunAppStartAsync(bundle);
            if (start.IsFaulted)
                start.GetAwaiter().GetResult();
        }

        /// <summary>Starts the registered app start unless it has already started.</summary>
        protected virtual async Task RunAppStartAsync(Bundle bundle)
        {
            if (Mvx.TryResolve(out IMvxAppStart appStart) && !appStart.IsStarted)
                await appStart.StartAsync(GetAppStartHint(bundle));
        }

        protected virtual object GetAppStartHint(object hint = null)
        {
            return hint;
        }
    }
}
