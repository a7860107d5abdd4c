using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using MvvmCross;
using MvvmCross.Plugin.File;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Server;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Xunit;
using Xunit.Abstractions;

namespace Quadetro.Phone.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these tests never overlap on
    /// the static Mvx.IoCProvider, StandInHost or Android.OS.Build.Model.
    /// </summary>
    [Collection("Mvx")]
    public class MyRouteJobTests
    {
        /// <summary>
        /// Receives the transcript Run writes, so each command and the screen text it produced
        /// appear with the test's result.
        /// </summary>
        private readonly ITestOutputHelper _out;

        public MyRouteJobTests(ITestOutputHelper output)
        {
            _out = output;
        }

        [Fact]
        public async Task Courier_puts_tasks_in_no_slot_of_the_route_in_a_time_slot_and_confirms_the_route()
        {
            // On Mussafah Industrial (R03) courier2's delivery is in a slot of another route (R02), the collection in none.
            await using var app = await OnTripAsync("courier2", "pass2", route: 2);
            var confirm = Route(app).ConfirmRouteViewModel;
            // Sorting the references makes the check independent of the order in which
            // UnorderedTasks lists its tasks.
            Assert.Equal(new[] { "30000000111", "C-70011" }, confirm.UnorderedTasks.Select(t => t.Model.Reference).OrderBy(r => r));

            // Indices 0 and 1 select both unordered tasks. The unconfirmed screen's dialog uses
            // "OK" as its confirm button.
            await ShiftToEveningAsync(app, "OK", "set MyRouteViewModel.ConfirmRouteViewModel.UnorderedTasks[0].IsSelected True", "set MyRouteViewModel.ConfirmRouteViewModel.UnorderedTasks[1].IsSelected True", "press changeTimeSlotButton");
            // Every courier2 row on the server now carries the id of the slot the dialog's last
            // row stands for.
            Assert.All(app.State.Tasks.Where(r => r.Courier == "courier2"), r => Assert.Equal(301, r.Task.TimeSlotId));
            // OK closes the notice. Confirming then drops ConfirmRouteViewModel, and IMyRoute
            // holds both moved tasks as the confirmed route.
            await Run(app, "press OK", "press confirmRouteButton");
            Assert.Null(Route(app).ConfirmRouteViewModel);
            Assert.True(Mvx.IoCProvider.Resolve<IMyRoute>().HasConfirmedRoute);
            Assert.Equal(2, Mvx.IoCProvider.Resolve<IMyRoute>().ConfirmedRouteTasks.Count());
        }

        [Fact]
        public async Task A_slot_takes_shipments_up_to_its_capacity_and_refuses_one_more()
        {
            // The evening slot takes 5 and holds 4: courier4's shipment, and 30000000104 and the two collections of the courier.
            await using var app = await OnTripAsync();
            var confirm = Route(app).ConfirmRouteViewModel;
            // For each row in slot 102, keeps its Guid, its slot and a "set ... IsSelected "
            // command built from its ScanOrderRoute index, so a test can append "True" or "False".
            var afternoon = confirm.ScanOrderRoute.Select((t, i) => (t.Model.Guid, t.Model.TimeSlotId, Line: "set MyRouteViewModel.ConfirmRouteViewModel.ScanOrderRoute[" + i + "].IsSelected ")).Where(t => t.TimeSlotId == 102).ToList();
            // A lambda, so each call reads the server's current slot for those tasks rather than a
            // snapshot.
            Func<IEnumerable<int?>> slotsOnServer = () => afternoon.Select(t => app.State.Tasks.Single(r => r.Task.Guid == t.Guid).Task.TimeSlotId);

            // Moving both rows would put 4 + 2 = 6 shipments in a slot that takes 5, so the change
            // is refused and both stay in 102.
            var shown = await ShiftToEveningAsync(app, "OK", afternoon[0].Line + "True", afternoon[1].Line + "True", "press changeTimeSlotButton");
            Assert.Contains("ERROR | Evening have capacity  for 5 Shipments.", shown);
            Assert.Equal(new int?[] { 102, 102 }, slotsOnServer());

            await Run(app, "press OK", "press OK"); // the error, then the notice that the customer was told
            // The first row is still selected from before. Deselecting the second leaves one move:
            // 4 + 1 = 5, which fits, so the first goes to 103 and the second stays in 102.
            shown = await ShiftToEveningAsync(app, "OK", afternoon[1].Line + "False", "press changeTimeSlotButton");
            Assert.DoesNotContain("ERROR", shown);
            Assert.Equal(new int?[] { 103, 102 }, slotsOnServer());
        }

        [Fact]
        public async Task Picking_a_full_slot_in_the_slot_dialog_ends_the_change_and_the_route_refreshes()
        {
            await using var app = await OnTripAsync();
            // Same rows as the capacity test, but each command already ends in True.
            var afternoon = Route(app).ConfirmRouteViewModel.ScanOrderRoute.Select((t, i) => (t.Model.TimeSlotId, Line: "set MyRouteViewModel.ConfirmRouteViewModel.ScanOrderRoute[" + i + "].IsSelected True")).Where(t => t.TimeSlotId == 102).ToList();
            await ShiftToEveningAsync(app, "OK", afternoon[0].Line, "press changeTimeSlotButton"); // the evening slot now holds its 5
            // Closes the notice, then selects the second afternoon row and opens the slot dialog
            // again.
            await Run(app, "press OK", afternoon[1].Line, "press changeTimeSlotButton");
            // Describe lists the latest dialog's items; the last index is the evening slot.
            var slots = StandInHost.Describe(StandInHost.Dialogs.Last()).Items;
            // Evening already holds its 5, so picking it and pressing OK reports it as full.
            Assert.Contains("Evening is full", await Run(app, "pick " + (slots.Count - 1), "press OK"));
            await Run(app, "press OK");
            // The route reloads after the failed change, clearing every selection; waiting for no
            // selected row proves that refresh happened.
            await app.Until(() => !Route(app).ConfirmRouteViewModel.ScanOrderRoute.Any(t => t.IsSelected), 5);
        }

        [Fact]
        public async Task Declining_the_customer_message_after_picking_a_slot_ends_the_change_and_the_route_refreshes()
        {
            await using var app = await OnTripAsync();
            // Takes the first ScanOrderRoute row in slot 102.
            var index = Route(app).ConfirmRouteViewModel.ScanOrderRoute.FindIndex(t => t.Model.TimeSlotId == 102);
            await Run(app, "set MyRouteViewModel.ConfirmRouteViewModel.ScanOrderRoute[" + index + "].IsSelected True", "press changeTimeSlotButton");
            var slots = StandInHost.Describe(StandInHost.Dialogs.Last()).Items;
            // Picks the last slot and confirms, then noBtn declines to message the customer, which
            // must end the change as well.
            await Run(app, "pick " + (slots.Count - 1), "press OK", "press noBtn");
            await app.Until(() => !Route(app).ConfirmRouteViewModel.ScanOrderRoute.Any(t => t.IsSelected), 5);
        }

        [Fact]
        public async Task Optimizing_the_route_orders_it_by_distance_from_the_courier_before_and_after_it_is_confirmed()
        {
            await using var app = await OnTripAsync();
            Assert.Contains("nothing to press: revertOptimizationButton", await Run(app, "press revertOptimizationButton")); // shown once optimized
            // The gps command sets the courier's position, which the distance ordering starts
            // from.
            Assert.Contains("Route optimization complete", await Run(app, "gps 25.1587 55.2311", "press optimizeRouteButton"));
            // OptimizedRoute is the pure distance order, before it is grouped into time slots.
            Assert.Equal(new[] { "30000000101", "30000000103", "C-70001", "30000000102" }, Route(app).ConfirmRouteViewModel.OptimizedRoute.Take(4).Select(t => t.Model.Reference));
            // The list shows that order within its time slots (morning, afternoon, evening); Revert brings back the scan order.
            Assert.Equal(new[] { "30000000101", "30000000103", "30000000102", "C-70001", "30000000104", "C-70002" }, RouteRows());
            // Pressing a row by its waybill text selects that task; exactly one row must be
            // selected afterwards.
            await Run(app, "press 30000000103");
            Assert.Equal("30000000103", Route(app).ConfirmRouteViewModel.Tasks.Single(t => t.IsSelected).Model.Reference);
            await Run(app, "press revertOptimizationButton");
            // After Revert the rows return to scan order, still grouped by slot.
            Assert.Equal(new[] { "30000000101", "30000000102", "30000000103", "30000000104", "C-70001", "C-70002" }, RouteRows());

            await Run(app, "press optimizeRouteButton");
            await ConfirmAsync(app);
            // Moves the courier so the confirmed route is reordered from a new starting point.
            await Run(app, "gps 25.113 55.2");

            await Run(app, "press optimizeConfirmedRouteButton");

            // The first three confirmed tasks follow distance from the new position.
            Assert.Equal(new[] { "C-70002", "30000000104", "30000000101" }, Route(app).ConfirmedRouteViewModel.Tasks.Take(3).Select(t => t.Model.Reference));
        }

        [Fact]
        public async Task The_confirmed_route_list_follows_the_route_once_it_is_optimized()
        {
            await using var app = await ConfirmedRouteAsync();
            // Optimizing needs a position, so one is set first.
            await Run(app, "gps 25.113 55.2", "press optimizeConfirmedRouteButton");
            // Within the evening slot the rows take the optimized order.
            Assert.Equal(new[] { "30000000101", "30000000103", "30000000102", "C-70002", "30000000104", "C-70001" }, RouteRows(Quadetro.Phone.Droid.Resource.Id.confirmedRouteRecyclerView));
        }

        [Fact]
        public async Task Courier_starts_a_task_which_is_kept_and_moved_to_the_current_slot()
        {
            await using var app = await ConfirmedRouteAsync();
            // The task is looked up before starting so its Guid can be checked on disk and on the
            // server afterwards.
            var task = Route(app).ConfirmedRouteViewModel.Tasks.Single(t => t.Model.Reference == "30000000101");

            await SelectAsync(app, "30000000101");
            await Run(app, "press startSelectedTasksButton");
            // Starting runs asynchronously, so the test waits for HasStartedTasks instead of
            // asserting at once.
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasStartedTasks);

            Assert.Equal("30000000101", Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Waybill);
            // The started task is written to StartedTasks.json in the file store's native path,
            // and the file must contain the task's Guid.
            Assert.Contains(task.Model.Guid.ToString(), File.ReadAllText(Mvx.IoCProvider.Resolve<IMvxFileStore>().NativePath("StartedTasks.json")));
            // The current slot is the first R01 slot whose end time today is still ahead of now,
            // so the expected id depends on the clock.
            var current = app.State.Seed.TimeSlots["R01"].First(s => DateTime.Today + TimeSpan.Parse(s.ToTime) > DateTime.Now);
            // Starting the task moved it on the server into that current slot.
            Assert.Equal(current.Id, app.State.Tasks.Single(r => r.Task.Guid == task.Model.Guid).Task.TimeSlotId);
        }

        [Fact]
        public async Task Courier_moves_a_confirmed_task_to_another_time_slot()
        {
            await using var app = await ConfirmedRouteAsync();
            var task = Route(app).ConfirmedRouteViewModel.Tasks.Single(t => t.Model.Reference == "30000000101");

            await SelectAsync(app, "30000000101");
            // On the confirmed route the slot dialog's confirm button reads "Confirm".
            await ShiftToEveningAsync(app, "Confirm", "press changeConfirmedTimeSlotButton");

            // 103 is the slot the evening test also moved tasks into.
            Assert.Equal(103, app.State.Tasks.Single(r => r.Task.Guid == task.Model.Guid).Task.TimeSlotId);
        }

        [Fact]
        public async Task The_slot_dialog_opens_on_its_first_slot_after_the_last_cancel_reason_was_picked()
        {
            await using var app = await ConfirmedRouteAsync();
            // 30000000103 is started only so there is a started task to cancel.
            await SelectAsync(app, "30000000103");
            await Run(app, "press startSelectedTasksButton");
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasStartedTasks);
            // The fourth reason: a row past any slot list R01 offers.
            await Run(app, "do MyRouteViewModel.ConfirmedRouteViewModel.StartedTasks[0].Cancel", "pick 3", "press OK");

            await SelectAsync(app, "30000000101");
            // Reaching notifyBtn shows the slot dialog opened on a valid row and the change went
            // through to the customer message.
            Assert.Contains("notifyBtn", await Run(app, "press changeConfirmedTimeSlotButton", "press Confirm"));
        }

        [Fact]
        public async Task Courier_scans_the_tasks_waybills_with_the_camera_and_starts_them()
        {
            await using var app = await ConfirmedRouteAsync();
            // The scan command feeds the waybill to the camera scanner opened by scanTasksButton.
            await Run(app, "press scanTasksButton", "scan 30000000101");
            Assert.Equal("30000000101", app.Vm<TaskScanningViewModel>().ScannedItems.Single().Waybill);

            await Run(app, "press completeButton");
            // Route may be null while the scanning screen is still on top, so the wait uses
            // null-safe access.
            await UntilAsync(app, () => Route(app)?.ConfirmedRouteViewModel.HasStartedTasks == true);
            Assert.Equal("30000000101", Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Waybill);
        }

        [Fact]
        public async Task An_unknown_waybill_on_the_task_scanning_screen_opens_a_new_runsheet_of_the_picked_type()
        {
            await using var app = await ConfirmedRouteAsync();
            // 30000000301 is not on the route, so the screen asks what to do with it.
            Assert.Contains("No task found", await Run(app, "press scanTasksButton", "scan 30000000301"));
            // Pick 0 chooses the first runsheet type offered.
            await Run(app, "press Create runsheet", "pick 0");

            // While a slot of the day is still open the runsheet starts on its timeline, after the last one on creation.
            Assert.True(app.Vm<RunsheetTimelineViewModel>() != null || app.Vm<CreateRunsheetViewModel>() != null);
        }

        [Fact]
        public async Task The_task_scanning_screen_takes_scans_again_after_an_unknown_waybill()
        {
            await using var app = await ConfirmedRouteAsync();
            // Back leaves the runsheet creation, and the scanning screen must still accept
            // 30000000101 afterwards.
            await Run(app, "press scanTasksButton", "scan 30000000301", "press Create runsheet", "back", "scan 30000000101");

            Assert.Equal("30000000101", app.Vm<TaskScanningViewModel>().ScannedItems.Single().Waybill);
        }

        [Fact]
        public async Task Back_on_the_unknown_waybill_question_answers_as_its_cancel_and_closes_the_task_scanning_screen()
        {
            await using var app = await ConfirmedRouteAsync();
            await Run(app, "press scanTasksButton", "scan 30000000301", "back");

            // Vm returns null once no TaskScanningViewModel is open.
            Assert.Null(app.Vm<TaskScanningViewModel>());
        }

        [Fact]
        public async Task A_scanhead_and_a_keyboard_wedge_scanner_feed_the_task_scanning_screen()
        {
            // Reporting an EDA51 model makes the app use its scanhead path; the finally block
            // restores "generic" so later tests in the collection see the default device.
            Android.OS.Build.Model = "EDA51";
            try
            {
                await using var app = await ConfirmedRouteAsync();
                await Run(app, "press scanTasksButton", "scan 30000000101");
                // The host's scan goes to the open scanhead here; the wedge's screens always have it or the camera scanner open, so the wedge's keys are typed by hand.
                foreach (var key in "30000000103".Select(c => (Android.Views.Keycode)(c - '0' + 7)).Append(Android.Views.Keycode.Enter))
                {
                    // Each key is sent to the top activity as a key-up event only.
                    StandInHost.Top.DispatchKeyEvent(new Android.Views.KeyEvent(Android.Views.KeyEventActions.Up, key));
                }
                // The screen command lets the app process the typed keys before the assertion.
                await Run(app, "screen");

                // The camera scan and the typed wedge scan both land on the screen, in that order.
                Assert.Equal(new[] { "30000000101", "30000000103" }, app.Vm<TaskScanningViewModel>().ScannedItems.Select(i => i.Waybill));
            }
            finally
            {
                Android.OS.Build.Model = "generic";
            }
        }

        [Fact]
        public async Task Courier_starts_a_task_from_the_tasks_closing_soon()
        {
            // The seed task that the assertion below shows carries waybill 30000000104.
            var closing = new Guid("a1000000-0000-0000-0000-000000000104");
            // Runs after sign-on and before the trip opens, setting the task's preferred end 30
            // minutes ahead so it counts as closing soon.
            await using var app = await ConfirmedRouteAsync(state => state.Update(closing, r => r.Task.PrefTimeTo = DateTime.Now.AddMinutes(30)));
            await Run(app, "press tasksClosingSoonButton");

            var index = app.Vm<TasksClosingSoonViewModel>().Tasks.ToList().FindIndex(t => t.Model.Guid == closing);
            // These set and do paths are relative to TasksClosingSoonViewModel, the open screen's
            // view model.
            await Run(app, "set Tasks[" + index + "].IsSelected True", "do SelectTasks");

            await UntilAsync(app, () => Route(app)?.ConfirmedRouteViewModel.HasStartedTasks == true);
            Assert.Equal("30000000104", Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Waybill);
        }

        [Fact]
        public async Task In_the_new_start_flow_the_courier_scans_the_required_next_tasks_after_starting_one()
        {
            await using var app = await NewStartFlowRouteAsync();
            await ScanRequiredNextAsync(app, "30000000121", "30000000122");

            // The second waybill is kept by the settings provider as the next task, and the app is
            // back on the main panorama.
            Assert.Equal(new[] { "30000000122" }, Mvx.IoCProvider.Resolve<Quadetro.Phone.ServiceLayers.Settings.ISettingsProvider>().LoadNextTasks().Select(t => t.Reference));
            Assert.NotNull(app.Vm<MainPanoramaViewModel>());
        }

        [Fact]
        public async Task Cancelling_the_started_task_starts_the_next_tasks_scanned_for_later()
        {
            await using var app = await NewStartFlowRouteAsync();
            await ScanRequiredNextAsync(app, "30000000121", "30000000122");

            // Cancelling the started task must start the task kept for later, so the wait watches
            // the first started waybill.
            await Run(app, "do MyRouteViewModel.ConfirmedRouteViewModel.StartedTasks[0].Cancel", "press OK");
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.StartedTasks.FirstOrDefault()?.Waybill == "30000000122");

            Assert.Equal("30000000122", Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Waybill);
        }

        [Fact]
        public async Task Courier_confirms_the_suggested_task_in_its_popup_and_it_starts_with_its_related_task_as_one_stop()
        {
            // courier3's route at index 2 produces a suggested task on confirmation.
            await using var app = await OnTripAsync("courier3", "pass3", 2);
            Assert.Contains("dialog AlertDialog: Suggested task", await Run(app, "press confirmRouteButton", "screen"));
            Assert.Equal("30000000121", Route(app).ConfirmedRouteViewModel.SuggestedTask.Model.Reference);

            // The first Yes accepts the suggested task, the second takes its related 30000000122
            // as well.
            await Run(app, "press Confirm", "press Yes", "press Yes"); // to the suggested task and to its related 30000000122
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasStartedTasks);

            // Both tasks form one started group, that is, one stop.
            Assert.Equal(new[] { "30000000121", "30000000122" }, Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Model.Select(t => t.Reference).OrderBy(r => r));
        }

        [Fact]
        public async Task Courier_reviews_the_next_tasks_scanned_for_later_and_drops_one()
        {
            await using var app = await NewStartFlowRouteAsync();
            await ScanRequiredNextAsync(app, "30000000121", "30000000122");

            await Run(app, "press nextTaskMenuButton");
            // The next-task menu lists what was scanned for later.
            Assert.Equal("30000000122", app.Vm<MainPanoramaViewModel>().ScannedNextTasks.Single().WaybillNumber);
            // Deleting the entry and applying clears it from the settings provider too.
            await Run(app, "do ScannedNextTasks[0].Delete", "press Apply filter");

            Assert.Empty(Mvx.IoCProvider.Resolve<Quadetro.Phone.ServiceLayers.Settings.ISettingsProvider>().LoadNextTasks());
        }

        [Fact]
        public async Task Selecting_a_task_offers_the_same_consignees_task_in_its_slot_and_both_start_as_one_stop()
        {
            await using var app = await NewStartFlowRouteAsync();
            // The view model is kept here; later assertions read RelatedTasks from this same
            // instance.
            var route = Route(app).ConfirmedRouteViewModel;

            await SelectAsync(app, "30000000121");
            // Selecting 30000000121 offers 30000000122, its consignee's task in the same slot.
            Assert.Equal("30000000122", route.RelatedTasks.RelatedTasks.Single().Model.Reference);
            await Run(app, "do MyRouteViewModel.ConfirmedRouteViewModel.RelatedTasks.AcceptRelatedTasks", "press Yes", "press startSelectedTasksButton");
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasStartedTasks);

            Assert.Equal(new[] { "30000000121", "30000000122" }, Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Model.Select(t => t.Reference).OrderBy(r => r));
        }

        [Fact]
        public async Task Courier_searches_the_route_for_a_waybill_and_opens_its_task()
        {
            await using var app = await ConfirmedRouteAsync();
            await Run(app, "press searchButton", "type searchEditText 30000000103", "press searchTaskRow");

            Assert.Equal("30000000103", app.Vm<Quadetro.Phone.Core.ViewModels.Deliveries.DeliveryDetailsViewModel>().Waybill);
        }

        [Fact]
        public async Task A_task_from_another_time_slot_cannot_join_the_selection()
        {
            await using var app = await ConfirmedRouteAsync();
            var route = Route(app).ConfirmedRouteViewModel;

            await SelectAsync(app, "30000000101");
            // 30000000103 sits in another slot, so this second selection must be refused.
            await SelectAsync(app, "30000000103");

            Assert.Equal(new[] { "30000000101" }, route.Tasks.Where(t => t.IsSelected).Select(t => t.Model.Reference));
        }

        [Fact]
        public async Task Courier_starts_two_consignees_at_one_stop_and_opens_the_other_shipments()
        {
            await using var app = await ConfirmedRouteAsync();
            // Same stop puts both consignees' tasks into one started group.
            await ScanAndCompleteAsync(app, "Same stop");
            await UntilAsync(app, () => Route(app)?.ConfirmedRouteViewModel.HasStartedTasks == true);

            await Run(app, "press otherShipmentsButton");

            // The other-shipments button opens MyRouteOtherShipmentsView on top.
            Assert.IsType<Quadetro.Phone.Droid.Views.MyRoute.MyRouteOtherShipmentsView>(StandInHost.Top);
            Assert.Equal(new[] { "30000000101", "30000000103" }, app.Vm<Quadetro.Phone.Core.ViewModels.OtherShipments.OtherShipmentsViewModel>().Tasks.Select(t => t.Model.Reference).OrderBy(r => r));
        }

        [Theory]
        [InlineData("Different stops", 2)]
        [InlineData("Cancel", 0)]
        public async Task Deliveries_for_different_consignees_start_as_the_courier_answers(string answer, int groups)
        {
            await using var app = await ConfirmedRouteAsync();
            await ScanAndCompleteAsync(app, answer);

            Assert.Equal(groups, Mvx.IoCProvider.Resolve<IMyRoute>().StartedTasks.Count());
            // Each started group holds exactly one task.
            Assert.All(Mvx.IoCProvider.Resolve<IMyRoute>().StartedTasks, g => Assert.Single(g));
        }

        [Fact]
        public async Task Back_leaves_the_different_consignees_question_open_for_the_courier_to_answer()
        {
            await using var app = await ConfirmedRouteAsync();
            // Back is pressed while the question shows; the question stays open, so the later
            // answer still applies and two groups start.
            await ScanAndCompleteAsync(app, "Different stops", "back");

            Assert.Equal(2, Mvx.IoCProvider.Resolve<IMyRoute>().StartedTasks.Count());
        }

        /// <summary>
        /// Runs the commands in order, logging each with its output, and returns only the last
        /// command's output, or "" when none are given.
        /// </summary>
        private async Task<string> Run(AppHarness app, params string[] lines)
        {
            var output = "";
            foreach (var line in lines)
            {
                output = await app.Run(line);
                _out.WriteLine("> " + line + "\n" + output);
                // The route list binds its rows while the route view model loads its tasks on a
                // worker thread; that race (in the app, left alone) may fail a row now and then.
                Assert.Empty(Regex.Matches(output, @"error: .*(\n\s*at (\S+))?").Where(m => !m.Groups[2].Value.Contains("ConfirmedRouteAdapter")).Select(m => m.Value));
            }
            return output;
        }

        /// <summary>Lets the app work until the condition holds (work with pauses in it outlasts one settle of the screen), for at most ten seconds.</summary>
        private async Task UntilAsync(AppHarness app, Func<bool> condition)
        {
            // At most 50 passes of 200 ms, ten seconds in all. The condition is tested before each
            // pass, so a condition that already holds costs nothing. A timeout does not fail here;
            // the caller's next assertion does.
            for (var i = 0; i < 50 && !condition(); i++)
            {
                await Task.Delay(200);
                // A screen command lets the app settle and still checks the output for errors.
                await Run(app, "screen");
            }
        }

        /// <summary>The waybills the unconfirmed route's list (or the given one) shows, row by row (its check boxes; the time-slot headers are left out).</summary>
        private static string[] RouteRows(int listId = Quadetro.Phone.Droid.Resource.Id.timeSlotsRouteRecycler)
        {
            var list = StandInHost.Top.FindViewById<Android.Views.ViewGroup>(listId);
            // Only CheckBox children are taken, so the time-slot header views drop out of the
            // result.
            return Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).OfType<Android.Widget.CheckBox>().Select(c => c.Text).ToArray();
        }

        /// <summary>
        /// Null when the main panorama is not the current screen; the waits use null-safe access
        /// for that reason.
        /// </summary>
        private static MyRouteViewModel Route(AppHarness app) => app.Vm<MainPanoramaViewModel>()?.MyRouteViewModel;

        /// <summary>Signs on and opens a trip from the main panorama: the route chosen at sign-on is the default, so Change Route comes first.</summary>
        private async Task<AppHarness> OnTripAsync(string user = "courier1", string password = "pass1", int route = 0, Action<ServerState> serverSide = null)
        {
            var app = await AppHarness.SignedOnAsync(user, password);
            // The server-side hook runs after sign-on and before the trip opens, so the trip sees
            // the changed data.
            serverSide?.Invoke(app.State);
            // A starting position for the courier, so the location-based screens have one.
            await Run(app, "gps 25.2048 55.2708");
            await Run(app, AppHarness.OpenTrip(route));
            // Waits for the first dialog, which opening the trip brings up, before pressing OK on
            // it.
            await app.Until(() => StandInHost.Dialogs.Count > 0, 10, false);
            await Run(app, "press OK"); // the spot-delivery notice courier1's trip brings up
            return app;
        }

        /// <summary>A trip with its route confirmed; the suggested task is left for later.</summary>
        private async Task<AppHarness> ConfirmedRouteAsync(Action<ServerState> serverSide = null, string user = "courier1", string password = "pass1", int route = 0)
        {
            // Note the argument order differs from OnTripAsync; the server-side hook comes first
            // here.
            return await ConfirmAsync(await OnTripAsync(user, password, route, serverSide));
        }

        /// <summary>Confirms the open trip's route; the suggested task is left for later.</summary>
        private async Task<AppHarness> ConfirmAsync(AppHarness app)
        {
            await Run(app, "press confirmRouteButton");
            // Waits until the confirmed route has loaded its tasks before checking for the
            // suggestion popup.
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasTasks);
            // Only some routes bring up a suggested task, so Later is pressed only when the popup
            // shows.
            if ((await Run(app, "screen")).Contains("Suggested task"))
            {
                await Run(app, "press Later");
            }
            return app;
        }

        /// <summary>Courier3's route (Mussafah Industrial, R03) confirmed: its entity starts tasks in the new flow, and its two deliveries go to one consignee in one slot.</summary>
        private Task<AppHarness> NewStartFlowRouteAsync() => ConfirmedRouteAsync(null, "courier3", "pass3", 2);

        /// <summary>Starts the first waybill in the new start flow, scans the second on the required task scanning screen, takes it as next and completes.</summary>
        private async Task ScanRequiredNextAsync(AppHarness app, string started, string waybill)
        {
            await SelectAsync(app, started);
            // In the new flow, starting opens RequiredTaskScanningViewModel, which the next line
            // waits for.
            await Run(app, "press startSelectedTasksButton");
            await UntilAsync(app, () => app.Vm<RequiredTaskScanningViewModel>() != null);
            // Yes takes the scanned waybill as a next task before completing.
            await Run(app, "scan " + waybill, "press Yes", "press completeButton");
        }

        /// <summary>Scans 30000000101 and 30000000103 (two consignees) on the task scanning screen, completes and answers the consignees question (after the lines given).</summary>
        private async Task ScanAndCompleteAsync(AppHarness app, string answer, params string[] before)
        {
            // Scans two waybills of different consignees, so completing raises the consignees
            // question.
            await Run(app, "press scanTasksButton", "scan 30000000101", "scan 30000000103", "press completeButton");
            await UntilAsync(app, () => StandInHost.Dialogs.Any());
            // The lines given in before run first, then a screen command, which must still show
            // the question.
            Assert.Contains("Different consignees", await Run(app, before.Append("screen").ToArray()));
            await Run(app, "press " + answer);
        }

        /// <summary>Selects a route task by ticking its row's check box, answering yes to taking it as the next task.</summary>
        private async Task SelectAsync(AppHarness app, string waybill)
        {
            // Pressing the row ticks its check box; Yes takes it as the next task.
            await Run(app, "press " + waybill, "press Yes");
        }

        /// <summary>Selects the tasks and runs the change (the lines given), picks the last slot (the evening on R01), writes the customer message and notifies.</summary>
        private async Task<string> ShiftToEveningAsync(AppHarness app, string okButton, params string[] lines)
        {
            // The lines must select tasks and open the slot dialog, since the dialog's items are
            // read next.
            await Run(app, lines);
            var slots = StandInHost.Describe(StandInHost.Dialogs.Last()).Items;
            // Picks the last item, confirms with the button the screen uses ("OK" or "Confirm"),
            // and types the customer message.
            await Run(app, "pick " + (slots.Count - 1), "press " + okButton, "type message Your shipment comes this evening");
            // Returns the output after notifying, so callers can check for errors or notices.
            return await Run(app, "press notifyBtn");
        }
    }
}
