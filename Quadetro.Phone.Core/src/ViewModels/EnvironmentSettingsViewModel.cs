/*
 * Drives the environment settings screen: choosing a web service endpoint and editing its base
 * URL, switching the app language, toggling the device id and pushing log history. Languages map
 * to the Language setting by array position. A language change is saved at once and followed by an
 * offer to restart. Endpoint edits change the selected settings object in place and reach storage
 * only when Save runs, which also closes the screen.
 */
using MvvmCross.Commands;
using MvvmCross;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.Model.Settings;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels
{
    public sealed class EnvironmentSettingsViewModel : ViewModelBase
    {
        private readonly ILogger _logger = Logging.Get(typeof(EnvironmentSettingsViewModel));

        private readonly IDeviceInfo _deviceInfo;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IPhoneServices _phoneServices;
        private readonly IMvxNavigationService _navigationService;

        private string _customDeviceId;

        /// <summary>
        /// Order matters here: index 0 maps to English, 1 to Arabic, 2 to Turkish and 3 to Russian
        /// in both SelectedLanguage and SaveLanguageSetting.
        /// </summary>
        public string[] Languages { get; private set; } =
            new[] { "English", "عربي", "Turkish", "Russian" };


        public EnvironmentSettingsViewModel(
            IDeviceInfo deviceInfo,
            ISettingsProvider settingsProvider,
            IMessageBoxService messageBoxService,
            IPhoneServices phoneServices,
            IMvxNavigationService navigationService)
        {
            _deviceInfo = deviceInfo;
            _settingsProvider = settingsProvider;
            _messageBoxService = messageBoxService;
            _phoneServices = phoneServices;
            _navigationService = navigationService;
            _customDeviceId = settingsProvider.CustomDeviceId;
            AllWebServiceSettings = _settingsProvider.GetAllWebServiceConfig();
            // Assigning through the property also copies the endpoint's BaseUri into
            // WebServiceBaseUrl, so the configuration returned here must be non-null.
            SelectedWebServiceSettings = _settingsProvider.GetWebServiceConfig();
        }

        public WebServiceSettings[] AllWebServiceSettings { get; private set; }

        public string DeviceId
        {
            get
            {
                return _deviceInfo.UniqueId;
            }
        }

        public string Version
        {
            get
            {
                return _deviceInfo.ApplicationVersion;
            }
        }

        private WebServiceSettings _selectedWebServiceSettings;
        public WebServiceSettings SelectedWebServiceSettings
        {
            get
            {
                return _selectedWebServiceSettings;
            }
            set
            {
                _selectedWebServiceSettings = value;
                RaisePropertyChanged("SelectedWebServiceSettings");

                // Routing through the WebServiceBaseUrl setter writes the same value back and
                // raises its change, which refreshes the URL field for the newly chosen endpoint.
                WebServiceBaseUrl = SelectedWebServiceSettings.BaseUri;
            }
        }

        public string WebServiceBaseUrl
        {
            get
            {
                return SelectedWebServiceSettings.BaseUri;
            }
            set
            {
                // This edits the selected settings object itself, and the change is persisted only
                // when Save runs.
                SelectedWebServiceSettings.BaseUri = value;
                RaisePropertyChanged("WebServiceBaseUrl");
            }
        }


        public string SelectedLanguage
        {
            get
            {
                // Any AppLanguage other than English, Arabic or Turkish is shown as Languages[3].
                if (_settingsProvider.AppLanguage == Model.Settings.Language.English ||
                    _settingsProvider.AppLanguage == Model.Settings.Language.Arabic)
                {
                    return _settingsProvider.AppLanguage == Model.Settings.Language.English ? Languages[0] : Languages[1];
                }
                else if (_settingsProvider.AppLanguage == Model.Settings.Language.Turkish)
                {
                    return Languages[2];
                }
                return Languages[3];

            }
            set
            {
                SaveLanguageSetting(value);
            }
        }

        public bool CanCustomiseDeviceId
        {
            get
            {
                return false;
            }
        }

        public string CustomDeviceId
        {
            get
            {
                return _customDeviceId;
            }
            set
            {
                _customDeviceId = value;
            }
        }

        public bool CanPushLogs
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// As an async void method, its callers cannot await the push, so completion and errors are
        /// handled entirely inside.
        /// </summary>
        public async void PushLogs()
        {
            try
            {
                // The push goes ahead only when the dialog returns false. A true result returns
                // without saving or sending.
                if (await _messageBoxService.ShowOkCancelAsync(string.Empty, TranslationService.Format("Environment_SettingMessage")))
                {
                    return;
                }

                // Save persists the endpoint choices and closes this screen before the log history
                // is read and sent.
                Save();

                var webService = Mvx.IoCProvider.Resolve<IAsyncWebService>();

                var history = await _logger.GetHistory();

                await webService.PushLogsAsync(history);
            }
            catch (System.Exception exception)
            {
                // Any failure, including one from the dialog or the save, is handed to
                // HandleException with a translated message.
                HandleException(_logger, exception, TranslationService.Format("ErrorPushingLogs"));
            }
        }

        public void Save()
        {
            // The selected endpoint is stored as the default before the whole list is saved, then
            // the screen closes.
            _settingsProvider.SetDefaultWebServiceSettings(SelectedWebServiceSettings);
            _settingsProvider.SaveAllWebServiceSettings(AllWebServiceSettings);
            _navigationService.Close(this);
        }

        public void ToggleDeviceId()
        {
            _deviceInfo.ToggleDeviceId();

            // DeviceId reads straight from the device info, so its change must be raised by hand
            // after toggling.
            RaisePropertyChanged(() => DeviceId);
        }

        private async void SaveLanguageSetting(string value)
        {
            // Turkish and Russian are saved and the restart prompt is shown even when already
            // selected. The English/Arabic branch below acts only on an actual change.
            if (value == Languages[2])
            {
                _settingsProvider.AppLanguage = Model.Settings.Language.Turkish;
                _settingsProvider.Save();
                RaisePropertyChanged("SaveLanguageSetting");

                if (await _messageBoxService.ShowQuestion(string.Empty, TranslationService.Format("ChangeLanguage"), TranslationService.Format("Cancel"),
                            TranslationService.Format("Confirm")) == MessageBoxButtons.Positive)
                {
                    // The app restarts only when the user picks the positive button. Otherwise the
                    // new setting stays saved without a restart.
                    _phoneServices.RestartApp();
                }
            } else if (value == Languages[3]) 
            {
                _settingsProvider.AppLanguage = Model.Settings.Language.Russian;
                _settingsProvider.Save();
                RaisePropertyChanged("SaveLanguageSetting");

                if (await _messageBoxService.ShowQuestion(string.Empty, TranslationService.Format("ChangeLanguage"), TranslationService.Format("Cancel"),
                        TranslationService.Format("Confirm")) == MessageBoxButtons.Positive)
                {
                    _phoneServices.RestartApp();
                }
            }
            else
            {
                // Every value that is not Turkish, Russian or English is treated as Arabic.
                var newLanguge = value == Languages[0] ? Model.Settings.Language.English : Model.Settings.Language.Arabic;

                if (newLanguge != _settingsProvider.AppLanguage)
                {
                    _settingsProvider.AppLanguage = newLanguge;
                    _settingsProvider.Save();
                    RaisePropertyChanged("SaveLanguageSetting");

                    if (await _messageBoxService.ShowQuestion(string.Empty, TranslationService.Format("ChangeLanguage"), TranslationService.Format("Cancel"),
                            TranslationService.Format("Confirm")) == MessageBoxButtons.Positive)
                    {
                        _phoneServices.RestartApp();
                    }
                }

            }
        }
    }
}
