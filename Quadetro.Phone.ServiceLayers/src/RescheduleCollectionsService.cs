/*
 * Reschedules a courier collection. It builds a web request from the reschedule input and the
 * configured entity code, and sends it. It then closes the task, removes it locally and flags it
 * as rescheduled.
 */
using System;
using System.Threading.Tasks;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.WebService;

namespace Quadetro.Phone.ServiceLayers
{
    public class RescheduleCollectionsService : IRescheduleCollectionsService
    {
        private readonly IAsyncWebService _asyncWebService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITaskDataProvider _taskDataProvider;

        public RescheduleCollectionsService(
            IAsyncWebService asyncWebService,
            ISettingsProvider settingsProvider,
            ITaskDataProvider taskDataProvider)
        {
            _asyncWebService = asyncWebService;
            _settingsProvider = settingsProvider;
            _taskDataProvider = taskDataProvider;
        }
       
        public async Task RescheduleCollection(RescheduledCollection rescheduledCollection)
        {
            // Braces are trimmed from ExternalId, so "{abc}" becomes "abc". A null ExternalId
            // gives a one-element list holding null. Settings are read on each call, so a changed
            // entity code is picked up.
            var request = new RescheduleCollectionRequest
            {
                CollectionGuidList =new string[] { rescheduledCollection.CourierTask.ExternalId?.Trim(new[] { '{', '}' }) },
                Comments = rescheduledCollection.Comments,
                Entity = _settingsProvider.GetQuadetroSettings().EntityInformation.EntityCode,
                LatestTime = rescheduledCollection.LatestTime,
                Reason = rescheduledCollection.UncollectedReasonCode,
                PickupDate = rescheduledCollection.PickupDate,
                ReadyTime = rescheduledCollection.ReadyTime
            };
            // Local changes happen only after the web call completes. If the call throws, the task
            // stays open, stored and unflagged.
            await _asyncWebService.RescheduleCollection(request);
            _taskDataProvider.Close(rescheduledCollection.CourierTask);
            _taskDataProvider.Remove(rescheduledCollection.CourierTask);
            // The flag is set on the caller's task object after the provider has dropped it.
            rescheduledCollection.CourierTask.IsReschaduale = true;
        }
    }
}
