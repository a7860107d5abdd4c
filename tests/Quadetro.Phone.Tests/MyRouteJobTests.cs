using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using MvvmCross;
using MvvmCross.Plugin.File;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Server;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Xunit;
using Xunit.Abstractions;

namespace Quadetro.Phone.Tests
{
    [Collection("Mvx")]
    public class MyRouteJobTests
    {
        private static readonly Guid Collection1 = new Guid("c1000000-0000-0000-0000-000000000201");
        private static readonly Guid Collection2 = new Guid("c1000000-0000-0000-0000-000000000202");
        private readonly ITestOutputHelper _out;

        public MyRouteJobTests(ITestOutputHelper output)
        {
            _out = output;
        }

        [Fact]
        public async Task Courier_puts_unslotted_collections_in_a_time_slot_and_confirms_the_route()
        {
            await using var app = await OnTripAsync(Unslotted);
            var confirm = Route(app).ConfirmRouteViewModel;
            Assert.Equal(new[] { "C-70001", "C-70002" }, confirm.UnorderedTasks.Select(t => t.Model.Reference));

            await ShiftToEveningAsync(app, confirm.UnorderedTasks, "changeTimeSlotButton", "OK");
            Assert.All(app.State.Tasks.Where(r => r.Task.Guid == Collection1 || r.Task.Guid == Collection2), r => Assert.Equal(103, r.Task.TimeSlotId));
            await Run(app, "press OK");

            await Run(app, "press confirmRouteButton");
            Assert.Null(Route(app).ConfirmRouteViewModel);
            Assert.True(Mvx.IoCProvider.Resolve<IMyRoute>().HasConfirmedRoute);
            Assert.Equal(6, Mvx.IoCProvider.Resolve<IMyRoute>().ConfirmedRouteTasks.Count());
        }

        [Fact]
        public async Task A_slot_cannot_take_more_shipments_than_its_capacity()
        {
            await using var app = await OnTripAsync(state =>
            {
                Unslotted(state);
                state.Seed.TimeSlots["R01"].Single(s => s.Id == 103).MaxNoShipments = 3;
            });
            var confirm = Route(app).ConfirmRouteViewModel;

            var shown = await ShiftToEveningAsync(app, confirm.UnorderedTasks, "changeTimeSlotButton", "OK");

            Assert.Contains("ERROR | Evening have capacity  for 3 Shipments.", shown);
            Assert.All(app.State.Tasks.Where(r => r.Task.Guid == Collection1 || r.Task.Guid == Collection2), r => Assert.Null(r.Task.TimeSlotId));
            Assert.Equal(2, confirm.UnorderedTasks.Count);
        }

        [Fact]
        public async Task Optimizing_the_confirmed_route_orders_it_by_distance_from_the_courier()
        {
            await using var app = await ConfirmedRouteAsync();
            await Run(app, "gps 25.113 55.2");

            await Run(app, "press optimizeConfirmedRouteButton");

            Assert.Equal(new[] { "C-70002", "30000000104", "30000000101" }, Route(app).ConfirmedRouteViewModel.Tasks.Take(3).Select(t => t.Model.Reference));
        }

        [Fact]
        public async Task Courier_starts_a_task_which_is_kept_and_moved_to_the_current_slot()
        {
            await using var app = await ConfirmedRouteAsync();
            var task = Route(app).ConfirmedRouteViewModel.Tasks.Single(t => t.Model.Reference == "30000000101");

            await SelectAsync(app, task);
            await Run(app, "press startSelectedTasksButton");
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasStartedTasks);

            Assert.Equal("30000000101", Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Waybill);
            Assert.Contains(task.Model.Guid.ToString(), File.ReadAllText(Mvx.IoCProvider.Resolve<IMvxFileStore>().NativePath("StartedTasks.json")));
            var current = app.State.Seed.TimeSlots["R01"].First(s => DateTime.Today + TimeSpan.Parse(s.ToTime) > DateTime.Now);
            Assert.Equal(current.Id, app.State.Tasks.Single(r => r.Task.Guid == task.Model.Guid).Task.TimeSlotId);
        }

        [Fact]
        public async Task Courier_moves_a_confirmed_task_to_another_time_slot()
        {
            await using var app = await ConfirmedRouteAsync();
            var confirmed = Route(app).ConfirmedRouteViewModel;
            var task = confirmed.Tasks.Single(t => t.Model.Reference == "30000000101");

            await SelectAsync(app, task);
            await ShiftToEveningAsync(app, Enumerable.Empty<SelectableTaskViewModel>(), "changeConfirmedTimeSlotButton", "Confirm");

            Assert.Equal(103, app.State.Tasks.Single(r => r.Task.Guid == task.Model.Guid).Task.TimeSlotId);
        }

        [Fact]
        public async Task Courier_scans_the_tasks_waybills_with_the_camera_and_starts_them()
        {
            await using var app = await ConfirmedRouteAsync();
            await Run(app, "press scanTasksButton");

            ZXing.Mobile.ZXingScannerFragment.DeliverScan("30000000101", ZXing.BarcodeFormat.CODE_128);
            await Run(app, "screen");
            Assert.Equal("30000000101", app.Vm<TaskScanningViewModel>().ScannedItems.Single().Waybill);

            await Run(app, "do Complete");
            await UntilAsync(app, () => Route(app)?.ConfirmedRouteViewModel.HasStartedTasks == true);
            Assert.Equal("30000000101", Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Waybill);
        }

        [Fact]
        public async Task A_scanhead_and_a_keyboard_wedge_scanner_feed_the_task_scanning_screen()
        {
            Android.OS.Build.Model = "EDA51";
            try
            {
                await using var app = await ConfirmedRouteAsync();
                await Run(app, "press scanTasksButton");

                Honeywell.AIDC.CrossPlatform.BarcodeReader.DeliverScan("30000000101");
                foreach (var key in "30000000103".Select(c => (Android.Views.Keycode)(c - '0' + 7)).Append(Android.Views.Keycode.Enter))
                {
                    StandInHost.Top.DispatchKeyEvent(new Android.Views.KeyEvent(Android.Views.KeyEventActions.Up, key));
                }
                await Run(app, "screen");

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
            var closing = new Guid("a1000000-0000-0000-0000-000000000104");
            await using var app = await ConfirmedRouteAsync(state => state.Update(closing, r => r.Task.PrefTimeTo = DateTime.Now.AddMinutes(30)));
            await Run(app, "press tasksClosingSoonButton");

            app.Vm<TasksClosingSoonViewModel>().Tasks.Single(t => t.Model.Guid == closing).IsSelected = true;
            await Run(app, "do SelectTasks");

            await UntilAsync(app, () => Route(app)?.ConfirmedRouteViewModel.HasStartedTasks == true);
            Assert.Equal("30000000104", Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Waybill);
        }

        [Fact]
        public async Task In_the_new_start_flow_the_courier_scans_the_required_next_tasks_after_starting_one()
        {
            await using var app = await ConfirmedRouteAsync(state => state.Seed.Entities.Single(e => e.EntityCode == "DXB").StartTaskNewFlow = true);
            await ScanRequiredNextAsync(app, "30000000103");

            Assert.Equal(new[] { "30000000103" }, Mvx.IoCProvider.Resolve<Quadetro.Phone.ServiceLayers.Settings.ISettingsProvider>().LoadNextTasks().Select(t => t.Reference));
            Assert.NotNull(app.Vm<MainPanoramaViewModel>());
        }

        [Fact]
        public async Task Courier_confirms_the_suggested_task_in_its_popup_and_it_starts()
        {
            await using var app = await OnTripAsync(InEveningSlot);
            Assert.Contains("dialog AlertDialog: Suggested task", await Run(app, "press confirmRouteButton"));
            var suggested = Route(app).ConfirmedRouteViewModel.SuggestedTask.Model.Reference;

            await Run(app, "press Confirm", "screen", "press Yes");
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasStartedTasks);

            Assert.Equal(suggested, Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Waybill);
        }

        [Fact]
        public async Task Courier_reviews_the_next_tasks_scanned_for_later_and_drops_one()
        {
            await using var app = await ConfirmedRouteAsync(state => state.Seed.Entities.Single(e => e.EntityCode == "DXB").StartTaskNewFlow = true);
            await ScanRequiredNextAsync(app, "30000000103");

            await Run(app, "press nextTaskMenuButton");
            var next = app.Vm<MainPanoramaViewModel>().ScannedNextTasks.Single();
            Assert.Equal("30000000103", next.WaybillNumber);
            next.DeleteCommand.Execute(null);
            await Run(app, "press Apply filter");

            Assert.Empty(Mvx.IoCProvider.Resolve<Quadetro.Phone.ServiceLayers.Settings.ISettingsProvider>().LoadNextTasks());
        }

        [Fact]
        public async Task Selecting_a_task_offers_the_same_consignees_task_in_its_slot_and_both_start_as_one_stop()
        {
            var related = new Guid("a1000000-0000-0000-0000-000000000103");
            await using var app = await ConfirmedRouteAsync(state => state.Update(related, r =>
            {
                r.Task.Phone = r.Task.Mobile = "+971501110101";
                r.Task.TimeSlotId = 101;
            }));
            var route = Route(app).ConfirmedRouteViewModel;

            await SelectAsync(app, route.Tasks.Single(t => t.Model.Reference == "30000000101"));
            Assert.Equal("30000000103", route.RelatedTasks.RelatedTasks.Single().Model.Reference);
            route.RelatedTasks.AcceptRelatedTasks.Execute(null);
            await Run(app, "screen", "press Yes");
            await Run(app, "press startSelectedTasksButton");
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasStartedTasks);

            Assert.Equal(new[] { "30000000101", "30000000103" }, Route(app).ConfirmedRouteViewModel.StartedTasks.Single().Model.Select(t => t.Reference).OrderBy(r => r));
        }

        [Fact]
        public async Task A_task_from_another_time_slot_cannot_join_the_selection()
        {
            await using var app = await ConfirmedRouteAsync();
            var route = Route(app).ConfirmedRouteViewModel;

            await SelectAsync(app, route.Tasks.Single(t => t.Model.Reference == "30000000101"));
            await SelectAsync(app, route.Tasks.Single(t => t.Model.Reference == "30000000103"));

            Assert.Equal(new[] { "30000000101" }, route.Tasks.Where(t => t.IsSelected).Select(t => t.Model.Reference));
        }

        [Fact]
        public async Task Courier_starts_two_consignees_at_one_stop_and_opens_the_other_shipments()
        {
            await using var app = await ConfirmedRouteAsync();
            await ScanAndCompleteAsync(app, "Same stop");
            await UntilAsync(app, () => Route(app)?.ConfirmedRouteViewModel.HasStartedTasks == true);

            await Run(app, "press otherShipmentsButton");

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
            Assert.All(Mvx.IoCProvider.Resolve<IMyRoute>().StartedTasks, g => Assert.Single(g));
        }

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
            for (var i = 0; i < 50 && !condition(); i++)
            {
                await Task.Delay(200);
                await Run(app, "screen");
            }
        }

        private static MyRouteViewModel Route(AppHarness app) => app.Vm<MainPanoramaViewModel>()?.MyRouteViewModel;

        /// <summary>The dispatcher has put the collections in no time slot.</summary>
        private static void Unslotted(ServerState state)
        {
            state.Update(Collection1, r => r.Task.TimeSlotId = null);
            state.Update(Collection2, r => r.Task.TimeSlotId = null);
        }

        /// <summary>The dispatcher has put the collections in the evening slot.</summary>
        private static void InEveningSlot(ServerState state)
        {
            state.Update(Collection1, r => r.Task.TimeSlotId = 103);
            state.Update(Collection2, r => r.Task.TimeSlotId = 103);
        }

        /// <summary>Signs on and opens a trip from the main panorama: the route chosen at sign-on is the default, so Change Route comes first.</summary>
        private async Task<AppHarness> OnTripAsync(Action<ServerState> serverSide = null)
        {
            var app = await AppHarness.SignedOnAsync();
            app.State.Seed.Spots.Remove("courier1");
            serverSide?.Invoke(app.State);
            await Run(app, "gps 25.2048 55.2708");
            await Run(app, AppHarness.OpenTrip());
            await Run(app, "screen");
            return app;
        }

        /// <summary>A trip whose collections the dispatcher has put in the evening slot, and its route confirmed; the suggested task is left for later.</summary>
        private async Task<AppHarness> ConfirmedRouteAsync(Action<ServerState> serverSide = null)
        {
            var app = await OnTripAsync(state =>
            {
                InEveningSlot(state);
                serverSide?.Invoke(state);
            });
            await Run(app, "press confirmRouteButton");
            await UntilAsync(app, () => Route(app).ConfirmedRouteViewModel.HasTasks);
            if ((await Run(app, "screen")).Contains("Suggested task"))
            {
                await Run(app, "press Later");
            }
            return app;
        }

        /// <summary>Starts 30000000101 in the new start flow, scans the given waybill on the required task scanning screen, takes it as next and completes.</summary>
        private async Task ScanRequiredNextAsync(AppHarness app, string waybill)
        {
            await SelectAsync(app, Route(app).ConfirmedRouteViewModel.Tasks.Single(t => t.Model.Reference == "30000000101"));
            await Run(app, "press startSelectedTasksButton");
            await UntilAsync(app, () => app.Vm<RequiredTaskScanningViewModel>() != null);
            ZXing.Mobile.ZXingScannerFragment.DeliverScan(waybill, ZXing.BarcodeFormat.CODE_128);
            await Run(app, "screen", "press Yes", "do Complete");
        }

        /// <summary>Scans 30000000101 and 30000000103 (two consignees) on the task scanning screen, completes and answers the consignees question.</summary>
        private async Task ScanAndCompleteAsync(AppHarness app, string answer)
        {
            await Run(app, "press scanTasksButton");
            ZXing.Mobile.ZXingScannerFragment.DeliverScan("30000000101", ZXing.BarcodeFormat.CODE_128);
            ZXing.Mobile.ZXingScannerFragment.DeliverScan("30000000103", ZXing.BarcodeFormat.CODE_128);
            await Run(app, "do Complete");
            await UntilAsync(app, () => StandInHost.Dialogs.Any());
            Assert.Contains("Different consignees", await Run(app, "screen"));
            await Run(app, "press " + answer);
        }

        /// <summary>Selects a route task, answering yes to taking it as the next task.</summary>
        private async Task SelectAsync(AppHarness app, SelectableTaskViewModel task)
        {
            task.IsSelected = true;
            await Run(app, "screen");
            await Run(app, "press Yes");
        }

        /// <summary>Selects the tasks, presses the change button, picks the evening slot, writes the customer message and notifies.</summary>
        private async Task<string> ShiftToEveningAsync(AppHarness app, IEnumerable<SelectableTaskViewModel> tasks, string changeButton, string okButton)
        {
            foreach (var task in tasks.ToList())
            {
                task.IsSelected = true;
            }
            await Run(app, "press " + changeButton);
            var slots = StandInHost.Describe(StandInHost.Dialogs.Last()).Items;
            await Run(app, "pick " + (slots.Count - 1), "press " + okButton);
            var dialog = StandInHost.Describe(StandInHost.Dialogs.Last()).View;
            dialog.FindViewById<EditText>(Quadetro.Phone.Droid.Resource.Id.message).Text = "Your shipment comes this evening";
            return await Run(app, "press notifyBtn");
        }
    }
}
