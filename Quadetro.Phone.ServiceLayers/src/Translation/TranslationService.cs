using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using MvvmCross;
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers.Translation
{
    /// <summary>
    /// Translation service. Translating string resources, based on the language keys.
    /// </summary>
    public class TranslationService : ITranslationService
    {
        // Initialize the settings provider when it will be needed.
        // This way our main fallback translation will be loaded as soon as possible.
        private ISettingsProvider _settingsProvider;
        private ISettingsProvider SettingsProvider
        {
            get
            {
                // The provider is resolved on first lookup, not in the constructor, so the service
                // can be built before settings are registered.
                if (_settingsProvider == null)
                {
                    _settingsProvider = Mvx.IoCProvider.Resolve<ISettingsProvider>();
                }

                return _settingsProvider;
            }
        }

        private readonly IDeviceInfo _deviceInfo;

        private readonly Dictionary<string, Dictionary<string, string>> _loadedLanguages =
            new Dictionary<string, Dictionary<string, string>>();

        private readonly Dictionary<string, string> _enLanguage;

        /// <summary>
        /// Initialize the translation service.
        /// </summary>
        public TranslationService(IDeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;
            // English is loaded once, up front, so every lookup can fall back to it without going
            // through the per-language cache.
            _enLanguage = LoadLanguage("en");
        }

        public string Format(string key, params object[] formatParams)
        {
            // Placeholders such as {0} in the translated text are filled from formatParams. If a
            // text uses an index beyond the supplied values, string.Format throws a
            // FormatException. A fallback notice has no placeholders, so the values are ignored.
            return string.Format(GetLanguageValue(key), formatParams);
        }

        /// <summary>
        /// Translate a string resource.
        /// </summary>
        /// <param name="key">Resource Key</param>
        /// <returns>Translated string resource</returns>
        public string GetLanguageValue(string key)
        {
            Dictionary<string, string> language;

            string languageKey;
            if (SettingsProvider.AppLanguage == Language.Arabic)
            {
                languageKey = "ar";
            }
            else if (SettingsProvider.AppLanguage == Language.English)
            {
                languageKey = "en";
            }
            else if (SettingsProvider.AppLanguage == Language.Russian)
            {
                languageKey = "ru";
            }
            else
            {
                // Any language without its own file is shown in English.
                languageKey = "en";
            }

            language = GetLanguage(languageKey);

            // Check for pesky nulls, shouldn't happen, but can if things go wrong in the code,
            // nothing we can do to return a fallback, but we can return as it's not clear that
            // a translation service issue has occured.
            if (language == null)
            {
                // The selected language has no file here, so only English can answer.
                if (_enLanguage.ContainsKey(key))
                {
                    return _enLanguage[key];
                }

                return "Fallback EN translation missing";
            }

            // Load up the translation for the asked key
            if (language.ContainsKey(key))
            {
                return language[key];
            }

            // The key is missing from the selected language, so English is tried next.
            if (_enLanguage.ContainsKey(key))
            {
                return _enLanguage[key];
            }

            // Not all strings are translated for all languages, this will return a default string
            // if there is no match, and should ensure that there isn't a broken UI.
            return "EN translation missing";
        }

        private Dictionary<string, string> GetLanguage(string language)
        {
            // English is served from its own field and never added to the cache.
            if (language == "en")
            {
                return _enLanguage;
            }

            if (!_loadedLanguages.ContainsKey(language))
            {
                // Each language file is read at most once. If the resource is absent, null is
                // cached, so later lookups go straight to the English fallback instead of
                // retrying.
                _loadedLanguages.Add(language, LoadLanguage(language));
            }

            return _loadedLanguages[language];
        }

        private Dictionary<string, string> LoadLanguage(string language)
        {
            using (var stream = typeof(TranslationService).GetTypeInfo().Assembly
                .GetManifestResourceStream(FormatResoure(language)))
            {
                if (stream == null)
                {
                    // A missing embedded file yields null rather than an exception, and callers
                    // treat that as "use English".
                    return null;
                }

                using (var reader = new StreamReader(stream))
                {
                    return JsonConvert.DeserializeObject<Dictionary<string, string>>(reader.ReadToEnd());
                }
            }
        }

        private static string FormatResoure(string language)
        {
            // The resource name is built from the language key, for example "ru" gives
            // "Quadetro.Phone.ServiceLayers.Translation.ru.json".
            return $"Quadetro.Phone.ServiceLayers.Translation.{language}.json";
        }
    }
}
