/*
 * Serves as the base for view models. It adds a busy flag that raises both a property change and a
 * plain event, and lazily cached static translation and navigation services. HandleCommonException
 * tests an exception against known cases in order: unauthorized, the sign-out message, a cancelled
 * task, name resolution, other network errors, and a handled date validation. It returns true when
 * it dealt with the exception, and HandleException and HandleExceptionAsync otherwise show a
 * generic error box. The unauthorized path clears OAuth credentials and opens sign-on once,
 * guarded by a static flag that only ResetUnauthorized clears.
 */
using System;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.ServiceLayers.UserSession;
using System.Threading.Tasks;
using MvvmCross.Exceptions;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.NavigationParameters;

namespace Quadetro.Phone.Core.ViewModelsCore
{
    /// <summary>
    /// The object type parameter lets any navigation parameter class be passed in.
    /// </summary>
    public abstract class ViewModelBase : MvxViewModel<object>
    {
        private bool _isBusy;

        public event EventHandler IsBusyChanged;
        /// <summary>
        /// Both services are cached statically on first use by the properties below and shared by
        /// all instances.
        /// </summary>
        private static ITranslationService _translationService;
        private static IMvxNavigationService _navigationService;
        /// <summary>
        /// Static and shared by every view model. After one unauthorized error is handled, later
        /// ones skip the sign-out path and fall through to the remaining checks until
        /// ResetUnauthorized runs.
        /// </summary>
        public static  bool _unauthorizedHandled;

        public virtual bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            // Raises on every set, even when the value is unchanged.
            protected set
            {
                _isBusy = value;
                OnIsBusyChanged();
            }
        }

        private IMessageBoxService MessageBoxService
        {
            get
            {
                // Resolved from the IoC container on each access, not cached.
                return Mvx.IoCProvider.Resolve<IMessageBoxService>();
            }
        }

        protected virtual void OnIsBusyChanged()
        {
            RaisePropertyChanged(() => IsBusy);

            // Copying the delegate to a local first means a subscriber detaching between the null
            // test and the call cannot cause a null invocation.
            var handler = IsBusyChanged;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        public override void Prepare(object parameter)
        {
            // The incoming parameter is discarded; only the parameterless base Prepare runs.
            base.Prepare();
        }

        public static ITranslationService TranslationService
        {
            get
            {
                // Resolved on the first get; afterwards the cached instance is returned.
                return _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());
            }
        }

        public static IMvxNavigationService NavigationService
        {
            get
            {
                return _navigationService ?? (_navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationService>());
            }
        }

        /// <summary>
        /// async void, so callers cannot await the message box. When not claimed, a call without a
        /// title shows errorMessage as the title and exception.Message as the text. A call with a
        /// title shows the title and errorMessage instead.
        /// </summary>
        public async void HandleException(ILogger logger, Exception exception, string errorMessage, string titleMessage = null)
        {
            if (await HandleCommonException(logger, exception, errorMessage))
            {
                return;
            }

            if (titleMessage == null)
            {
                MessageBoxService.ShowError(errorMessage, exception.Message, exception);
            }
            else
            {
                MessageBoxService.ShowError(titleMessage, errorMessage, exception);
            }
        }

        public async Task<bool> HandleCommonException(ILogger logger, Exception exception, string errorMessage)
        {
            // Checks run in order and the first match wins, so moving one can change which message
            // the user sees.
            if ((exception is UnauthorizedWebServiceException) && !_unauthorizedHandled)
            {
                _unauthorizedHandled = true;
                HandleUnauthorizedWebServiceException(exception as UnauthorizedWebServiceException);
                return true;
            }

            // An error raised with the translated sign-out text is treated like an unauthorized
            // response, whatever the exception type.
            if (!string.IsNullOrEmpty(errorMessage) && (errorMessage == TranslationService.Format("Navigation_SignOutErrorMessage")) && !_unauthorizedHandled)
            {
                _unauthorizedHandled = true;
                HandleUnauthorizedWebServiceException(exception as UnauthorizedWebServiceException);
                return true;
            }


            // Matched by message prefix, such as the default text of TaskCanceledException, and
            // reported as an inability to reach the server.
            if (exception.Message.StartsWith("A task was canceled"))
            {
                await MessageBoxService.ShowErrorAsync(errorMessage, TranslationService.Format("Messages_UnableToConnectToServer"), null, exception);
                return true;
            }

            // Must stay ahead of the general WebException check below, or a name-resolution
            // failure would get the generic can't-connect text.
            if (exception is System.Net.WebException && exception.Message.Contains("NameResolutionFailure"))
            {
                await MessageBoxService.ShowErrorAsync(errorMessage, TranslationService.Format("Messages_CantFindServer"), null, exception);
                return true;
            }

            if (exception is System.Net.WebException || exception is System.Net.Http.HttpRequestException || exception is System.Net.Sockets.SocketException)
            {
                await MessageBoxService.ShowErrorAsync(errorMessage, TranslationService.Format("Messages_CantConnectServer"), null, exception);
                return true;
            }
            // A date-validation error already marked Handled is swallowed silently; an unhandled
            // one returns false so the caller shows its own error.
            if (exception is ServerDateValidationException && ((ServerDateValidationException)exception).Handled)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Awaitable counterpart of HandleException with no title option: an unclaimed exception
        /// shows errorMessage as the title and exception.Message as the text.
        /// </summary>
        public async Task HandleExceptionAsync(ILogger logger, Exception exception, string errorMessage)
        {
            if (await HandleCommonException(logger, exception, errorMessage))
            {
                return;
            }

            await MessageBoxService.ShowErrorAsync(errorMessage, exception.Message, null, exception);
        }

        private void HandleUnauthorizedWebServiceException(UnauthorizedWebServiceException exception)
        {
            // Credentials are cleared before navigating so the sign-on screen starts without the
            // old OAuth session; the navigation itself is not awaited.
            Mvx.IoCProvider.Resolve<IUserSession>().ClearOAuthCredentials();
            NavigationService.Navigate<SignOnViewModel, object>(new ReauthenticateParameter(true));
        }
        protected async void ShowViewModelAndDumpStack<TViewModel>() where TViewModel : IMvxViewModel
        {
            // IDeviceInfo is resolved on every call rather than cached.
            var deviceInfo = Mvx.IoCProvider.Resolve<IDeviceInfo>();
            // Handhelds get a dumpStack flag in the bundle; other devices open the view model without it.
            if (deviceInfo.DeviceType == DeviceType.Handheld)
                await NavigationService.Navigate<TViewModel>(new MvxBundle(new System.Collections.Generic.Dictionary<string, string> { { "dumpStack", "true" } }));
            else
                await NavigationService.Navigate<TViewModel>();
        }
        /// <summary>
        /// Clears the shared flag so the next unauthorized error again clears credentials and
        /// navigates to sign-on.
        /// </summary>
        public void ResetUnauthorized()
        {
            _unauthorizedHandled = false;
        }
    }
}
