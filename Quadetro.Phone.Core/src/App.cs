/*
 * Sets up the MvvmCross container for the whole app at startup and names the first screen.
 * Interfaces registered with RegisterType get a new instance on every resolve.
 * ConstructAndRegisterSingleton builds its one instance right at that line, while
 * LazyConstructAndRegisterSingleton waits until the first resolve. Eager singletons are built in
 * sequence, so anything their constructors ask for must already be resolvable when their line
 * runs, and the order of the eager lines matters.
 */
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.ViewModels;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Messaging;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers;
using Quadetro.Phone.ServiceLayers.AddressSearch;
using Quadetro.Phone.ServiceLayers.Onboarding;
using Quadetro.Phone.ServiceLayers.PushNotifications;
using Quadetro.Phone.ServiceLayers.Redelivery;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.Validator;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Mappers;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.Core
{
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            // Setup IOC for Services
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ISettingsProvider, SettingsProvider>();
            // These are transient registrations: each resolve of these interfaces, including each
            // constructor injection, creates a fresh object, so the objects handed out share no
            // instance.
            Mvx.IoCProvider.RegisterType<IValidator, Validator>();
            Mvx.IoCProvider.RegisterType<IAsyncWebService, AsyncRestWebService>();
            Mvx.IoCProvider.RegisterType<IMapper<CourierTask, PushCourierTask>, CourierTaskToPushCourierTask>();
            Mvx.IoCProvider.RegisterType<IServerDateValidation, ServerDateValidationMessageBox>();

            // Register Services
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ISettingsProvider, SettingsProvider>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IPushNotificationsService, PushNotificationsService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IUserSession, ServiceLayers.UserSession.UserSession>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ILocationTracker, GpsLocationTracker>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ITaskDataProvider, TaskDataProvider>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IUserSessionManager, UserSessionManager>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<ITaskAutoSync, TaskAutoSync>();
            // Lazy singletons are not built during Initialize. Their constructor dependencies only
            // need to be resolvable by the first resolve, and a failing constructor surfaces there
            // rather than at startup.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOnboardingService, OnboardingService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUnhandledExceptionLogger, UnhandledExceptionLogger>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMessagingService, MessagingService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAddressSearchEngineManager, AddressSearchEngineManager>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRedeliveryService, RedeliveryService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRescheduleCollectionsService, RescheduleCollectionsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITranslationService, TranslationService>();
            Mvx.IoCProvider.ConstructAndRegisterSingleton<IMyRoute, ServiceLayers.MyRoute.MyRoute>();

            // Register the Start ViewModel
            RegisterAppStart<SignOnViewModel>();
        }
    }
}
