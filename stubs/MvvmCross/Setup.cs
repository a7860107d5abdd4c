// Stand-in for MvvmCross (not served here): the setup base that a platform setup extends.
using MvvmCross.Base;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.Location;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Core
{
    public abstract class MvxSetup
    {
        public IMvxApplication App { get; private set; }

        /// <summary>
        /// Builds a fresh container and registers, in this order: the main-thread dispatcher, file
        /// store, location watcher, target binding registry, platform services, view presenter and
        /// navigation service; fills the target factories; then creates and initializes the app,
        /// which registers its IMvxAppStart.
        /// </summary>
        public virtual void Initialize()
        {
            var ioc = MvxIoCProvider.Initialize();
            var dispatcher = CreateMainThreadDispatcher();
            ioc.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
            ioc.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(dispatcher);
            ioc.RegisterSingleton<IMvxFileStore>(new MvxFileStore(GetDataFolder()));
            ioc.RegisterSingleton<IMvxLocationWatcher>(new MvxLocationWatcher());
            var registry = new MvxTargetBindingFactoryRegistry();
            ioc.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
            InitializePlatformServices();
            InitializeViewPresenter();
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
            FillTargetFactories(registry);
            App = CreateApp();
            ioc.RegisterSingleton(App);
            App.Initialize();
        }

        /// <summary>Set its Post to run work on the platform's UI thread.</summary>
        protected virtual MvxMainThreadDispatcher CreateMainThreadDispatcher()
        {
            return new MvxMainThreadDispatcher();
        }

        /// <summary>Root folder of IMvxFileStore.</summary>
        protected abstract string GetDataFolder();

        protected virtual void InitializePlatformServices()
        {
        }

        protected virtual void InitializeViewPresenter()
        {
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(CreateViewPresenter());
        }

        protected abstract IMvxViewPresenter CreateViewPresenter();

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        protected abstract IMvxApplication CreateApp();
    }
}
