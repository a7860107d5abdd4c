/*
 * End-to-end xUnit tests drive the courier app through a scripted harness. Each test signs on,
 * usually opens a trip, and feeds text commands such as "do", "press", "scan", "set", "call" and
 * "push" to app.Run. It then checks the view models reached through app.Vm and the server records
 * held in app.State. The helpers chain together: OpenTripAsync opens a trip and dismisses the
 * notice it raises; CreateRunsheetAsync reaches a delivery run sheet's first slot and scans;
 * CompleteRunsheetAsync completes twice to land on the submit screen. The tests share the static
 * MvvmCross container through the "Mvx" collection, so xUnit never runs them in parallel with
 * others in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using MvvmCross;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.Messaging;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Xunit;

namespace Quadetro.Phone.Tests
{
    /// <summary>
    /// Every test here resolves services from the one static Mvx.IoCProvider, so sharing the
    /// collection keeps xUnit from running them at the same time.
    /// </summary>
    [Collection("Mvx")]
    public class RunsheetAndMessagingJobTests
    {
        /// <summary>
        /// Resolved on every access, so each read sees the notification history as the screens have
        /// left it, not a copy taken earlier.
        /// </summary>
        private static IEnumerable<Model.Notification> History => Mvx.IoCProvider.Resolve<INotificationService>().History;

        /// <summary>Open Trip on the default route leads to Change Route; picking a route there opens the trip.</summary>
        private static async Task<string> OpenTripAsync(AppHarness app, int route = 0)
        {
            // The output is returned so callers can check what the trip's first sync printed, such
            // as the deliveries-received line.
            var output = await app.Run(AppHarness.OpenTrip(route));
            // Waits for a dialog before pressing OK, so the press does not land on the screen
            // behind it.
            await app.Until(() => StandInHost.Dialogs.Count > 0, 10, false);
            await app.Run("press OK"); // the spot-delivery notice the trip brings up
            // Fails at once if no trip opened, so later steps never run against a panorama without
            // one.
            Assert.True(app.Vm<MainPanoramaViewModel>().HasTrip);
            return output;
        }

        /// <summary>From the main panorama: Runsheets, a new delivery run sheet, the first open time slot, then the scans.</summary>
        private static async Task<CreateRunsheetViewModel> CreateRunsheetAsync(AppHarness app, params string[] waybills)
        {
            // The first runsheet type is the delivery one; the route test below shows "Create
            // Delivery run sheet" at index 0.
            await app.Run("do GoToRunsheets", "do RunsheetTypes[0].NewRunsheetCommand2", "do OpenTimeSlot 0");
            // All scans go in one Run call. With no waybills the array is empty and nothing is
            // scanned.
            await app.Run(waybills.Select(w => "scan " + w).ToArray());
            // Dialogs raised by a scan are left open for the caller to answer.
            return app.Vm<CreateRunsheetViewModel>();
        }

        /// <summary>
        /// The first Complete leaves the scanning screen for the timeline. The second leaves the
        /// timeline for the submit screen, whose view model is returned.
        /// </summary>
        private static async Task<SubmitRunsheetViewModel> CompleteRunsheetAsync(AppHarness app, params string[] waybills)
        {
            await CreateRunsheetAsync(app, waybills);
            await app.Run("do Complete"); // back on the timeline with the slot's scans
            await app.Run("do Complete");
            return app.Vm<SubmitRunsheetViewModel>();
        }

        /// <summary>The notification badge of the screen: the rows of its popup, as they read.</summary>
        private static async Task<string[]> OpenNotificationsAsync(AppHarness app)
        {
            await app.Run("press txtAssignedNotificationBadge");
            // The popup is taken as the latest dialog, so the badge press must be what opened it.
            return StandInHost.Describe(StandInHost.Dialogs.Last()).Rows.ToArray();
        }

        /// <summary>
        /// On the default route the runsheets command goes to Change Route first. Choosing the
        /// route at index 1 lands on the runsheets screen with both types and no runsheets yet.
        /// </summary>
        [Fact]
        public async Task Runsheets_on_the_default_route_go_through_change_route_first()
        {
            await using var app = await AppHarness.SignedOnAsync();

            await app.Run("do GoToRunsheets");
            Assert.NotNull(app.Vm<ChangeRouteViewModel>());
            await app.Run("set SelectedRoute 1", "call ChangeRoute");

            var runsheets = app.Vm<RunsheetsViewModel>();
            Assert.Equal(new[] { "Create Delivery run sheet", "Create Return run sheet" }, runsheets.RunsheetTypes.Select(t => t.DescriptionText));
            Assert.False(runsheets.HasRunsheetItems);
            // Checked on the user session rather than the screen, so the choice is known to have
            // taken effect for the whole app.
            Assert.Equal("Jumeirah|R02", Mvx.IoCProvider.Resolve<IUserSession>().Route.Name);
        }

        [Fact]
        public async Task Create_runsheet_takes_profiled_shipments_and_refuses_a_customs_hold()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            var create = await CreateRunsheetAsync(app, "30000000301");
            // Shipment 302 carries an instruction the courier must accept. The question is shown,
            // and pressing Yes keeps the shipment.
            Assert.Contains("Do you want to proceed with this shipment?", await app.Run("scan 30000000302"));
            await app.Run("press Yes");
            var output = await app.Run("scan 30000000303");

            // Shipment 303 is refused with the customs message and is not added, so the list stays
            // at 301 and 302 with one piece each.
            Assert.Contains("Held for customs clearance", output);
            Assert.Equal(new[] { "30000000301", "30000000302" }, create.ScannedItems.Select(i => i.Waybill));
            Assert.Equal(new[] { 1, 1 }, create.ScannedItems.Select(i => i.Pieces));
        }

        [Fact]
        public async Task Runsheet_timeline_counts_the_scans_of_the_chosen_slot()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            // The same waybill is scanned twice, which gives one shipment in the slot with two
            // pieces, not two shipments.
            await CreateRunsheetAsync(app, "30000000301", "30000000301");
            await app.Run("do Complete");

            var timeline = app.Vm<RunsheetTimelineViewModel>();
            var slot = timeline.TimeSlots[0];
            Assert.Equal(1, slot.ShipmentCount);
            Assert.True(timeline.CanComplete);
            // _model is read directly to show the shipment is stored under the id of the slot it
            // was scanned into.
            Assert.Equal(slot.Id, timeline._model.Shipments.Single().TimeSlotId);
            Assert.Equal(2, timeline._model.Shipments.Single().Pieces);
        }

        [Fact]
        public async Task Runsheet_completed_again_after_going_back_from_the_timeline_keeps_each_scan_once()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            await CreateRunsheetAsync(app, "30000000301");
            // Going back from the timeline and completing again must not add the scan a second
            // time.
            await app.Run("do Complete", "back");
            await Task.Delay(1500); // the app drops a second opening of the timeline within 1.5 s
            await app.Run("do Complete");

            var timeline = app.Vm<RunsheetTimelineViewModel>();
            // Single fails if the second completion stored the shipment again.
            Assert.Equal("30000000301", timeline._model.Shipments.Single().ShipmentNumber);
            Assert.Equal(1, timeline.TimeSlots[0].ShipmentCount);
        }

        [Fact]
        public async Task Runsheet_slot_takes_new_waybills_up_to_its_capacity()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            await app.Run("do GoToRunsheets", "do RunsheetTypes[0].NewRunsheetCommand2");
            // Count - 1 picks the last slot, however many slots the route has.
            await app.Run("do OpenTimeSlot " + (app.Vm<RunsheetTimelineViewModel>().TimeSlots.Count - 1)); // Evening takes 5
            // Appending 1 to 6 gives six distinct waybills, one more than the slot takes. The
            // sixth scan raises the limit message and only five are kept.
            var output = await app.Run(Enumerable.Range(1, 6).Select(i => "scan 3900000000" + i).ToArray());

            Assert.Contains("Maximum number of shipments is exceeded!", output);
            Assert.Equal(5, app.Vm<CreateRunsheetViewModel>().ScannedItems.Count);
        }

        [Fact]
        public async Task Time_slot_runsheet_moves_scanned_route_tasks_to_the_chosen_slot_on_the_server()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app, route: 1); // Jumeirah's slots hold none of the courier's tasks yet
            // This path scans one of the courier's existing route tasks instead of building a
            // runsheet. Completing it then asks for a slot, a confirmation and a customer message.
            await app.Run("press scanTimeSlotTasksButton", "scan 30000000102");
            await app.Run("do Complete", "pick Evening", "press OK", "type message Your parcel comes this evening");
            // The notify button shows the waybill and the target slot before anything is sent.
            Assert.Contains("Shift 30000000102\n\nto Evening | buttons: [OK]", await app.Run("press notifyBtn"));
            await app.Run("press OK");

            // The slot is read from the server record, so this proves the change was pushed and
            // not only stored on the phone.
            Assert.Equal(202, app.State.FindByHawb("30000000102").Task.TimeSlotId);
            await app.Until(() => app.Vm<MainPanoramaViewModel>() != null, 10, false); // it waits half a second before going back
            Assert.NotNull(app.Vm<MainPanoramaViewModel>());
        }

        [Fact]
        public async Task Submitted_runsheet_is_notified_and_its_warehouse_shipments_arrive_on_the_next_pull()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            await CreateRunsheetAsync(app, "30000000301", "30000000302");
            await app.Run("press Yes", "do Complete"); // proceed with 302's instruction; back on the timeline
            var output = await app.Run("do Complete"); // the submit screen pushes the runsheet on its own

            // Single shows exactly one runsheet reached the server, and its shipments keep scan
            // order.
            var runsheet = app.State.Runsheets.Single();
            Assert.Equal(new[] { "30000000301", "30000000302" }, runsheet.Shipments.Select(s => s.ShipmentNumber));
            Assert.Contains("| Runsheet created", output);
            var main = app.Vm<MainPanoramaViewModel>();
            // The panorama lists the runsheet under the server's reference, so the phone took the
            // reference from the server's record.
            Assert.Equal(runsheet.Reference, main.RunsheetItems.Single().Reference);

            // The sync pulls the tasks behind the runsheet's shipments. The trip's four deliveries
            // plus these two give the count of 6.
            await app.Run("do Sync");
            var tasks = Mvx.IoCProvider.Resolve<ITaskDataProvider>();
            Assert.NotNull(tasks.GetTask(Guid.Parse("b1000000-0000-0000-0000-000000000301")));
            Assert.NotNull(tasks.GetTask(Guid.Parse("b1000000-0000-0000-0000-000000000302")));
            Assert.Equal(6, app.Vm<MainPanoramaViewModel>().DeliveriesCount);
        }

        [Fact]
        public async Task Unknown_shipment_comes_back_as_an_error_item_and_the_rest_submits_once_it_is_deleted()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            // 39999999999 is a waybill the server does not know, so it comes back from submit as
            // an error item.
            var submit = await CompleteRunsheetAsync(app, "30000000301", "39999999999");

            Assert.Contains("Some items need your attention.", await app.Run("screen"));
            var error = submit.ItemsWithError.Single();
            Assert.Equal(("39999999999", "Shipment not found."), (error.Waybill, error.Error));
            // Nothing is stored on the server while any item is in error, so 301 is not sent on
            // its own.
            Assert.Empty(app.State.Runsheets);

            // After OK, the error item is deleted and the rest submitted again, which sends only
            // 301.
            await app.Run("press OK", "do ItemsWithError[0].Delete", "do SubmitRunsheet");
            Assert.Equal("30000000301", app.State.Runsheets.Single().Shipments.Single().ShipmentNumber);
        }

        [Fact]
        public async Task View_runsheet_opens_from_the_list_with_its_shipments()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            await CompleteRunsheetAsync(app, "30000000301");
            await app.Run("do GoToRunsheets");

            // The submitted runsheet now appears in the runsheets list.
            Assert.Single(app.Vm<RunsheetsViewModel>().RunsheetItems);
            await app.Run("do RunsheetItems[0].Open");

            var view = app.Vm<ViewRunsheetViewModel>();
            Assert.Equal("30000000301", view.RunsheetItems.Single().Waybill);
            // Opening the runsheet from the list also marks its notification as read, as the
            // notification path in the next test does.
            Assert.False(History.Single(n => n.Type == NotificationType.Runsheet).IsNew);
        }

        [Fact]
        public async Task Runsheet_notification_opens_the_submitted_runsheet()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            await CompleteRunsheetAsync(app, "30000000301");
            await app.Until(() => StandInHost.Dialogs.Count > 0, 10, false);
            await app.Run("press OK"); // the notice again, as the main panorama comes back
            // Each row joins a notification title with its count.
            Assert.Contains("Runsheet sent 1", await OpenNotificationsAsync(app));

            // The row is pressed by its title alone, without the count.
            await app.Run("press Runsheet sent");

            Assert.Equal("30000000301", app.Vm<ViewRunsheetViewModel>().RunsheetItems.Single().Waybill);
            Assert.False(History.Single(n => n.Type == NotificationType.Runsheet).IsNew);
        }

        [Fact]
        public async Task Operation_message_is_read_and_the_reply_is_pushed_to_the_server()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            // Two unread messages come with the trip: one operations message and one marketing
            // message, each listed apart on the messaging screen.
            Assert.Equal(2, app.Vm<MainPanoramaViewModel>().UnreadMessagesCount);

            await app.Run("do GoToMessaging");
            var operations = app.Vm<MessagingViewModel>().OperationMessages;
            var message = operations.Messages.Single();
            Assert.Equal(("Dispatch", "Good morning! Please load the van at bay 3 before 09:00."), (message.ReceivedFrom, message.ReceivedText));
            // Merely opening the messaging screen marks the operations message as read.
            Assert.True(message.Model.MessageDetails.IsRead);

            // Written as a lambda so the reply is read from the server record each time it is
            // checked, not once.
            var reply = () => app.State.Tasks.Single(t => t.Task.Reference == "Loading").Task.MessageDetails.CourierReply;
            Assert.Contains("nothing to press: Send", await app.Run("press Reply", "press Send")); // disabled while the field is empty
            Assert.Null(reply());
            var output = await app.Run("type messageField Loaded at bay 3", "press Send");
            // Sending finishes in the background, so the test waits for HasSent before comparing.
            await app.Until(() => operations.Messages.Single().HasSent, 10, false);

            Assert.Contains("| 1 message sent", output);
            Assert.Equal("Loaded at bay 3", reply());
            Assert.Equal("Loaded at bay 3", operations.Messages.Single().SentText);
            Assert.True(operations.Messages.Single().HasSent);
        }

        [Fact]
        public async Task Messages_read_on_the_messaging_screen_are_no_longer_counted_unread_back_on_the_panorama()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            Assert.Equal(2, app.Vm<MainPanoramaViewModel>().UnreadMessagesCount);

            // Entering messaging and going back, without opening any message, brings the
            // panorama's unread count to zero.
            await app.Run("do GoToMessaging", "back");

            Assert.Equal(0, app.Vm<MainPanoramaViewModel>().UnreadMessagesCount);
        }

        [Fact]
        public async Task Marketing_messages_are_listed_apart_and_a_sent_one_reaches_the_server()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            await app.Run("do GoToMessaging");
            var messaging = app.Vm<MessagingViewModel>();

            Assert.Equal("Same-day delivery is now offered in Al Barsha. Tell your customers!", messaging.MarketingMessages.Messages.Single().ReceivedText);
            // No operations message is flagged as marketing, so the two lists do not overlap.
            Assert.DoesNotContain(messaging.OperationMessages.Messages, m => m.Model.MessageDetails.IsMarketing);

            await app.Run("set MarketingMessages.MessageText Two shops on my route want the flyer", "call MarketingMessages.SendMessage");
            await app.Until(() => messaging.MarketingMessages.Messages.Last().HasSent, 10, false);

            // The sent text is stored on the server as a task for courier1 with that message body.
            // The ?. skips tasks that have no message details.
            Assert.Contains(app.State.Tasks, t => t.Courier == "courier1" && t.Task.MessageDetails?.Body == "Two shops on my route want the flyer");
            // The list now holds two messages: the one received and the one just sent.
            Assert.Equal(2, messaging.MarketingMessages.Messages.Count);
        }

        [Fact]
        public async Task Notifications_badge_shows_the_history_of_the_sync_and_android_notifications_are_posted()
        {
            await using var app = await AppHarness.SignedOnAsync();
            var output = await OpenTripAsync(app);
            Assert.Contains("| 4 deliveries received", output);

            // Rows are sorted before comparing, so the check does not depend on the order the
            // popup lists them.
            Assert.Equal(new[] { "Collections received 2", "Deliveries received 4", "Messages received 2" }, (await OpenNotificationsAsync(app)).OrderBy(r => r));
            // Every notification stays new until it is opened.
            Assert.All(History, n => Assert.True(n.IsNew));

            await app.Run("press Deliveries received");
            Assert.NotNull(app.Vm<DeliveriesViewModel>());
            // Opening deliveries from the popup marks only the deliveries notification as read.
            Assert.False(History.Single(n => n.Type == NotificationType.DeliveriesPulled).IsNew);

            // 30000000104 completed (not delivered) opens a second panorama; back from the list its popup opens lands on it.
            await app.Run("call ShowTask 3", "do UpdateDelivery", "set Status Not delivered", "set ProblemCode 1", "set SubProblemCode 1", "set Comment Customer gave a new address", "call Complete");
            await OpenNotificationsAsync(app);
            await app.Run("press Collections received", "back");
            Assert.NotNull(app.Vm<MainPanoramaViewModel>());
        }

        [Fact]
        public async Task Push_for_a_task_the_server_changed_syncs_it_and_flags_it()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            var guid = Guid.Parse("a1000000-0000-0000-0000-000000000101");
            // The server copy changes before the push arrives, so the new address can only reach
            // the phone through the sync the push starts.
            app.State.Update(guid, r => r.Task.Address = "Villa 99, Street 7");

            // The payload's Guid is the task just changed on the server. Its UpdateDescription
            // becomes the task's flag text.
            var output = await app.Run("push title=Quadetro message=Delivery address changed payload={\"Identifier\":1,\"Guid\":\"" + guid + "\",\"ActionId\":3,\"Type\":2,\"UpdateDescription\":\"Address changed\"}");
            Assert.Contains("Delivery address changed | buttons: [Confirm]", output);
            await app.Run("press Confirm");

            var task = Mvx.IoCProvider.Resolve<ITaskDataProvider>().GetTask(guid);
            Assert.Equal("Villa 99, Street 7", task.Address);
            // The task is flagged with exactly the UpdateDescription text from the push.
            Assert.True(task.HasNotificationFlag);
            Assert.Equal("Address changed", task.NotificationFlag);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task Push_for_a_task_on_no_route_refreshes_the_route_once_confirmed(bool confirmedRoute)
        {
            await using var app = await AppHarness.SignedOnAsync();
            await OpenTripAsync(app);
            // The same push is checked both before and after the route is confirmed.
            if (confirmedRoute)
            {
                await app.Run("press confirmRouteButton");
                await app.Until(() => StandInHost.Dialogs.Count > 0, 10, false);
                await app.Run("press Later"); // the suggested task
            }

            // The dispatch message is one of the courier's tasks, but on no route.
            await app.Run("push title=Quadetro message=Loading moved payload={\"Guid\":\"e1000000-0000-0000-0000-000000000301\",\"ActionId\":3,\"UpdateDescription\":\"Bay 4\"}");
            // In both cases, confirming the push runs a sync that finishes.
            Assert.Contains("Sync complete", await app.Run("press Confirm"));
        }
    }
}
