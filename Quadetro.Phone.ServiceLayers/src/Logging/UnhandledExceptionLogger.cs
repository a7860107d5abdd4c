/*
 * Keeps a list of errors raised as unhandled exceptions, mirrored in a JSON file of the file store
 * so the list survives a crash and restart. The constructor loads any saved list and subscribes to
 * the app domain's unhandled exception event. Each event adds an error stamped with the session's
 * user name and entity and rewrites the file, and RemoveError rewrites it without the removed
 * error. Every access to the list holds its lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.UserSession;

namespace Quadetro.Phone.ServiceLayers.Logging
{
    /// <summary>
    /// Records every exception nothing else caught. The errors are kept in a file of the file
    /// store, so they outlive the crash, until they are posted and removed.
    /// </summary>
    public class UnhandledExceptionLogger : IUnhandledExceptionLogger
    {
        private const string ErrorsFileName = "UnhandledErrors.json";

        private readonly IMvxFileStore _fileStore;
        private readonly IUserSession _userSession;
        private readonly List<ApplicationError> _errors;

        public UnhandledExceptionLogger(IMvxFileStore fileStore, IUserSession userSession)
        {
            _fileStore = fileStore;
            _userSession = userSession;
            // When no file exists yet, the list starts empty.
            _errors = fileStore.TryReadBinaryFile(ErrorsFileName, out var contents)
                ? JsonConvert.DeserializeObject<List<ApplicationError>>(Encoding.UTF8.GetString(contents))
                : new List<ApplicationError>();
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        public List<ApplicationError> GetErrors()
        {
            lock (_errors)
            {
                // Returns a copy, so callers can iterate over it while new errors arrive.
                return _errors.ToList();
            }
        }

        public void RemoveError(ApplicationError error)
        {
            lock (_errors)
            {
                _errors.Remove(error);
                Save();
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            lock (_errors)
            {
                _errors.Add(new ApplicationError
                {
                    Message = e.ExceptionObject?.ToString(),
                    Username = _userSession.UserName,
                    Entity = _userSession.Entity
                });
                Save();
            }
        }

        private void Save()
        {
            // Each save writes the whole list over the file, and every caller holds the list's
            // lock while it runs.
            _fileStore.WriteFile(ErrorsFileName, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(_errors)));
        }
    }
}
