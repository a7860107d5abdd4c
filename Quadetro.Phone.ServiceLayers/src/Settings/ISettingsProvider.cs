/*
 * Persisted settings: web service configurations with a default and its setter, and the Quadetro
 * settings with a SettingsStored event and last-update time. It also holds a UTC clock offset, the
 * app language and a custom device id. Key-based getters and setters handle strings, dates, bools
 * and serialized objects, and there are store, load and delete calls for next tasks and time
 * slots.
 */
using System;
using System.Collections.Generic;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.ServiceLayers.Settings
{
    public interface ISettingsProvider
    {
        WebServiceSettings GetWebServiceConfig();
        void SetDefaultWebServiceSettings(WebServiceSettings settings);
        void SaveAllWebServiceSettings(WebServiceSettings[] allSettings);
        WebServiceSettings[] GetAllWebServiceConfig();
        bool HasPostedMobile { get; set; }

        void Save();

        QuadetroSettings GetQuadetroSettings();

        void StoreQuadetroSettings(QuadetroSettings settings);

        void DeleteQuadetroSettings();

        string GetSuccessfulPickupPi();

        string GetUnsuccessfulPickupPi();

        /// <summary>
        /// The flag sits beside the offset getters, so a caller can test it before asking for the
        /// corrected UTC time.
        /// </summary>
        bool CanGetUtcTimeWithOffset { get; }
        DateTime GetUtcTimeWithOffset();
        double GetUtcTimeOffset();
        
        DateTime SettingsLastUpdated { get; }

        event Action SettingsStored;

        Language AppLanguage { get; set; }

        string CustomDeviceId { get; set; }

        DateTime GetDateTime(string settingKeyName);
        string GetString(string settingKeyName);

        /// <summary>
        /// The class constraint limits T to reference types, so null is a possible result for any T
        /// used here.
        /// </summary>
        T GetObjectSerialized<T>(string settingKeyName) where T : class;

        void SaveString(string settingKeyName, string value);

        void SaveDateTime(string settingKeyName, DateTime dateTime);

        void SaveObjectSerialized<T>(string settingKeyName, T value) where T : class;

        void Remove(string settingKeyName);
        bool GetBool(string settingKeyName);
        void SetBool(string settingKeyName, bool value);
        void StoreNextTasks(List<CourierTask> tasks);
        /// <summary>
        /// Time slots are kept as a single Frames object, while IAsyncWebService.PullTimeFrames
        /// returns a List of Frames.
        /// </summary>
        void StoreTimeSlots(Frames frames);


        List<CourierTask> LoadNextTasks();
        void DeleteTimeSlots();
        void DeleteNextTasks();
        Frames LoadTimeSlots();
    }
}
