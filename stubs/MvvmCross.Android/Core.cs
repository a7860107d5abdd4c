// Stand-in of MvvmCross's Android side (not served here): the Android setup and the platform services it registers.
using System.Threading;
using Android.App;
using Android.Content;
using MvvmCross.Base;
using MvvmCross.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Views;

namespace MvvmCross.Platforms.Android
{
    public interface IMvxAndroidGlobals
    {
        Context ApplicationContext { get; }
    }

    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    internal class MvxAndroidGlobals : IMvxAndroidGlobals
    {
        public Context ApplicationContext => Application.Context;
    }

    /// <summary>The activity on top of the host's stack.</summary>
    internal class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity => StandInHost.Top;
    }
}

namespace MvvmCross.Platforms.Android.Core
{
    /// <summary>
    /// The file store lives in the application context's FilesDir; work for the main thread goes to
    /// the synchronization context the setup runs on (the UI thread's), inline when already there.
    /// </summary>
    public abstract class MvxAndroidSetup : MvxSetup
    {
        protected override MvxMainThreadDispatcher CreateMainThreadDispatcher()
        {
            var ui = SynchronizationContext.Current;
            if (ui == null)
                return base.CreateMainThreadDispatcher();
            return new MvxMainThreadDispatcher
            {
                Post = work =>
                {
                    if (SynchronizationContext.Current == ui)
                        work();
                    else
                        ui.Post(_ => work(), null);
                }
            };
        }

        protected override string GetDataFolder()
        {
            return Application.Context.FilesDir.AbsolutePath;
        }

        protected override void InitializePlatformServices()
        {
            Mvx.IoCProvider.RegisterSingleton<IMvxAndroidGlobals>(new MvxAndroidGlobals());
            Mvx.IoCProvider.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
            Mvx.IoCProvider.RegisterSingleton(CreateViewsContainer(Application.Context));
        }

        protected virtual IMvxAndroidViewsContainer CreateViewsContainer(Context applicationContext)
        {
            return new MvxAndroidViewsContainer();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            return new MvxAndroidViewPresenter(null);
        }
    }
}
