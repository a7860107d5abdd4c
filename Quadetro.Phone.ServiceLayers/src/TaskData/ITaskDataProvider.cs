/*
 * The local store of courier tasks. It covers lookups by waybill, id and kind, creation of
 * delivery and collection tasks, and photo storage by path. State changes (Opened, Close, Synced,
 * Remove) come with TaskOpened, TaskClosed and TasksCleared events. It also holds runsheets with a
 * single unsubmitted-runsheet getter, survey answers and sessions, and an explicit Load.
 */
using System;
using System.Collections.Generic;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.ServiceLayers.TaskData
{
    public interface ITaskDataProvider
    {
        /// <summary>
        /// onlyEditable and includeTemporaryTasks both default to false, so a call with only a
        /// waybill uses both defaults. FindByWaybill takes no such flags.
        /// </summary>
        CourierTask FindDeliveryByWaybill(string waybillNumber,bool onlyEditable = false, bool includeTemporaryTasks = false);

        CourierTask FindByWaybill(string waybillNumber);

        IEnumerable<CourierTask> GetAll();

        IEnumerable<CourierTask> GetAllDeliveries();

        CourierTask GetTask(Guid taskId);

        IEnumerable<CourierTask> GetTasks(IEnumerable<Guid> taskIds);

        IEnumerable<CourierTask> GetAllCollections();

        IEnumerable<CourierTask> GetAllMessages();

        IEnumerable<CourierTask> GetAllSyncTasks();

        CourierTask CreateDeliveryTask(string waybill, int pieces, string entity);

        /// <summary>
        /// A delivery can be created from a waybill string or from an existing runsheet task. Both
        /// forms take a piece count and an entity string.
        /// </summary>
        CourierTask CreateDeliveryTask(CourierTask runsheetTask, int pieces, string entity);

        CourierTask CreateCollectionTask();

        void Store(CourierTask task);

        void StorePhoto(CourierTask courierTask, byte[] photoBytes, PhotoType photoType);
        /// <summary>
        /// This overload stores the bytes without a PhotoType. Photos are then identified by path
        /// strings, which GetPhotosPaths returns and DeletePhoto takes.
        /// </summary>
        void StorePhoto(CourierTask courierTask, byte[] photoBytes);
        string[] GetPhotosPaths(CourierTask courierTask);
        TaskPhoto[] GetTaskPhotos(CourierTask courierTask);
        void DeletePhoto(CourierTask courierTask, string path);

        void Close(CourierTask courierTask);

        void Synced(CourierTask courierTask);

        /// <summary>
        /// The two flags independently choose whether tasks, runsheets, both or neither are
        /// cleared.
        /// </summary>
        void ClearData(bool tasks, bool runsheets);

        event EventHandler<CourierTask> TaskClosed;

        event EventHandler<CourierTask> TaskOpened;
        event EventHandler TasksCleared;

        void Opened(CourierTask task);

        void NavigationStarted(CourierTask courierTask);

        void Remove(CourierTask task);

        int RunsheetsCount { get; }

        IEnumerable<Runsheet> GetRunsheets();

        Runsheet GetUnsubmittedRunsheet();

        void DeleteUnsubmittedRunsheet();
        void AddRunsheet(Runsheet runsheet);

        Runsheet CreateUnsubmittedRunsheet();
        void DeletePhotos(CourierTask courierTask);
        void DeleteUserCreatedTask(CourierTask courierTask);

        List<SurveyAnswers> GetAllSurveyAnswers();

        void StoreSurveyAnswers(SurveyAnswers surveyAnswers);

        void ClearSurveyAnswers();

        void StoreSurveySessions(List<SurveySession> surveySessions);

        /// <summary>
        /// Maps a task's external id string to an int survey session id.
        /// </summary>
        int GetTaskSurveySessionId(string externalId);

        void CloseReassign(CourierTask courierTask);

        List<SurveySession> GetAllSurveySession();

        void Load();
    }
}
