/*
 * Supports redelivery of failed courier deliveries. It finds stored deliveries for the same
 * customer by matching mobile or phone numbers, submits a chosen set of tasks as a runsheet, runs
 * a forced sync, and then marks the tasks as processed. GetNewTasks maps each failed task to a
 * replacement delivery with the same waybill. Tasks are read and stored through ITaskDataProvider,
 * and runsheets go to the web service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.Redelivery
{
  public class RedeliveryService : IRedeliveryService
  {
    private readonly ITaskDataProvider _taskDataProvider;
    private readonly ISettingsProvider _settingsProvider;
    private readonly IUserSession _userSession;
    private readonly IAsyncWebService _webService;
    private readonly ITaskAutoSync _autoSync;

    public RedeliveryService(ITaskDataProvider taskDataProvider, ISettingsProvider settingsProvider, IUserSession userSession, IAsyncWebService webService, ITaskAutoSync autoSync)
    {
      _taskDataProvider = taskDataProvider;
      _settingsProvider = settingsProvider;
      _userSession = userSession;
      _webService = webService;
      _autoSync = autoSync;
    }

    public IEnumerable<CourierTask> GetAssociatedTasks(CourierTask task)
    {
      return _taskDataProvider.GetAllDeliveries().Where(t => AreAssociated(task, t));
    }

    /// <summary>
    /// A task qualifies only if it failed, has not already been through redelivery, and has been
    /// synced.
    /// </summary>
    public bool CanRedeliver(CourierTask task)
    {
      return task.FailedDelivery && !task.HasProcessRedelivery && task.SyncStatus == CourierTaskSyncStatus.Synced;
    }

    public bool AreAssociated(CourierTask originalTask, CourierTask compareTask)
    {
      // A task is never associated with itself.
      if (ReferenceEquals(originalTask, compareTask))
        return false;

      if (compareTask.Type != CourierTaskType.Delivery)
        return false;

      // Tasks whose sync status is Synced or NotSynced must have failed to count. Tasks with any
      // other status skip this check.
      if (compareTask.SyncStatus == CourierTaskSyncStatus.Synced || compareTask.SyncStatus == CourierTaskSyncStatus.NotSynced)
      {
        if (!compareTask.FailedDelivery)
          return false;
      }

      // A number must be at least 5 characters long to match. For example, mobiles "12345" and
      // "12345" match, but "1234" and "1234" do not.
      return (originalTask.Mobile == compareTask.Mobile && !string.IsNullOrEmpty(compareTask.Mobile) && compareTask.Mobile.Length >= 5) ||
             (originalTask.Phone == compareTask.Phone && !string.IsNullOrEmpty(compareTask.Phone) && compareTask.Phone.Length >= 5);
    }

    /// <summary>
    /// Each item's Sequence is its position in tasks, found with Array.IndexOf. For example, tasks
    /// [a, b, c] get 0, 1, 2. The shipment number is the waybill when DeliveryDetails exists, and
    /// the collection reference otherwise.
    /// </summary>
    public async Task SubmitRunsheetAsync(CourierTask[] tasks)
    {
      //----------------------------------
      // Generate Runsheet
      //----------------------------------

      var runsheet = new Runsheet
                     {
                      EntityId = _settingsProvider.GetQuadetroSettings().EntityInformation.EntityId,
                      RouteCode = _userSession.Route.Name,
                      CreatedBy = _userSession.FullName,
                      BranchId = _userSession.Branch.Id,
                      ActionDate = _settingsProvider.GetUtcTimeWithOffset(),
                      Comment = string.Empty,
                      Reference = null,
                      Shipments = tasks.Select(t => new RunsheetItem
                                                    {
                                                      ShipmentNumber = t.DeliveryDetails?.Hawb ?? t.CollectionDetails.CollectionReference,
                                                      Productgroup = t.DeliveryDetails?.ProductGroup,
                                                      Origin = t.OriginEntity,
                                                      Pieces = t.Pieces,
                                                      Sequence = Array.IndexOf(tasks, t)
                                                    }).ToList()
                     };

      //----------------------------------
      // Submit Runsheet
      //----------------------------------

      var items = await _webService.PushRunsheetAsync(runsheet);
      // Any returned items count as a failure, and nothing is added to offline storage.
      if (items != null && items.Length > 0)
      {
        throw new Exception("Items returned");
      }

      // Reference starts as null, so it is non-empty here only if the push call set it on this
      // same runsheet object.
      if (string.IsNullOrEmpty(runsheet.Reference))
        throw new Exception("Runsheet not given reference");

      //----------------------------------
      // Add to offline storage
      //----------------------------------

      _taskDataProvider.AddRunsheet(runsheet);
    }

    public async Task SyncAsync(CourierTask[] tasks)
    {
      // Polls every 200 ms until the current auto-sync finishes, then starts a sync of its own.
      while (_autoSync.IsSyncing)
        await Task.Delay(200);
            await _autoSync.Sync(true, false);

      foreach (var t in tasks)
      {
        // The tasks are marked only after the sync completes. If the sync throws, none of them are
        // flagged.
        t.HasProcessRedelivery = true;
        _taskDataProvider.Store(t);
      }
    }

    /// <summary>
    /// A task that did not fail is kept as it is. A failed task is replaced by the first stored
    /// delivery that has not failed, has not been redelivered, and has the same Hawb. If no such
    /// delivery exists, the failed task is dropped. Failed input tasks must have DeliveryDetails,
    /// because its Hawb is read without a null check.
    /// </summary>
    public List<CourierTask> GetNewTasks(List<CourierTask> courierTasks)
    {
      var allTasks = _taskDataProvider.GetAllDeliveries().ToArray();
      var newTasks = new List<CourierTask>();

      foreach (var courierTask in courierTasks)
      {
        if (!courierTask.FailedDelivery)
        {
          newTasks.Add(courierTask);
          continue;
        }

        var replacementTask = allTasks.FirstOrDefault(t => !t.FailedDelivery &&
                                                           !t.HasProcessRedelivery &&
                                                           t.DeliveryDetails != null &&
                                                           t.DeliveryDetails.Hawb == courierTask.DeliveryDetails.Hawb);
        if (replacementTask != null)
          newTasks.Add(replacementTask);
      }

      return newTasks;
    }
  }
}
