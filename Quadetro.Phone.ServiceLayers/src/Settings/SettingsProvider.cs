/*
 * Persists the app's settings as one flat dictionary of strings, read from Settings.json once at
 * construction and written back whole after every SaveString or Remove. The typed accessors all
 * sit on GetString and SaveString: booleans are kept as bool.ToString text, dates in the
 * round-trip "o" format and objects as JSON. Dictionary reads and writes and the file write lock
 * on _values. QuadetroSettings is also cached in a field. Storing it resets the rounding points on
 * the detail classes, stamps the update time and raises SettingsStored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.ServiceLayers.Settings
{
    /// <summary>
    /// Keeps every setting as text under its key in one JSON file of the file store, written on
    /// each change. Objects are kept serialized; the environments start from the list shipped
    /// with the app.
    /// </summary>
    public class SettingsProvider : ISettingsProvider
    {
        /// <summary>
        /// These are the keys under which values sit in the file; renaming one makes values already
        /// saved under the old name unreachable.
        /// </summary>
        private const string SettingsFileName = "Settings.json";
        private const string EnvironmentsResource = "Quadetro.Phone.ServiceLayers.Settings.environments.json";
        private const string WebServiceSettingsKey = "WebServiceSettings";
        private const string AllWebServiceSettingsKey = "AllWebServiceSettings";
        private const string QuadetroSettingsKey = "QuadetroSettings";
        private const string SettingsLastUpdatedKey = "SettingsLastUpdated";
        private const string AppLanguageKey = "AppLanguage";
        private const string CustomDeviceIdKey = "CustomDeviceId";
        private const string HasPostedMobileKey = "HasPostedMobile";
        private const string NextTasksKey = "NextTasks";
        private const string TimeSlotsKey = "TimeSlots";

        private readonly IMvxFileStore _fileStore;
        private readonly Dictionary<string, string> _values;
        /// <summary>
        /// Holds the last settings stored or loaded. A missing entry is not cached, so until
        /// settings are stored each call deserializes again.
        /// </summary>
        private QuadetroSettings _quadetroSettings;

        public event Action SettingsStored;

        public SettingsProvider(IMvxFileStore fileStore)
        {
            _fileStore = fileStore;
            // A missing file starts an empty dictionary. After this the file is only written,
            // never reread, so changes made to it by anything else are not seen.
            _values = fileStore.TryReadBinaryFile(SettingsFileName, out var contents)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(Encoding.UTF8.GetString(contents))
                : new Dictionary<string, string>();
        }

        /// <summary>
        /// The chosen environment, or the first one when none has been chosen.
        /// </summary>
        public WebServiceSettings GetWebServiceConfig()
        {
            // With no chosen environment this falls to the saved or shipped list, and First throws
            // InvalidOperationException if that list is empty.
            return GetObjectSerialized<WebServiceSettings>(WebServiceSettingsKey) ?? GetAllWebServiceConfig().First();
        }

        public void SetDefaultWebServiceSettings(WebServiceSettings settings)
        {
            SaveObjectSerialized(WebServiceSettingsKey, settings);
        }

        public void SaveAllWebServiceSettings(WebServiceSettings[] allSettings)
        {
            SaveObjectSerialized(AllWebServiceSettingsKey, allSettings);
        }

        /// <summary>
        /// The saved list, or the shipped one; each shipped entry is built from its Name and
        /// BaseUrl by the WebServiceSettings constructor, which fills in the paths.
        /// </summary>
        public WebServiceSettings[] GetAllWebServiceConfig()
        {
            // A saved list replaces the shipped one entirely, even if it holds fewer entries. The
            // shipped JSON is deserialized anew on each call, so callers get fresh objects they
            // may change.
            var saved = GetObjectSerialized<WebServiceSettings[]>(AllWebServiceSettingsKey);
            if (saved != null)
            {
                return saved;
            }

            return JsonConvert.DeserializeObject<WebServiceSettings[]>(ShippedEnvironments.Value);
        }

        /// <summary>Read once: the web client asks for its environment on every call.</summary>
        private static readonly Lazy<string> ShippedEnvironments = new Lazy<string>(() =>
        {
            // The name must match the embedded resource exactly: an unknown name gives a null
            // stream, and the StreamReader constructor then throws.
            using (var reader = new StreamReader(typeof(SettingsProvider).Assembly.GetManifestResourceStream(EnvironmentsResource)))
            {
                return reader.ReadToEnd();
            }
        });

        public bool HasPostedMobile
        {
            get => GetBool(HasPostedMobileKey);
            set => SetBool(HasPostedMobileKey, value);
        }

        public void Save()
        {
            // SaveString and Remove call this while already holding the lock. C# locks are
            // re-entrant on the same thread, so the nested lock does not block.
            lock (_values)
            {
                _fileStore.WriteFile(SettingsFileName, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(_values)));
            }
        }

        public QuadetroSettings GetQuadetroSettings()
        {
            return _quadetroSettings ?? (_quadetroSettings = GetObjectSerialized<QuadetroSettings>(QuadetroSettingsKey));
        }

        public void StoreQuadetroSettings(QuadetroSettings settings)
        {
            SaveObjectSerialized(QuadetroSettingsKey, settings);
            _quadetroSettings = settings;
            // RoundingPoint is static on both detail classes, so the value is shared by every
            // instance of them. With no entity information it becomes 0.
            CourierTaskDeliveryDetails.RoundingPoint = CourierTaskCollectionDetails.RoundingPoint = settings.EntityInformation?.RoundingPoint ?? 0;
            // The timestamp is a second file write. The event is raised last, so listeners see
            // both the new settings and their time.
            SaveDateTime(SettingsLastUpdatedKey, DateTime.Now);
            SettingsStored?.Invoke();
        }

        public void DeleteQuadetroSettings()
        {
            // Only the settings entry and the cache go; the rounding points and
            // SettingsLastUpdated keep their last values.
            Remove(QuadetroSettingsKey);
            _quadetroSettings = null;
        }

        /// <summary>
        /// A successful pickup is the update that asks for no uncollected reason, an unsuccessful
        /// one the update that does.
        /// </summary>
        public string GetSuccessfulPickupPi()
        {
            // Returns the first matching update's Pi, or null when there are no settings, no
            // pickup updates or no match.
            return GetQuadetroSettings()?.PickupUpdates?.FirstOrDefault(p => !p.ShowUncollectedReasons)?.Pi;
        }

        public string GetUnsuccessfulPickupPi()
        {
            return GetQuadetroSettings()?.PickupUpdates?.FirstOrDefault(p => p.ShowUncollectedReasons)?.Pi;
        }

        public bool CanGetUtcTimeWithOffset => GetQuadetroSettings()?.EntityInformation != null;

        /// <summary>
        /// UTC now moved by the entity's offset in hours: the local time where the entity is.
        /// </summary>
        public DateTime GetUtcTimeWithOffset()
        {
            // AddHours keeps the Utc kind, so the result is marked UTC though it shows
            // entity-local time. With UtcNow at 10:00 and an offset of 3 it returns 13:00; with
            // -5.5 it returns 04:30.
            return DateTime.UtcNow.AddHours(GetUtcTimeOffset());
        }

        public double GetUtcTimeOffset()
        {
            // With no settings or entity information the offset is 0, so GetUtcTimeWithOffset
            // gives plain UTC.
            return GetQuadetroSettings()?.EntityInformation?.UtcTimeOffset ?? 0;
        }

        public DateTime SettingsLastUpdated => GetDateTime(SettingsLastUpdatedKey);

        public Language AppLanguage
        {
            get
            {
                // An unset key or unrecognized text leaves language as default(Language), the
                // enum's zero value.
                Enum.TryParse(GetString(AppLanguageKey), out Language language);
                return language;
            }
            set => SaveString(AppLanguageKey, value.ToString());
        }

        public string CustomDeviceId
        {
            get => GetString(CustomDeviceIdKey);
            set => SaveString(CustomDeviceIdKey, value);
        }

        /// <summary>
        /// DateTime.MinValue when the key is absent.
        /// </summary>
        public DateTime GetDateTime(string settingKeyName)
        {
            var value = GetString(settingKeyName);
            // Values are written in the round-trip format, and RoundtripKind restores their kind,
            // so a Local time saved from DateTime.Now reads back as Local. Text that does not
            // parse throws FormatException.
            return value == null ? DateTime.MinValue : DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        /// Null when the key is absent.
        /// </summary>
        public string GetString(string settingKeyName)
        {
            lock (_values)
            {
                return _values.TryGetValue(settingKeyName, out var value) ? value : null;
            }
        }

        public T GetObjectSerialized<T>(string settingKeyName) where T : class
        {
            var value = GetString(settingKeyName);
            // The text "null", which SaveObjectSerialized writes for a null object, also reads
            // back as null.
            return value == null ? null : JsonConvert.DeserializeObject<T>(value);
        }

        public void SaveString(string settingKeyName, string value)
        {
            lock (_values)
            {
                _values[settingKeyName] = value;
                Save();
            }
        }

        public void SaveDateTime(string settingKeyName, DateTime dateTime)
        {
            SaveString(settingKeyName, dateTime.ToString("o", CultureInfo.InvariantCulture));
        }

        public void SaveObjectSerialized<T>(string settingKeyName, T value) where T : class
        {
            SaveString(settingKeyName, JsonConvert.SerializeObject(value));
        }

        public void Remove(string settingKeyName)
        {
            lock (_values)
            {
                _values.Remove(settingKeyName);
                Save();
            }
        }

        public bool GetBool(string settingKeyName)
        {
            // Compares ordinally with "True", the text bool.ToString writes. An absent key or any
            // other text, lowercase "true" included, reads as false.
            return GetString(settingKeyName) == bool.TrueString;
        }

        public void SetBool(string settingKeyName, bool value)
        {
            SaveString(settingKeyName, value.ToString());
        }

        public void StoreNextTasks(List<CourierTask> tasks)
        {
            SaveObjectSerialized(NextTasksKey, tasks);
        }

        public void StoreTimeSlots(Frames frames)
        {
            SaveObjectSerialized(TimeSlotsKey, frames);
        }

        /// <summary>
        /// Null when none are stored.
        /// </summary>
        public List<CourierTask> LoadNextTasks()
        {
            return GetObjectSerialized<List<CourierTask>>(NextTasksKey);
        }

        public void DeleteTimeSlots()
        {
            Remove(TimeSlotsKey);
        }

        public void DeleteNextTasks()
        {
            Remove(NextTasksKey);
        }

        public Frames LoadTimeSlots()
        {
            return GetObjectSerialized<Frames>(TimeSlotsKey);
        }
    }
}
