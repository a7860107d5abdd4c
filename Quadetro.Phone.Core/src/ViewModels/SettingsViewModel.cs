/*
 * Loads and shows app settings and status for a settings screen, and lets the user refresh
 * settings, pick a default address search engine and change the app language. Update calls the web
 * service for settings and records success or failure in a flag that drives ConnectionStatus. Then
 * it raises change notifications so the status and last-updated text refresh. Choosing a language
 * saves it through the settings provider, requests settings again and asks the user whether to
 * restart the app.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Windows.Input;
using MvvmCross.Commands;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.ServiceLayers.AddressSearch;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ServiceLayers.UserSession;

namespace Quadetro.Phone.Core.ViewModels
{
    public sealed class SettingsViewModel : ViewModelBase
    {
        /// <summary>
        /// The standard .NET "g" pattern is short date plus short time in the current culture, and
        /// both SettingsLastUpdated and AppDateTime use it.
        /// </summary>
        private const string DateTimeStringFormat = "g";
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IAsyncWebService _asyncWebService;
        private readonly IUserSession _userSession;
        private readonly IAddressSearchEngineManager _addressSearchEngineManager;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IPhoneServices _phoneServices;
        private readonly ILogger _logger = Logging.Get(typeof(SettingsViewModel));
        /// <summary>
        /// The order is relied on by index: 0 English, 1 Arabic, 2 Turkish, 3 Russian. Both the
        /// SelectedLanguage getter and SaveLanguageSetting assume it, so reordering changes which
        /// language gets saved.
        /// </summary>
        public string[] Languages { get; private set; } = { "English", "عربي", "Turkish", "Russian" };

        public SettingsViewModel(ISettingsProvider settingsProvider, IAsyncWebService asyncWebService, IUserSession userSession, IAddressSearchEngineManager addressSearchEngineManager, IDeviceInfo deviceInfo, IPhoneServices phoneServices, IMessageBoxService messageBoxService)
        {
            _settingsProvider = settingsProvider;
            _asyncWebService = asyncWebService;
            _userSession = userSession;
            _addressSearchEngineManager = addressSearchEngineManager;
            _deviceInfo = deviceInfo;
            _phoneServices = phoneServices;
            _messageBoxService = messageBoxService;
        }

        /// <summary>
        /// A new MvxCommand wrapping Update is created on every read of this property.
        /// </summary>
        public ICommand UpdateCommand => new MvxCommand(Update);

        /// <summary>
        /// IsBusy stays true while settings are fetched. On an exception the flag is set to false
        /// and the error goes to HandleException with a translated message, so the command itself
        /// never throws.
        /// </summary>
        private async void Update()
        {
            try
            {
                IsBusy = true;

                await _asyncWebService.GetSettingsAsync();
                _updateSuccess = true;
            }
            catch (Exception e)
            {
                _updateSuccess = false;

                HandleException(_logger, e, TranslationService.Format("ErrorUpdating"));
            }
            finally
            {
                // This runs after success and after failure, so the busy state always clears and
                // both status texts are re-read.
                IsBusy = false;

                await RaisePropertyChanged(() => ConnectionStatus);
                await RaisePropertyChanged(() => SettingsLastUpdated);
            }
        }

        /// <summary>
        /// Because the field is static, the last update result is shared by every instance. Its
        /// initial value of true makes the screen show Connected before any update has run.
        /// </summary>
        private static bool _updateSuccess = true;

        public string ConnectionStatus => !_updateSuccess ? TranslationService.Format("Disconnected") : TranslationService.Format("Connected");

        /// <summary>
        /// The timestamp comes from the provider on each read, but the view only refreshes it when
        /// Update raises the notification.
        /// </summary>
        public string SettingsLastUpdated => _settingsProvider.SettingsLastUpdated.ToString(DateTimeStringFormat);

        /// <summary>
        /// This is read fresh on each get, and no notification is raised for it.
        /// </summary>
        public string AppDateTime => DateTime.Now.ToString(DateTimeStringFormat);

        public string EntityId => _userSession.Entity;

        /// <summary>
        /// Returns an empty string when the session has no branch.
        /// </summary>
        public string BranchId => _userSession.Branch?.Name ?? string.Empty;

        public string Version => _deviceInfo.ApplicationVersion;

        public IEnumerable<IAddressSearchEngine> SearchEngines => _addressSearchEngineManager.SearchEngines;

        /// <summary>
        /// There is no backing field; reads and writes go straight to the manager's
        /// DefaultSearchEngine.
        /// </summary>
        public IAddressSearchEngine SelectedSearchEngine
        {
            get => _addressSearchEngineManager.DefaultSearchEngine;
            set
            {
                _addressSearchEngineManager.DefaultSearchEngine = value;
                RaisePropertyChanged(nameof(SelectedSearchEngine));
            }
        }

        public string SelectedLanguage
        {
            get
            {
                // Arabic maps to index 1 and English to index 0. Turkish maps to index 2, and
                // every other language falls through to index 3.
                if (_settingsProvider.AppLanguage == Model.Settings.Language.Arabic || _settingsProvider.AppLanguage == Model.Settings.Language.English)
                {
                    return _settingsProvider.AppLanguage == Model.Settings.Language.Arabic ? Languages[1] : Languages[0];
                }
                return (_settingsProvider.AppLanguage == Model.Settings.Language.Turkish ? Languages[2] : Languages[3]);
            }
            set
            {
                SaveLanguageSetting(value);
            }
        }

        /// <summary>
        /// Any value other than the Turkish or Russian entry is handled by the last branch.
        /// </summary>
        private async void SaveLanguageSetting(string value)
        {
            if (value == Languages[2])
            {
                _settingsProvider.AppLanguage = Model.Settings.Language.Turkish;
                _settingsProvider.Save();
                RaisePropertyChanged(nameof(SaveLanguageSetting));

                _asyncWebService.GetSettingsAsync();

                var result = await _messageBoxService.ShowQuestion(string.Empty, TranslationService.Format("ChangeLanguage"), TranslationService.Format("Cancel"), TranslationService.Format("Confirm"));

                // The restart happens only when the answer equals MessageBoxButtons.YesCancel. Any
                // other answer leaves the new language saved without a restart.
                if (result == MessageBoxButtons.YesCancel)
                {
                    _phoneServices.RestartApp();
                }
            }
            else if (value == Languages[3])
            {
                _settingsProvider.AppLanguage = Model.Settings.Language.Russian;
                _settingsProvider.Save();
                RaisePropertyChanged(nameof(SaveLanguageSetting));

                _asyncWebService.GetSettingsAsync();

                var result = await _messageBoxService.ShowQuestion(string.Empty, TranslationService.Format("ChangeLanguage"), TranslationService.Format("Cancel"), TranslationService.Format("Confirm"));

                if (result == MessageBoxButtons.YesCancel)
                {
                    _phoneServices.RestartApp();
                }
            }
            else
            {
                // Any string other than index 0 maps to Arabic, including values outside the
                // array.
                var value1 = value == Languages[0] ? Model.Settings.Language.English : Model.Settings.Language.Arabic;
                // Only this branch skips work when the language is unchanged. The Turkish and
                // Russian branches always save and ask.
                if (value1 != _settingsProvider.AppLanguage)
                {
                    _settingsProvider.AppLanguage = value1;
                    _settingsProvider.Save();
                    await RaisePropertyChanged(nameof(SaveLanguageSetting));

                    _asyncWebService.GetSettingsAsync();

                    var result = await _messageBoxService.ShowQuestion(string.Empty, TranslationService.Format("ChangeLanguage"), TranslationService.Format("Cancel"), TranslationService.Format("Confirm"));

                    if (result == MessageBoxButtons.YesCancel)
                    {
                        _phoneServices.RestartApp();
                    }
                }
            }
        }
    }
}
