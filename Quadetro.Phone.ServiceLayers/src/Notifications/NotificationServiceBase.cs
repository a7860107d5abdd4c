/*
 * Keeps an in-memory list of notifications, raises events as notifications arrive or change, and
 * saves the list to a JSON file in the MvvmCross file store. The constructor loads that file once.
 * Notify, MarkAsRead and ClearHistory change the list and then raise events. Notify and MarkAsRead
 * rewrite the whole file after each change, grouped by notification type. Subclasses supply the
 * platform display, clearing and analytics behaviour.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quadetro.Phone.Model;
using MvvmCross;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers.Notifications
{
    public abstract class NotificationServiceBase : INotificationService
    {
        /// <summary>
        /// Resolved from the Mvx IoC container in the constructor, so the container must be set up
        /// before any subclass is created.
        /// </summary>
        private readonly IMvxFileStore _fileStore;
        private const string NotifcationHistoryFileName = "NotifcationHistory.json";

        public abstract void DisplayInAppNotification(string message);
        public abstract void ClearNotifications();
        public abstract void AnalyticsSyncEvent();

        public event Action HistoryChanged;
        public event Action<Model.Notification> NotificationChanged;
        public event Action<Model.Notification> NotificationAvailable;
        public event Action<Model.Notification[]> NotificationsAvailable;

        private readonly List<Model.Notification> _history = new List<Model.Notification>();

        /// <summary>
        /// The history is read from disk here, so History already holds the saved notifications
        /// when construction finishes.
        /// </summary>
        protected NotificationServiceBase()
        {
            _fileStore = Mvx.IoCProvider.Resolve<IMvxFileStore>();

            LoadHistoryFile();
        }

        /// <summary>
        /// For each notification, IsNew is set, the item is appended, and NotificationAvailable is
        /// raised. After the loop, NotificationsAvailable is raised once with the whole batch, then
        /// HistoryChanged, and then the file is rewritten. With no arguments the batch event,
        /// HistoryChanged and the save still run.
        /// </summary>
        public void Notify(params Model.Notification[] notifications)
        {
            foreach (var notification in notifications)
            {
                notification.IsNew = true;
                _history.Add(notification);

                OnNotificationAvailable(notification);
            }

            OnNotificationsAvailable(notifications);
            OnHistoryChanged();

            StoreHistory();
        }

        private void OnHistoryChanged()
        {
            HistoryChanged?.Invoke();
        }

        private void OnNotificationChanged(Model.Notification notification)
        {
            NotificationChanged?.Invoke(notification);
        }

        private void OnNotificationAvailable(Model.Notification notification)
        {
            NotificationAvailable?.Invoke(notification);
        }

        private void OnNotificationsAvailable(Model.Notification[] notifications) {
            NotificationsAvailable?.Invoke(notifications);
        }

        public void MarkAsRead(NotificationType notificationType)
        {
            // The query is lazy over _history, but the loop only changes IsNew and never adds or
            // removes items, so enumerating it stays valid. The file is saved even when nothing
            // matched.
            var notifications = History.Where(n => n.Type == notificationType && n.IsNew);

            foreach (var notification in notifications)
            {
                notification.IsNew = false;

                OnNotificationChanged(notification);
            }

            StoreHistory();
        }

        public void ClearHistory()
        {
            try
            {
                // A missing file is not an error here. The list is still cleared and listeners are
                // told.
                _fileStore.DeleteFile(NotifcationHistoryFileName);
            }
            catch (FileNotFoundException)
            {

            }

            _history.Clear();
            OnHistoryChanged();
        }

        public IEnumerable<Model.Notification> History => _history;

        private bool _loadedHistoryFile;

        private void LoadHistoryFile()
        {
            // The flag is set only after a read is attempted, so if the file does not exist it
            // stays false.
            if (_loadedHistoryFile)
                return;

            if (!_fileStore.Exists(NotifcationHistoryFileName))
                return;

            try
            {
                using (var stream = _fileStore.OpenRead(NotifcationHistoryFileName))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        // A JSON value of null gives an empty history. Lists are appended type by
                        // type, so after loading the order is grouped by type, not by time.
                        var history = JsonConvert.DeserializeObject<NotifcationHistory>(reader.ReadToEnd()) ?? new NotifcationHistory();
                        if (history.CollectionsPulled != null) _history.AddRange(history.CollectionsPulled);
                        if (history.CollectionsPushed != null) _history.AddRange(history.CollectionsPushed);
                        if (history.DeliveriesPulled != null) _history.AddRange(history.DeliveriesPulled);
                        if (history.DeliveriesPushed != null) _history.AddRange(history.DeliveriesPushed);
                        if (history.MessagesPulled != null) _history.AddRange(history.MessagesPulled);
                        if (history.MessagesPushed != null) _history.AddRange(history.MessagesPushed);
                    }
                }
            }
            catch { }

            _loadedHistoryFile = true;
        }

        /// <summary>
        /// Only the six types named below are written, so notifications of any other type are kept
        /// in memory but not saved.
        /// </summary>
        private void StoreHistory()
        {
            var history = new NotifcationHistory
            {
                MessagesPulled = GenerateHistory(NotificationType.MessagesPulled),
                MessagesPushed = GenerateHistory(NotificationType.MessagesPushed),
                CollectionsPulled = GenerateHistory(NotificationType.CollectionsPulled),
                CollectionsPushed = GenerateHistory(NotificationType.CollectionsPushed),
                DeliveriesPushed = GenerateHistory(NotificationType.DeliveriesPushed),
                DeliveriesPulled = GenerateHistory(NotificationType.DeliveriesPulled),
            };

            using (var stream = _fileStore.OpenWrite(NotifcationHistoryFileName))
            {
                using (var writer = new StreamWriter(stream))
                {
                    writer.Write(JsonConvert.SerializeObject(history));
                }
            }
        }

        private List<Model.Notification> GenerateHistory(NotificationType notificationType)
        {
            // OrderByDescending is stable, so notifications with equal timestamps keep their order
            // in the list. Each list is newest first, for example timestamps 10:05 then 09:30.
            return _history
                .OrderByDescending(n => n.Timestamp)
                .Where(n => n.Type == notificationType)
                .ToList();
        }

        private sealed class NotifcationHistory
        {
            public List<Model.Notification> MessagesPulled { get; set; }
            public List<Model.Notification> MessagesPushed { get; set; }
            public List<Model.Notification> CollectionsPulled { get; set; }
            public List<Model.Notification> CollectionsPushed { get; set; }
            public List<Model.Notification> DeliveriesPulled { get; set; }
            public List<Model.Notification> DeliveriesPushed { get; set; }
        }
    }
}
