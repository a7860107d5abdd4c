/*
 * MvvmCross Android startup for the phone app. It registers the app's platform services in the IoC
 * container before the core App is created, then starts analytics and routes unhandled exceptions
 * to it. It records the device locale's language when the views container is built. It supplies a
 * presenter that other code can also resolve, and adds custom binding targets so layouts can bind
 * extra control properties.
 */
using System;
using Android.Content;
using Android.Gms.Common;
using Android.Runtime;
using Android.Widget;
using Android.Graphics;
using AndroidX.CardView.Widget;
using Quadetro.Phone.Droid.Bindings;
using Quadetro.Phone.Droid.Controls;
using Quadetro.Phone.Droid.Platform;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ServiceLayers.Notifications;
using MvvmCross;
using MvvmCross.Logging;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.ViewModels;
using Formatting = Newtonsoft.Json.Formatting;
using Quadetro.Phone.Core;

namespace Quadetro.Phone.Droid
{
    public class Setup : MvxAndroidSetup
    {
        protected override MvvmCross.Platforms.Android.Views.IMvxAndroidViewsContainer CreateViewsContainer(Context applicationContext)
        {
            // The Locale's Language is the language code only (for example "en" without a region),
            // stored statically on DeviceInfo before any view is created.
            var appLanguage = applicationContext.Resources.Configuration.Locale;
            DeviceInfo.ApplicationLanguage = appLanguage.Language;
            return base.CreateViewsContainer(applicationContext);
        }

        protected override IMvxApplication CreateApp()
        {
            // RegisterType yields a new instance on each resolve, while the singleton
            // registrations below share one instance; the Lazy variants are built on first resolve
            // instead of immediately.
            Mvx.IoCProvider.RegisterType<IMessageBoxService, MessageBoxService>();
            Mvx.IoCProvider.RegisterType<IDeviceInfo, DeviceInfo>();
            Mvx.IoCProvider.RegisterType<ILocalDeviceDateTime, LocalDeviceDateTime>();
            Mvx.IoCProvider.RegisterType<ITaskPhotoResizer, TaskPhotoResizer>();
            Mvx.IoCProvider.RegisterType<IDevicePushNotifications, DevicePushNotifications>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IAnalytics, Analytics>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPhoneServices, PhoneServices>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INotificationService, NotificationService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IBeepService, BeepService>();
            // Analytics was constructed eagerly above, so this resolves that same instance and
            // starts it before the crash handler is attached.
            var appAnalytics = Mvx.IoCProvider.Resolve<IAnalytics>();
            appAnalytics?.Start();
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Scanheads.Scanheads.CheckScanHead(Android.App.Application.Context);
            return new App();
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var appAnalytics = Mvx.IoCProvider.Resolve<IAnalytics>();
            // The as-cast gives null when the thrown object is not an Exception.
            appAnalytics?.TrackException(e.ExceptionObject as Exception);
        }

        protected IMvxLog CreateDebugTrace()
        {
            return new DebugTrace();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // The concrete Presenter type is registered as a singleton, so resolving it returns
            // the same instance MvvmCross uses.
            var presenter = new Presenter(null);
            Mvx.IoCProvider.RegisterSingleton(presenter);
            return presenter;
        }

        protected override void FillTargetFactories(MvvmCross.Binding.Bindings.Target.Construction.IMvxTargetBindingFactoryRegistry registry)
        {
            // Each registration maps a control type and the property name used in binding
            // expressions to a factory for its target binding.
            registry.RegisterCustomBindingFactory<Controls.DatePicker>(
                "Value",
                datePicker => new DatePickerValueTargetBinding(datePicker));
            registry.RegisterCustomBindingFactory<TimePicker>(
                "Value",
                timePicker => new TimePickerValueTargetBinding(timePicker));
            registry.RegisterCustomBindingFactory<Controls.MapView>(
                "LocationString",
                mapView => new MapViewValueTargetBinding(mapView));
            registry.RegisterCustomBindingFactory<ImageButton>(
                "TintColor",
                view => new TintColorMvxTargetBinding(view));
            registry.RegisterCustomBindingFactory<CardView>(
                "CardBackgroundColor",
                view => new CardBackgroundColorMvxTargetBinding(view));
            // The base call keeps MvvmCross's built-in target bindings alongside the custom ones.
            base.FillTargetFactories(registry);
        }
    }
}
