/*
 * End-to-end tests open and close trips, sign out and back on, sync, and use the settings, task
 * log and location. Results are checked on the phone's task store and user session, both resolved
 * from the MvvmCross container, and on the server records in app.State. OnTripAsync brings a test
 * to an open trip with all its tasks pulled and the first notice dismissed. CloseAndSync closes a
 * task in the store and waits until a panorama sync marks it Synced. Several tests edit server
 * records before syncing, and what the phone then pulls or keeps shows how the sync picks its
 * tasks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using MvvmCross;
using Quadetro.Phone.AndroidHost;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Xunit;

namespace Quadetro.Phone.Tests
{
    /// <summary>
    /// Trip, session, sync, settings, task log and location jobs, driven from the main panorama.
    /// What other screens change on a task before a sync is staged through the task store calls
    /// those screens make (Close, StoreSurveyAnswers), a photo on the delivery's photo screen; the panorama's Sync then runs.
    /// </summary>
    [Collection("Mvx")]
    public class TripAndSyncJobTests
    {
        /// <summary>
        /// Two deliveries of courier1's trip; tests stage changes on them and look up their server
        /// records by these Guids.
        /// </summary>
        private static readonly Guid Delivery101 = Guid.Parse("a1000000-0000-0000-0000-000000000101");
        private static readonly Guid Delivery102 = Guid.Parse("a1000000-0000-0000-0000-000000000102");

        /// <summary>
        /// Resolved on every access, so each read gets the container's current instance.
        /// </summary>
        private static ITaskDataProvider Store => Mvx.IoCProvider.Resolve<ITaskDataProvider>();
        private static IUserSession Session => Mvx.IoCProvider.Resolve<IUserSession>();

        /// <summary>Signs on, opens the trip from the panorama through Change Route, waits for the trip's first sync (its tasks pulled) and takes note of the spot-delivery notice courier1's trip brings up.</summary>
        private static async Task<AppHarness> OnTripAsync(string user = "courier1", string password = "pass1", int tasks = 8)
        {
            // The defaults open courier1's trip, which pulls 8 tasks.
            var app = await AppHarness.SignedOnAsync(user, password);
            await app.Run(AppHarness.OpenTrip());
            // The wait requires the trip id, the full task count and an idle auto sync. It also
            // requires a dialog, but for courier1 only; other users skip that check.
            await app.Until(() => Session.HasTripId && Store.GetAll().Count() == tasks && !Mvx.IoCProvider.Resolve<ITaskAutoSync>().IsSyncing && (user != "courier1" || StandInHost.Dialogs.Count > 0));
            // The OK press follows for every user.
            await app.Run("press OK");
            return app;
        }

        /// <summary>Closes a task as its update screen does, then syncs from the panorama.</summary>
        private static async Task CloseAndSync(AppHarness app, CourierTask task)
        {
            // Status is set before Close, so the stored task ends up closed as its update screen
            // would leave it.
            task.Status = CourierTaskStatus.Closed;
            Store.Close(task);
            await app.Run("do Sync");
            // The sync runs in the background, so the wait ends only when the store marks the task
            // Synced.
            await app.Until(() => Store.GetTask(task.Guid).SyncStatus == CourierTaskSyncStatus.Synced);
        }

        [Fact]
        public async Task Opening_a_trip_on_the_default_route_goes_through_change_route_then_opens_it_and_pulls_the_tasks()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await app.Run("do OpenTrip");
            Assert.NotNull(app.Vm<ChangeRouteViewModel>());

            await app.Run("set SelectedRoute 1", "call ChangeRoute");
            // Eight tasks make up courier1's trip, so the count shows the first pull finished.
            await app.Until(() => Store.GetAll().Count() == 8);

            var trip = Assert.Single(app.State.Trips);
            // The server trip records vehicle 21 and route 12, and its id is the one the session
            // now holds.
            Assert.Equal((21, 12, trip.Id), (trip.VehicleId, trip.RouteId, Session.TripId));
            Assert.True(app.Vm<MainPanoramaViewModel>().CanCloseTrip);
        }

        [Fact]
        public async Task Closing_the_trip_after_confirming_closes_it_on_the_server_and_clears_the_day()
        {
            await using var app = await OnTripAsync();
            Assert.Contains("Close trip", await app.Run("press closeTripButton"));
            // Unread messages count as unsynced work; the courier closes anyway.
            Assert.Contains("Some tasks have not been synced yet.", await app.Run("press OK"));
            await app.Run("press OK");

            // The trip is closed on the server, and the phone resets its session, its route and
            // the task store so another trip can be opened.
            Assert.NotNull(Assert.Single(app.State.Trips).Closed);
            Assert.False(Session.HasTripId);
            Assert.True(Session.Route.IsDefault);
            Assert.Empty(Store.GetAll());
            Assert.True(app.Vm<MainPanoramaViewModel>().CanOpenTrip);
            // With no trip open, the close button is gone.
            Assert.Contains("nothing to press: closeTripButton", await app.Run("press closeTripButton"));
        }

        /// <summary>
        /// Each row gives the buttons to press in turn and the dialog expected just before the last
        /// press.
        /// </summary>
        [Theory]
        [InlineData(false, "Cancel", "Close trip")]
        [InlineData(false, "OK,Cancel", "Some tasks have not been synced yet.")]
        [InlineData(true, "OK", "Please read all messages before closing the trip.")]
        public async Task Trip_stays_open_when_the_courier_cancels_or_the_back_office_forbids_closing_with_unread_messages(bool preventIncomplete, string presses, string lastDialog)
        {
            // Courier3's entity prevents closing incomplete trips; courier3 has an unread message.
            await using var app = preventIncomplete ? await OnTripAsync("courier3", "pass3", 3) : await OnTripAsync();

            // screen keeps the dialog shown before the latest press, and shown takes what that
            // press brings up. For "OK,Cancel": OK on "Close trip" shows the unsynced question,
            // then Cancel is pressed on it, leaving screen at that question.
            string shown = await app.Run("press closeTripButton"), screen = shown;
            foreach (var button in presses.Split(','))
            {
                screen = shown;
                shown = await app.Run("press " + button);
            }

            Assert.Contains(lastDialog, screen);
            // The trip is still open on the server and in the session.
            Assert.Null(Assert.Single(app.State.Trips).Closed);
            Assert.True(Session.HasTripId);
        }

        [Fact]
        public async Task Back_on_the_unsynced_tasks_question_keeps_the_trip_open_and_the_panorama_no_longer_busy()
        {
            await using var app = await OnTripAsync();
            Assert.Contains("Some tasks have not been synced yet.", await app.Run("press closeTripButton", "press OK"));
            await app.Run("back");

            // IsBusy going false shows that backing out of the question does not leave the
            // panorama stuck.
            Assert.False(app.Vm<MainPanoramaViewModel>().IsBusy);
            Assert.Null(Assert.Single(app.State.Trips).Closed);
        }

        [Fact]
        public async Task Signing_out_closes_the_trip_and_the_next_sign_on_starts_fresh()
        {
            await using var app = await OnTripAsync();
            // The two OK presses answer the dialogs that sign-out brings up.
            await app.Run("do SignOut", "press OK", "press OK");

            var signOn = app.Vm<SignOnViewModel>();
            Assert.NotNull(signOn);
            // IsReauthenticate is false, so this is a full sign-on screen and not the
            // re-authentication one the rejected-token test reaches.
            Assert.False(signOn.IsReauthenticate);
            Assert.NotNull(Assert.Single(app.State.Trips).Closed);
            Assert.Null(Session.UserName);
            Assert.Empty(Store.GetAll());

            // The next courier picks branch, route and vehicle again.
            await app.Run("set UserName courier2", "call SignOn pass2");
            // A courier with no stored session has to pick branch and route on the sign-on screen.
            Assert.True(app.Vm<SignOnViewModel>().RouteVehicleVisible);
            await app.Run("set SelectedBranch 0", "set SelectedRoute 0", "call FinishRouteVehicleSelection");
            Assert.Equal("LINA HADDAD", app.Vm<MainPanoramaViewModel>()?.FullName);
        }

        [Fact]
        public async Task Signing_out_pushes_a_task_closed_since_the_last_sync_before_the_trip_closes()
        {
            await using var app = await OnTripAsync();
            var task = Store.GetTask(Delivery102);
            task.Status = CourierTaskStatus.Closed;
            Store.Close(task);

            await app.Run("do SignOut", "press OK", "press OK");

            Assert.NotNull(app.Vm<SignOnViewModel>());
            // One update on the server shows the closed task was pushed during sign-out.
            Assert.Single(app.State.Tasks.First(r => r.Task.Guid == Delivery102).Updates);
        }

        [Fact]
        public async Task Sync_pulls_a_task_newly_assigned_on_the_server_into_the_task_store()
        {
            await using var app = await OnTripAsync();
            var assigned = Guid.Parse("b1000000-0000-0000-0000-000000000301");
            // The task is assigned to courier1 on the server only, so it can reach the phone
            // through the sync alone.
            app.State.Update(assigned, r => r.Courier = "courier1");

            await app.Run("do Sync");

            await app.Until(() => Store.GetTask(assigned) != null);
            // The trip's four deliveries plus the newly assigned one give 5.
            Assert.Equal(5, app.Vm<MainPanoramaViewModel>().DeliveriesCount);
        }

        [Fact]
        public async Task Handshaked_tasks_are_not_pulled_again_until_the_server_changes_them()
        {
            await using var app = await OnTripAsync();
            // This task is edited directly under the lock instead of through Update, so the sync
            // does not pull it again. Only 102, changed through Update, comes down.
            lock (app.State.Gate)
            {
                app.State.Tasks.First(r => r.Task.Guid == Delivery101).Task.Customer = "Renamed quietly";
            }
            app.State.Update(Delivery102, r => r.Task.Customer = "Renamed");

            await app.Run("do Sync");

            await app.Until(() => Store.GetTask(Delivery102).Customer == "Renamed");
            // The quiet edit never reached the phone, so the old name is kept.
            Assert.Equal("Mariam Saleh", Store.GetTask(Delivery101).Customer);
        }

        [Fact]
        public async Task A_push_the_server_refuses_leaves_the_task_unsynced_until_a_later_sync_delivers_it()
        {
            await using var app = await OnTripAsync();
            var trip = Assert.Single(app.State.Trips);
            var task = Store.GetTask(Delivery102);
            task.Status = CourierTaskStatus.Closed;
            Store.Close(task);

            // Marking the server trip closed makes it refuse the push.
            trip.Closed = DateTime.Now;
            // The pull fails too, and the sync error is shown.
            await app.Run("do Sync", "press OK");
            // The task stays NotSynced and the server records no update for it.
            Assert.Equal(CourierTaskSyncStatus.NotSynced, Store.GetTask(Delivery102).SyncStatus);
            Assert.Empty(app.State.Tasks.First(r => r.Task.Guid == Delivery102).Updates);

            // Once the trip reopens, the next sync delivers the task, and it is recorded once.
            trip.Closed = null;
            await app.Run("do Sync");
            await app.Until(() => Store.GetTask(Delivery102).SyncStatus == CourierTaskSyncStatus.Synced);
            Assert.Single(app.State.Tasks.First(r => r.Task.Guid == Delivery102).Updates);
        }

        [Fact]
        public async Task Sync_pushes_a_closed_task_to_the_server_and_marks_it_synced()
        {
            await using var app = await OnTripAsync();
            var task = Store.GetTask(Delivery102);
            // The comment is set before closing, so the push carries it.
            task.Comments1 = "Left with the neighbour";

            await CloseAndSync(app, task);

            var record = app.State.Tasks.First(r => r.Task.Guid == Delivery102);
            Assert.Equal((CourierTaskStatus.Closed, "Left with the neighbour"), (record.Task.Status, record.Task.Comments1));
            Assert.Single(record.Updates);
        }

        [Fact]
        public async Task Sync_uploads_the_photo_of_a_closed_task_once()
        {
            await using var app = await OnTripAsync();
            // The camera's picture: the header of a 640 x 480 JPEG is all the photo resizer reads.
            var jpeg = new byte[] { 0xff, 0xd8, 0xff, 0xc0, 0x00, 0x11, 0x08, 0x01, 0xe0, 0x02, 0x80, 0x03, 0x01, 0x22, 0x00, 0x02, 0x11, 0x01, 0x03, 0x11, 0x01, 0xff, 0xd9 };
            // A fresh Guid in the file name keeps repeated runs from sharing a picture file.
            var picture = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(picture, jpeg);
            // ShowTask 1 opens Delivery102, the task whose key the photo later arrives under. The
            // three backs return to the panorama.
            await app.Run("do GoToDeliveries", "call ShowTask 1", "do UpdateDelivery", "do DisplayCapturePhoto", "photo " + picture, "pick 1", "press Ok", "back", "back", "back");

            await CloseAndSync(app, Store.GetTask(Delivery102));
            // The photo upload runs after the task sync, so the test waits until the server holds
            // it.
            await app.Until(() => app.State.Photos.ContainsKey(Delivery102));
            // A second sync must not send the photo again; Single below fails if it did.
            await app.Run("do Sync");

            var photo = Assert.Single(app.State.Photos[Delivery102]);
            // The server receives exactly the file's bytes, base64-encoded.
            Assert.Equal(Convert.ToBase64String(jpeg), (string)photo["ImagesBase64Array"][0]);
            Assert.Equal("SH361", (string)photo["PINumber"]);
        }

        [Fact]
        public async Task Sync_pushes_survey_answers_to_the_tasks_survey_session()
        {
            await using var app = await OnTripAsync();
            var task = Store.GetTask(Delivery102);
            // The answers are linked to the task through its ExternalId, which is also how the
            // server's survey session is found below.
            Store.StoreSurveyAnswers(new SurveyAnswers { ExternalIds = new[] { task.ExternalId }, RatingQuestion = new SurveyRatingQuestion { Id = 7, SelectedValue = 5 } });

            await CloseAndSync(app, task);

            var survey = app.State.Surveys.Single(s => s.Session.ExternalId == task.ExternalId);
            Assert.Equal(5, (int)Assert.Single(survey.Answers)["RatingQuestion"]["SelectedValue"]);
            // The stored answers are removed once they are pushed.
            Assert.Empty(Store.GetAllSurveyAnswers());
        }

        [Fact]
        public async Task Rejected_tokens_send_the_courier_to_sign_on_again_and_back_to_the_open_trip()
        {
            await using var app = await OnTripAsync();
            var tripId = Session.TripId;
            lock (app.State.Gate)
            {
                // With every token cleared, the server rejects the phone's next call.
                app.State.AccessTokens.Clear();
                app.State.RefreshTokens.Clear();
            }

            await app.Run("do Sync");

            var signOn = app.Vm<SignOnViewModel>();
            // The re-authentication screen opens with the courier's user name already filled in.
            Assert.True(signOn.IsReauthenticate);
            Assert.Equal("courier1", signOn.UserName);
            await app.Run("call SignOn pass1");
            Assert.NotNull(app.Vm<MainPanoramaViewModel>());
            // The same trip id comes back after signing on again, so the open trip was kept.
            Assert.Equal(tripId, Session.TripId);
            Assert.True(Session.IsAuthorized);

            // Rejected again later in the same run: sign on again as the first time.
            lock (app.State.Gate)
            {
                app.State.AccessTokens.Clear();
                app.State.RefreshTokens.Clear();
            }
            await app.Run("do Sync");
            // A second rejection in the same run again leads to the re-authentication screen.
            Assert.True(app.Vm<SignOnViewModel>()?.IsReauthenticate);
        }

        [Fact]
        public async Task App_restarted_on_its_data_folder_signs_on_at_the_server_chosen_before()
        {
            // The app is started without signing on, so only the server choice is stored in its
            // data folder.
            await using var app = await AppHarness.StartAsync();

            // A second host started on the same data folder signs on without choosing the server
            // again.
            var restarted = await HostShell.StartAsync(app.DataFolder);
            foreach (var line in new[] { "set UserName courier1", "call SignOn pass1", "set SelectedBranch 0", "set SelectedRoute 0", "call FinishRouteVehicleSelection" })
            {
                await restarted.RunAsync(line);
            }

            Assert.Equal("SAM CARTER", app.Vm<MainPanoramaViewModel>()?.FullName);
        }

        [Fact]
        public async Task App_started_again_with_its_session_signed_on_opens_the_main_panorama()
        {
            await using var app = await AppHarness.SignedOnAsync();

            // The session stored in the data folder brings up the panorama with no sign-on steps.
            await HostShell.StartAsync(app.DataFolder);

            Assert.Equal("SAM CARTER", app.Vm<MainPanoramaViewModel>()?.FullName);
        }

        [Fact]
        public async Task Settings_screen_update_fetches_the_back_office_settings()
        {
            await using var app = await AppHarness.SignedOnAsync();
            // The welcome message is changed in the server's seed for entity DXB; Update must
            // fetch it into the settings provider.
            app.State.Seed.Entities.First(e => e.EntityCode == "DXB").WelcomeMessage = "Mind the heat.";

            await app.Run("do GoToSettings", "do Update");

            var settings = app.Vm<SettingsViewModel>();
            Assert.Equal("Connected", settings.ConnectionStatus);
            Assert.Equal("Mind the heat.", Mvx.IoCProvider.Resolve<ISettingsProvider>().GetQuadetroSettings().EntityInformation.WelcomeMessage);
        }

        [Fact]
        public async Task Task_log_lists_the_days_deliveries_and_collections_through_its_filters()
        {
            await using var app = await OnTripAsync();
            await app.Run("press taskLogButton");
            var log = app.Vm<TaskLogViewModel>();
            // The default view lists four tasks. Group EXP narrows it to one customer, and
            // collections across all groups give two.
            Assert.Equal(4, log.Tasks.Count());

            await app.Run("set SelectedGroupFilter EXP");
            Assert.Equal("Daniel Moreau", Assert.Single(log.Tasks).Model.Customer);

            await app.Run("set ViewMode Collections", "set SelectedGroupFilter all groups");
            Assert.Equal(2, log.Tasks.Count());
        }

        [Fact]
        public async Task First_location_fix_after_the_trip_opens_reaches_the_server_through_the_heartbeat()
        {
            await using var app = await OnTripAsync();

            // The gps command feeds in a location reading, and the wait ends once the server
            // records a location for courier1.
            await app.Run("gps 25.1385 55.2257");

            await app.Until(() => app.State.Locations.ContainsKey("courier1"));
            var location = Assert.Single(app.State.Locations["courier1"]);
            Assert.Equal((25.1385, 55.2257), (location.Latitude, location.Longitude));
        }
    }
}
