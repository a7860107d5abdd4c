/*
 * Drives the app through the host's typed commands to test courier collection work end to end
 * against the in-process server, then checks view-model state and what the server recorded. Each
 * test gets a fresh harness that `await using` stops, even when an assert fails. OnTripAsync signs
 * on and opens a trip. ShowCollectionAsync and UpdateStartedCollectionAsync build on it to reach a
 * collection's screens. PushedAsync polls the server's records under State.Gate, because updates
 * arrive after a line settles. The Mvx collection runs these tests one at a time, since they share
 * the app's static state and container.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Quadetro.Phone.AndroidHost;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Model;
using Quadetro.Phone.Server;
using Xunit;

namespace Quadetro.Phone.Tests
{
    /// <summary>
    /// Collections as courier1 works them: open the trip (the sign-on route is the default one, so
    /// the app asks for a route first), then the collections list and screens; a seeded collection
    /// is started from its details on the confirmed route and updated from the started task.
    /// </summary>
    [Collection("Mvx")]
    public class CollectionJobTests
    {
        /// <summary>
        /// The host prints "error:" when a command fails, so a bad line fails the test at that step
        /// rather than at a later, more confusing assert.
        /// </summary>
        private static void NoError(string output) => Assert.DoesNotContain("error:", output);

        /// <summary>Runs the lines one by one; none may report an error.</summary>
        private static async Task Run(AppHarness app, params string[] lines)
        {
            // Each line is run on its own because AppHarness.Run returns only the last line's
            // output; checking one at a time catches an error printed by any earlier line.
            foreach (var line in lines)
            {
                NoError(await app.Run(line));
            }
        }

        /// <summary>
        /// Waits until the main panorama can sync. For courier1 it also waits for a dialog, which
        /// is the spot-delivery notice dismissed below. For any other user, the `user !=
        /// "courier1"` branch makes the dialog part true at once.
        /// </summary>
        private static async Task<AppHarness> OnTripAsync(string user = "courier1", string password = "pass1")
        {
            var app = await AppHarness.SignedOnAsync(user, password);
            await Run(app, AppHarness.OpenTrip());
            // The ?. and `== true` turn a not-yet-shown panorama into false, so Until keeps
            // polling instead of throwing.
            await app.Until(() => app.Vm<MainPanoramaViewModel>()?.CanSync == true && (user != "courier1" || StandInHost.Dialogs.Count > 0));
            if (user == "courier1")
            {
                await Run(app, "press OK"); // the spot-delivery notice of courier1's trip
            }
            return app;
        }

        private static async Task ShowCollectionAsync(AppHarness app, string reference)
        {
            await Run(app, "do GoToCollections");
            // ShowTask takes a position, so the reference is mapped to its index in TasksSource.
            // The view model's own order decides that index, not the reference text.
            var index = app.Vm<CollectionsViewModel>().TasksSource.ToList().FindIndex(t => t.Reference == reference);
            await Run(app, "call ShowTask " + index);
        }

        /// <summary>Confirms the route, starts the collection from its details and picks the update action of its started task.</summary>
        private static async Task UpdateStartedCollectionAsync(AppHarness app, string reference, string action)
        {
            // Confirming the route brings up a prompt answered with Later. A seeded collection is
            // started only from the confirmed route.
            await Run(app, "press confirmRouteButton", "press Later");
            await ShowCollectionAsync(app, reference);
            await Run(app, "call StartTask", "press Start");
            // Starting the task finishes after the line settles, so this polls until the confirmed
            // route holds exactly one started task for the update button to act on.
            await app.Until(() => app.Vm<MainPanoramaViewModel>()?.MyRouteViewModel.ConfirmedRouteViewModel?.StartedTasks.Count == 1);
            await Run(app, "press updateTaskButton", "press " + action);
        }

        /// <summary>The customer signs on the signature screen's pad and the courier accepts; back on the collect screen it shows.</summary>
        private static readonly string[] Sign = { "sign 10,100 60,50 110,120 160,60 210,100", "press acceptSignatureButton" };

        /// <summary>
        /// Returns the last update pushed for the first server record that `which` matches. Until
        /// asserts it was found, so the result is not null when this returns.
        /// </summary>
        private static async Task<PushCourierTask> PushedAsync(AppHarness app, Func<TaskRecord, bool> which)
        {
            PushCourierTask push = null;
            await app.Until(() =>
            {
                lock (app.State.Gate)
                {
                    // The read happens inside the Gate lock, so the record list and its Updates
                    // are not read while being changed under that lock. With no match yet, ?.
                    // gives null and polling continues.
                    push = app.State.Tasks.FirstOrDefault(which)?.Updates.LastOrDefault();
                }
                return push != null;
            });
            return push;
        }

        [Fact]
        public async Task Collections_list_shows_the_couriers_collections()
        {
            await using var app = await OnTripAsync();
            await Run(app, "do GoToCollections");

            var tasks = app.Vm<CollectionsViewModel>().Tasks;
            // The references are sorted before comparing, so the list's display order does not
            // matter.
            Assert.Equal(new[] { "C-70001", "C-70002" }, tasks.Select(t => t.Model.Reference).OrderBy(r => r));
        }

        [Fact]
        public async Task Collection_details_show_the_collection_picked_from_the_list()
        {
            await using var app = await OnTripAsync();
            await ShowCollectionAsync(app, "C-70001");

            var details = app.Vm<CollectionDetailsViewModel>();
            Assert.Equal("Blue Harbor Trading", details.Customer);
            Assert.Equal("85.00 AED", details.CashSummary);
            Assert.Equal(new[] { "DOM", "EXP" }, details.CollectionSummary.Select(s => s.ProductGroup));
            Assert.Equal(3, details.Pieces);
        }

        [Fact]
        public async Task Collection_details_merge_lines_of_the_same_waybill_group_and_type()
        {
            // C-70011's lines are DOM/ONP with waybills 30000000211, 30000000212, 30000000212.
            await using var app = await OnTripAsync("courier2", "pass2");
            await ShowCollectionAsync(app, "C-70011");

            var summary = app.Vm<CollectionDetailsViewModel>().CollectionSummary;
            // Lines merge by waybill within one group and type. The repeated 30000000212 becomes
            // one row with Count 2m, and 30000000211 stays a row with Count 1m.
            Assert.Equal(new[] { ("30000000211", 1m, 2), ("30000000212", 2m, 2) }, summary.Select(s => (s.Hawb, s.Count, s.Pieces)));
        }

        [Fact]
        public async Task New_collection_is_collected_and_reaches_the_server_on_sync()
        {
            await using var app = await OnTripAsync();
            // Done checks the customer number. 100001 passes here, unlike the blocked and unknown
            // numbers in the theory below.
            await Run(app, "do NewCollection", "set CustomerName Acme Test", "set CustomerNumber 100001", "call Done");
            await Run(app, "set SelectedGroup DOM", "do AddWaybillNumbers", "scan 30000000999", "do Accept", "do DisplayCaptureSignature");
            await Run(app, Sign);
            await Run(app, "call Confirm");

            // A new collection has no seeded reference, so its server record is found by the
            // customer name typed in.
            var push = await PushedAsync(app, r => r.Task.Customer == "Acme Test");
            Assert.Equal(CourierTaskType.Collection, push.Type);
            Assert.Equal(CourierTaskStatus.Collected, push.Status);
            Assert.Equal("SH012", push.CollectionUpdateDocument.PINumber);
            Assert.Equal("30000000999", Assert.Single(push.CollectionUpdateDocument.Shipments).Hawb);
        }

        [Fact]
        public async Task Started_collection_is_collected_with_waybills_kyc_signature_and_rating()
        {
            await using var app = await OnTripAsync();
            await UpdateStartedCollectionAsync(app, "C-70002", "Collect");
            var collect = app.Vm<CollectViewModel>();
            // C-70002 requires KYC. The first KYC entry is filled with the value later checked in
            // the pushed document.
            Assert.True(collect.ShowkycRequired);
            await Run(app, "set KycList[0].Value 784-1990-1234567-1");

            // Editing the row of main waybill 30000000901 and scanning 30000000902 there attaches
            // 902 to it, which the push shows as its only DummyAWBs entry.
            await Run(app, "do AddWaybillNumbers", "scan 30000000901", "do ScannedCollections[0].Edit");
            await Run(app, "scan 30000000902", "do Accept", "do Accept", "do DisplayCaptureSignature");
            await Run(app, Sign);
            // CanConfirm is checked only after waybills, KYC and signature are all in place.
            Assert.True(collect.CanConfirm);
            // A negative rating with one option checked yields one survey answer, which is polled
            // for at the end of this test.
            await Run(app, "call Confirm", "do Collected", "do CompleteDeliveryNegativeRating", "set RatingOptions[0].IsChecked True", "do Complete");

            var push = await PushedAsync(app, r => r.Task.Reference == "C-70002");
            Assert.Equal(CourierTaskStatus.Collected, push.Status);
            Assert.NotEmpty(push.Signature);
            var shipment = Assert.Single(push.CollectionUpdateDocument.Shipments);
            Assert.Equal("30000000901", shipment.Hawb);
            Assert.Equal(new[] { "30000000902" }, shipment.DummyAWBs);
            var kyc = Assert.Single(push.CollectionUpdateDocument.KYCDetails);
            Assert.Equal(("Emirates ID number", "784-1990-1234567-1"), (kyc.PropertyName, kyc.PropertyValue));
            // The survey is matched by its session's external id. It arrives after the line
            // settles, so Until polls under the same lock.
            await app.Until(() =>
            {
                lock (app.State.Gate)
                {
                    return app.State.Surveys.Any(s => s.Session.ExternalId == "c1000000-0000-0000-0000-000000000202" && s.Answers.Count == 1);
                }
            });
        }

        [Fact]
        public async Task Related_waybills_scanned_after_delete_are_kept()
        {
            await using var app = await OnTripAsync();
            await Run(app, "do NewCollection", "set CustomerName Acme Test", "set CustomerNumber 100001", "call Done", "set SelectedGroup DOM", "do AddWaybillNumbers", "scan 30000000999", "do ScannedCollections[0].Edit");
            // The related waybill 902 is deleted before 903 is scanned, so only 903 is kept on the
            // row.
            await Run(app, "scan 30000000902", "do Delete", "scan 30000000903", "do Accept");

            Assert.Equal(new[] { "30000000903" }, app.Vm<CollectionAddWaybillViewModel>().ScannedCollections.Single().DummyWaybill);
        }

        [Fact]
        public async Task CIR_pickup_label_is_printed_on_the_paired_printer()
        {
            await using var app = await OnTripAsync("courier4", "pass4");
            await UpdateStartedCollectionAsync(app, "C-70041", "Collect");
            await Run(app, "do AddWaybillNumbers", "scan 30000000142");
            // No printer is paired yet, so answering Yes to the print prompt reports a printer
            // error.
            Assert.Contains("Printer error", await app.Run("press Yes"));

            // After the error is dismissed and the screen left, a paired printer and a rescan of
            // 30000000141 make the second print go through.
            await Run(app, "press OK", "back", "pair zebra", "scan 30000000141");
            // The exact label text the paired printer receives, compared as plain text: the
            // customer name and address, then the waybill as a barcode.
            const string label = "printer zebra: ^XA^CF0,30^FO40,40^FDPalm Leaf Florist^FS^FO40,80^FDShop 2, Al Wahda Street Sharjah^FS^FO40,130^BY3^BCN,120,Y,N,N^FD30000000141^FS^XZ";
            Assert.Contains(label, await app.Run("press Yes"));
            var printed = app.Vm<CollectionAddWaybillViewModel>().ScannedCollections.Single(c => c.Model.LabelPrinted);
            Assert.Equal("30000000141", printed.WaybillNumber);

            // Edit on the printed row prints its label again.
            Assert.Contains(label, await app.Run("do ScannedCollections[0].Edit"));
        }

        [Fact]
        public async Task CIR_pickup_label_printed_on_a_rescan_marks_the_rescanned_waybill()
        {
            await using var app = await OnTripAsync("courier4", "pass4");
            await UpdateStartedCollectionAsync(app, "C-70041", "Collect");
            // The printer is paired first. The two No answers print nothing, so the later Yes on
            // the rescan of 141 is the only print, and it marks 141 rather than 142.
            await Run(app, "pair zebra", "do AddWaybillNumbers", "scan 30000000141", "press No", "scan 30000000142", "press No", "scan 30000000141", "press Yes");

            var printed = app.Vm<CollectionAddWaybillViewModel>().ScannedCollections.Single(c => c.Model.LabelPrinted);
            Assert.Equal("30000000141", printed.WaybillNumber);
        }

        [Fact]
        public async Task Cancelled_collection_is_pushed_with_the_uncollected_reason()
        {
            await using var app = await OnTripAsync();
            await UpdateStartedCollectionAsync(app, "C-70001", "Not collected");
            await Run(app, "set SelectedUncollectedReason 0", "set Comment Shipper cancelled by phone");
            await Run(app, "do Complete");

            var push = await PushedAsync(app, r => r.Task.Reference == "C-70001");
            Assert.Equal("SH013", push.CollectionUpdateDocument.PINumber);
            Assert.Equal("CA", push.ReasonCode);
        }

        [Fact]
        public async Task Rescheduled_collection_moves_to_the_new_day_on_the_server()
        {
            await using var app = await OnTripAsync();
            await UpdateStartedCollectionAsync(app, "C-70001", "Reschedule collection");
            // Tomorrow's date in the format the set command parses. The ready and latest times
            // reuse it with a clock time.
            var day = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            await Run(app, "set SelectedUncollectedReason 0", "set PickupDate " + day, "set ReadyTime " + day + " 10:00", "set LatestTime " + day + " 14:00", "set Comment Shipper not ready");
            await Run(app, "call Complete");

            var task = app.State.Tasks.First(r => r.Task.Reference == "C-70001").Task;
            Assert.Equal(DateTime.Today.AddDays(1), task.ActionDate);
            Assert.Equal("NR", task.ReasonCode);
            // A completed reschedule returns the app to the main panorama.
            Assert.IsType<MainPanoramaViewModel>(HostShell.TopViewModel);
        }

        [Fact]
        public async Task Reassigned_collection_moves_to_the_chosen_courier_on_the_server()
        {
            await using var app = await OnTripAsync();
            await UpdateStartedCollectionAsync(app, "C-70001", "Reassign collection");
            var reassign = app.Vm<ReAssignViewModel>();
            Assert.Equal(new[] { "Lina Haddad" }, reassign.Couriers.Select(c => c.Name));
            await Run(app, "set SelectedRoute 1");
            // Setting SelectedRoute is what selects the courier here; the assert ties index 1 to
            // courier id 1002.
            Assert.Equal(1002, reassign.SelectedCourier.Id);
            await Run(app, "call ConfirmAsync");

            // The server now holds the collection under courier2. The next sync of the list no
            // longer shows it to courier1.
            Assert.Equal("courier2", app.State.Tasks.First(r => r.Task.Reference == "C-70001").Courier);
            // It leaves this courier's phone.
            await Run(app, "do GoToCollections");
            Assert.DoesNotContain("C-70001", app.Vm<CollectionsViewModel>().TasksSource.Select(t => t.Reference));
        }

        [Theory]
        [InlineData("100003", "This customer is blocked. A new collection cannot be created.")]
        [InlineData("999999", "No customer was found with this account number.")]
        public async Task New_collection_for_a_blocked_or_unknown_customer_stays_with_the_reason(string customer, string message)
        {
            await using var app = await OnTripAsync();
            await Run(app, "do NewCollection", "set CustomerName Someone", "set CustomerNumber " + customer, "call Done");

            // The reason is read from the last dialog shown. CanDone staying true leaves the
            // courier free to correct the number and try again.
            Assert.Equal(message, StandInHost.Describe(StandInHost.Dialogs.Last()).Message);
            Assert.True(app.Vm<NewCollectionViewModel>().CanDone);
        }

        [Theory]
        [InlineData("40000000901")]
        [InlineData("3000000090")]
        public async Task Waybill_outside_the_seeded_shipment_scheme_is_refused(string waybill)
        {
            await using var app = await OnTripAsync();
            await Run(app, "do NewCollection", "set CustomerName Acme Test", "set CustomerNumber 100001", "call Done", "set SelectedGroup DOM", "do AddWaybillNumbers", "scan " + waybill);

            Assert.Equal("Waybill " + waybill + " is not valid.", StandInHost.Describe(StandInHost.Dialogs.Last()).Message);
            // A refused waybill is not added, so the scanned list stays empty.
            Assert.Empty(app.Vm<CollectionAddWaybillViewModel>().ScannedCollections);
        }

        [Fact]
        public async Task Collect_with_less_cash_than_the_collection_charges_is_refused()
        {
            await using var app = await OnTripAsync();
            await UpdateStartedCollectionAsync(app, "C-70001", "Collect");
            await Run(app, "do AddWaybillNumbers", "scan 30000000901", "do Accept", "do DisplayCaptureSignature");
            await Run(app, Sign);
            await Run(app, "call Confirm");

            // The refusal shows as the dialog's title. Confirm is hidden and the task stays Open,
            // so nothing is recorded as collected.
            Assert.Equal("Insufficient cash", StandInHost.Describe(StandInHost.Dialogs.Last()).Title);
            Assert.False(app.Vm<CollectViewModel>().ConfirmVisible);
            Assert.Equal(CourierTaskStatus.Open, app.Vm<CollectViewModel>().CourierTask.Status);
        }
    }
}
