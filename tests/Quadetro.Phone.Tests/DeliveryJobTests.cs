/*
 * End-to-end tests that drive the app through AppHarness: each test starts the server and a
 * signed-on app, moves through screens by typing host commands, and checks view models, dialogs
 * and what the server's state received. OnTripAsync opens the trip, and OpenDeliveryAsync and
 * UpdateDeliveryAsync turn a waybill into its row in the deliveries list to open its details or
 * update screen. NoError checks the text a command printed. The app's sync reaches the server only
 * after the commands return, so ServerHoldsAsync polls ServerState under its Gate lock until a
 * read is non-null, and PushedAsync uses it to wait for a task's latest update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Quadetro.Phone.AndroidHost;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Model;
using Quadetro.Phone.Server;
using Xunit;

namespace Quadetro.Phone.Tests
{
    /// <summary>
    /// Deliveries as courier1 does them: open the trip (the sign-on route is the default one, so the
    /// app asks for a route first), then the deliveries list, details and the update screens.
    /// </summary>
    [Collection("Mvx")]
    public class DeliveryJobTests
    {
        /// <summary>
        /// Defaults to courier1, whose trip the tests mostly use; other couriers pass their own
        /// sign-on.
        /// </summary>
        private static async Task<AppHarness> OnTripAsync(string user = "courier1", string password = "pass1")
        {
            var app = await AppHarness.SignedOnAsync(user, password);
            await app.Run(AppHarness.OpenTrip());
            // Only courier1's trip is waited on for the notice; other couriers carry on right
            // after opening the trip.
            if (user == "courier1")
            {
                // The spot-delivery notice of courier1's trip would cover the screens' buttons.
                await app.Until(() => StandInHost.Dialogs.Count > 0);
                // Dismisses the notice so later "press" and "do" commands reach the screen under
                // it.
                await app.Run("press OK");
            }
            return app;
        }

        private static async Task OpenDeliveryAsync(AppHarness app, string waybill)
        {
            await app.Run("do GoToDeliveries");
            // ShowTask takes a row position in TasksSource, so the waybill is first turned into
            // its index.
            var index = app.Vm<DeliveriesViewModel>().TasksSource.ToList().FindIndex(t => t.Reference == waybill);
            NoError(await app.Run("call ShowTask " + index));
        }

        private static async Task<UpdateDeliveryViewModel> UpdateDeliveryAsync(AppHarness app, string waybill)
        {
            await OpenDeliveryAsync(app, waybill);
            // The update screen opens from the details screen, so the details must be shown first.
            NoError(await app.Run("do UpdateDelivery"));
            return app.Vm<UpdateDeliveryViewModel>();
        }

        /// <summary>
        /// The host prints "error:" when a command fails, so any such text fails the test.
        /// </summary>
        private static void NoError(string output) => Assert.DoesNotContain("error:", output);

        /// <summary>30000000101 delivered: cash collected, recipient named, signed, then Complete.</summary>
        private static async Task DeliverWithCashAsync(AppHarness app)
        {
            await UpdateDeliveryAsync(app, "30000000101");
            // "SelectedPaymentMehod" is the property name as the app spells it; the sign line
            // draws one stroke through the listed points before the signature is accepted.
            NoError(await app.Run("do DisplayCollectCharges", "set SelectedPaymentMehod Cash", "do Accept", "set To Mariam Saleh", "do DisplayCaptureSignature",
                "sign 10,100 40,60 80,120 120,70 160,110 200,80 240,100", "press acceptSignatureButton", "call Complete"));
        }

        /// <summary>What the server holds once the app's sync has reached it (read under the server's lock).</summary>
        private static async Task<T> ServerHoldsAsync<T>(AppHarness app, Func<ServerState, T> read) where T : class
        {
            // Up to 100 reads, 100 ms apart (about ten seconds); the delay runs after each read
            // that finds nothing.
            for (var i = 0; i < 100; i++, await Task.Delay(100))
            {
                // The server's request threads change ServerState under the same Gate lock, so
                // reads hold it too.
                lock (app.State.Gate)
                {
                    var value = read(app.State);
                    // Null means the sync has not arrived yet, so the read must give null rather
                    // than a partial value.
                    if (value != null)
                    {
                        return value;
                    }
                }
            }
            throw new TimeoutException("the server never got it");
        }

        private static Task<PushCourierTask> PushedAsync(AppHarness app, string waybill) =>
            ServerHoldsAsync(app, state => state.Tasks.First(r => r.Task.Reference == waybill).Updates.LastOrDefault());

        [Fact]
        public async Task Deliveries_list_shows_the_couriers_deliveries_and_filters_them_by_group()
        {
            await using var app = await OnTripAsync();
            NoError(await app.Run("do GoToDeliveries"));
            var deliveries = app.Vm<DeliveriesViewModel>();
            // courier1's trip holds four deliveries, listed in waybill order.
            Assert.Equal(new[] { "30000000101", "30000000102", "30000000103", "30000000104" }, deliveries.Tasks.Select(t => t.WaybillNumber));

            // With the EXP group filter only 30000000104 is left.
            await app.Run("set SelectedGroupFilter EXP");
            Assert.Equal("30000000104", Assert.Single(deliveries.Tasks).WaybillNumber);
        }

        [Fact]
        public async Task Delivery_details_show_the_delivery_picked_from_the_list()
        {
            await using var app = await OnTripAsync();
            await OpenDeliveryAsync(app, "30000000101");

            var details = app.Vm<DeliveryDetailsViewModel>();
            Assert.Equal("30000000101", details.Waybill);
            Assert.Equal("Mariam Saleh", details.Customer);
            // The cash is shown with two decimals and the currency, "150.00 AED".
            Assert.Equal("150.00 AED", details.CashSummary);
            Assert.True(details.CanUpdateDelivery);
        }

        [Fact]
        public async Task Delivered_with_cash_and_signature_closes_the_task_and_pushes_the_delivered_status()
        {
            await using var app = await OnTripAsync();
            await DeliverWithCashAsync(app);
            // Completing shows the customer rating dialog; the positive rating finishes the
            // delivery and returns to the main panorama.
            Assert.True(app.Vm<UpdateDeliveryViewModel>().CustomerRatingDialogVisible);
            NoError(await app.Run("do CompleteDeliveryPositiveRating"));

            var push = await PushedAsync(app, "30000000101");
            Assert.Equal("SH005", push.DeliveryUpdateDocument.PINumber);
            var cod = Assert.Single(push.DeliveryUpdateDocument.CollectCharges);
            // The server's push carries the full 150 collected in cash.
            Assert.Equal(("Cash", 150m), (cod.PaymentMethod, cod.CollectedAmount));
            Assert.NotEmpty(push.Signature);
            Assert.IsType<MainPanoramaViewModel>(HostShell.TopViewModel);
        }

        [Fact]
        public async Task KYC_with_the_right_OTP_but_a_wrong_ID_number_is_refused()
        {
            // courier2's delivery 30000000111 asks for KYC.
            await using var app = await OnTripAsync("courier2", "pass2");
            var update = await UpdateDeliveryAsync(app, "30000000111");
            // Field 0 gets the right OTP and field 1 an ID number that does not match.
            NoError(await app.Run("do DisplayCollectCharges", "set SelectedPaymentMehod Cash", "do Accept", "set To Yara Khalil",
                "set KycListViewModels[0].KycFields[0].Value 4821", "set KycListViewModels[0].KycFields[1].Value 784-1990-7654321-9"));

            // The ID check runs when moving on to the signature; the refusal keeps the update
            // screen on top.
            Assert.Contains("The ID card number for shipment 30000000111 is not valid.", await app.Run("do DisplayCaptureSignature"));
            Assert.Same(update, HostShell.TopViewModel);
        }

        [Fact]
        public async Task Not_delivered_with_problem_code_sub_code_and_comment_pushes_the_reason()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000104");
            // Under "Not delivered", problem index 1 with sub-problem index 1 resolves to code
            // A02.
            NoError(await app.Run("set Status Not delivered", "set ProblemCode 1", "set SubProblemCode 1"));
            Assert.Equal("A02", update.ProblemCode.Code);
            // Completing stays blocked until a comment is typed.
            Assert.False(update.CanComplete);

            NoError(await app.Run("set Comment Customer gave a new address", "call Complete"));

            var push = await PushedAsync(app, "30000000104");
            // The server receives PI number SH033 and the reason "Wrong area" for that code.
            Assert.Equal(("SH033", "Wrong area"), (push.DeliveryUpdateDocument.PINumber, push.ReasonCode));
            Assert.Equal("Customer gave a new address", push.Comments);
        }

        [Fact]
        public async Task Typed_comment_is_extended_by_text_scanned_on_the_update_screen()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000104");
            // Scanning on the update screen appends the text to the typed comment, separated by "
            // | ".
            NoError(await app.Run("set Comment Left with the guard", "scan GATE-7"));

            Assert.Equal("Left with the guard | GATE-7", update.CourierTasks.Single().Comments1);
        }

        [Fact]
        public async Task Comment_scanner_appends_the_scanned_comment_to_the_delivery()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000104");
            // Here "do Complete" completes the comment scanner, not the delivery, so the update
            // screen comes back on top.
            NoError(await app.Run("set Comment Parcel checked", "do DisplayCommentScanner", "scan SEAL-0042", "do Complete"));

            Assert.Same(update, HostShell.TopViewModel);
            Assert.Equal("Parcel checked | SEAL-0042", update.Comment);
        }

        [Fact]
        public async Task Photo_the_problem_code_requires_is_stored_on_the_task_and_uploaded_on_sync()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000104");
            // For "Refused by consignee" with problem index 1, a comment is not enough to
            // complete.
            NoError(await app.Run("set Status Refused by consignee", "set ProblemCode 1", "set Comment Box crushed"));
            Assert.False(update.CanComplete);

            // Takes a photo, picks it and confirms; the photo then satisfies the problem code.
            NoError(await app.Run("do DisplayCapturePhoto", "photo", "pick 1", "press Ok"));
            Assert.True(update.HasPhotographs);
            Assert.True(update.CanComplete);

            NoError(await app.Run("call Complete"));
            Assert.Equal("R02", (await PushedAsync(app, "30000000104")).ReasonCode);
            // The photo reaches the server on sync, keyed by the task's Guid; null until then.
            Assert.Single(await ServerHoldsAsync(app, state => state.Photos.GetValueOrDefault(update.CourierTasks.Single().Guid)));
        }

        [Fact]
        public async Task Card_payment_is_resolved_from_the_scanned_QR_code_through_the_server()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000103");
            NoError(await app.Run("do DisplayCollectCharges", "set SelectedPaymentMehod Visa"));
            var charges = app.Vm<CollectChargesViewModel>();
            // The scanned QR code is what the server resolves to a payment.
            NoError(await app.Run("do SelectedCreditCardViewModel.OpenScanner", "scan PAYQR-30000000103"));
            NoError(await app.Run("do SelectedCreditCardViewModel.ResolvePaymentCode", "set SelectedReceiptMethod e-Receipt"));
            // The charge can be accepted only once the payment is resolved and a receipt method is
            // chosen.
            Assert.True(charges.CanAccept);

            NoError(await app.Run("do Accept"));
            Assert.True(update.ChargesAreCollected);
            var payment = update.CourierTasks.Single().DeliveryDetails.Payment;
            // The authorization, reference and amount come from the server's answer for that code.
            Assert.Equal(("A48213", "RRN000451203", 320m), (payment.AuthorizationNumber, payment.ReferenceNumber, payment.Amount));
        }

        [Fact]
        public async Task Customs_already_paid_online_are_confirmed_by_the_server()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000104");
            NoError(await app.Run("do DisplayCollectCharges", "set SelectedPaymentMehod Already paid"));
            var charges = app.Vm<CollectChargesViewModel>();
            // "Already paid" cannot be accepted until Refresh has had the server confirm it.
            Assert.False(charges.CanAccept);

            NoError(await app.Run("do Refresh"));
            Assert.True(charges.CanAccept);
            NoError(await app.Run("do Accept"));
            Assert.True(update.ChargesAreCollected);
            Assert.Equal("Already paid", update.CourierTasks.Single().DeliveryDetails.PaymentType);
        }

        [Fact]
        public async Task Door_step_delivery_is_validated_by_scanning_the_shipment()
        {
            // courier4's delivery 30000000131 is the door-step case.
            await using var app = await OnTripAsync("courier4", "pass4");
            var update = await UpdateDeliveryAsync(app, "30000000131");
            NoError(await app.Run("set Status Left at the door step", "do DisplayCapturePhoto", "photo", "pick 1", "press Ok"));
            Assert.True(update.IsDoorStepShipment);
            Assert.True(update.CanComplete);

            NoError(await app.Run("call Complete"));
            // Completing a door-step delivery opens the validation screen instead of finishing.
            Assert.IsType<Quadetro.Phone.Core.ViewModels.Runsheet.ValidateDeliveryViewModel>(HostShell.TopViewModel);
            // Scanning the delivery's own waybill validates it, and only then is the update
            // pushed.
            NoError(await app.Run("scan 30000000131"));

            Assert.Equal("SH597", (await PushedAsync(app, "30000000131")).DeliveryUpdateDocument.PINumber);
            Assert.Single(await ServerHoldsAsync(app, state => state.Photos.GetValueOrDefault(update.CourierTasks.Single().Guid)));
        }

        [Fact]
        public async Task Bad_customer_rating_sends_the_reasons_picked()
        {
            await using var app = await OnTripAsync();
            await DeliverWithCashAsync(app);
            NoError(await app.Run("do CompleteDeliveryNegativeRating"));
            // The option index is looked up by its message text, so the command works whatever the
            // option order.
            var late = app.Vm<UpdateDeliveryRateCustomerViewModel>().RatingOptions.FindIndex(o => o.Message == "Customer was late");
            NoError(await app.Run("do RatingOptions[" + late + "].ToggleIsChecked", "do Complete"));

            await PushedAsync(app, "30000000101");
            // The survey session is found by "D-" plus the waybill.
            var answer = await ServerHoldsAsync(app, state => state.Surveys.Single(s => s.Session.ExternalId == "D-30000000101").Answers.FirstOrDefault());
            // The negative rating is stored as 2 and the "Customer was late" option as 3.
            Assert.Equal(2, (int)answer["RatingQuestion"]["SelectedValue"]);
            Assert.Equal(3, (int)answer["MultiOptionsQuestion"].Single()["SelectedOption"]);
        }

        [Fact]
        public async Task Smart_shipment_PIN_sent_by_the_server_is_validated_and_kept_on_the_task()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000102");
            var otp = Assert.Single(update.SmartPins);
            // Resend has the server make a PIN, and "press OK" closes the dialog that follows.
            NoError(await app.Run("do SmartPins[0].Resend", "press OK"));
            string pin;
            // The PIN is read from the server under its lock, as the server's threads write it.
            lock (app.State.Gate)
            {
                pin = app.State.SmartPins["30000000102"];
            }

            NoError(await app.Run("set SmartPins[0].Pin " + pin, "do SmartPins[0].Validate"));
            Assert.True(otp.IsComplete);
            // A validated PIN is kept on the task as a number.
            Assert.Equal(int.Parse(pin), update.CourierTasks.Single().PIN);
        }

        [Fact]
        public async Task Doorknob_card_scanned_for_no_one_at_home_is_kept_on_the_delivery()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000104");
            NoError(await app.Run("set Status Not delivered", "set ProblemCode 0"));
            // "Not delivered" with problem index 0 asks for a doorknob card.
            Assert.True(update.RequiresDoorknob);

            // After the scan the update screen is back on top with the card's number kept.
            NoError(await app.Run("do ScanDoorknob", "scan 90000012345"));
            Assert.Same(update, HostShell.TopViewModel);
            Assert.Equal("90000012345", update.DoorknobReference);
        }

        [Fact]
        public async Task Spot_delivery_lists_the_shipments_the_server_dispatched_to_the_spot()
        {
            await using var app = await OnTripAsync();
            var output = await app.Run("do SpotDelivery");

            // The command's output includes the spot's dialog title.
            Assert.Contains("title: \"Al Quoz pickup point\"", output);
            Assert.Equal(new[] { "30000000401", "30000000402" }, app.Vm<SpotDeliveryViewModel>().RunsheetItems.Select(i => i.Model.ShipmentNumber));
        }

        [Fact]
        public async Task Unknown_payment_QR_code_shows_the_servers_message_and_the_card_cannot_be_accepted()
        {
            await using var app = await OnTripAsync();
            await UpdateDeliveryAsync(app, "30000000103");
            NoError(await app.Run("do DisplayCollectCharges", "set SelectedPaymentMehod Visa", "set SelectedReceiptMethod e-Receipt"));
            var charges = app.Vm<CollectChargesViewModel>();
            NoError(await app.Run("do SelectedCreditCardViewModel.OpenScanner", "scan PAYQR-99999999999"));

            // The server's message for an unknown code is shown, and the card stays unaccepted.
            Assert.Contains("No payment was found for this code.", await app.Run("do SelectedCreditCardViewModel.ResolvePaymentCode"));
            Assert.False(charges.CanAccept);
        }

        [Fact]
        public async Task Wrong_smart_PIN_is_refused_and_not_kept()
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000102");
            var otp = update.SmartPins.Single();
            // Sends a real PIN, then types a different one.
            await app.Run("do SmartPins[0].Resend", "press OK", "set SmartPins[0].Pin 0000");

            Assert.Contains("Invalid Pin", await app.Run("do SmartPins[0].Validate"));
            Assert.False(otp.IsComplete);
            // A refused PIN leaves the task's PIN at 0.
            Assert.Equal(0, update.CourierTasks.Single().PIN);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task Delivery_needing_verification_is_verified_only_while_the_server_holds_it_open(bool open)
        {
            await using var app = await OnTripAsync();
            var update = await UpdateDeliveryAsync(app, "30000000103");
            Assert.True(update.IsVerificationRequired);
            if (!open)
            {
                // Cancelling the task on the server, before the check, makes it no longer open.
                app.State.Update(update.CourierTasks.Single().Guid, r => r.Task.Status = CourierTaskStatus.Cancelled);
            }

            var output = await app.Run("do CheckDeliveryVerification");
            NoError(output);
            Assert.Equal(open, update.IsVerified);
            // The "not an open delivery" message is printed only when the task was cancelled.
            Assert.Equal(open, !output.Contains("Delivery D-30000000103 is not an open delivery of this courier."));
        }

        [Theory]
        [InlineData(null, "Please select a reason for the negative rating.")]
        [InlineData("Other", "Please enter a comment for the selected option.")]
        public async Task Bad_rating_without_a_complete_reason_is_refused(string checkedOption, string message)
        {
            await using var app = await OnTripAsync();
            await DeliverWithCashAsync(app);
            NoError(await app.Run("do CompleteDeliveryNegativeRating"));
            var rating = app.Vm<UpdateDeliveryRateCustomerViewModel>();
            var option = rating.RatingOptions.FindIndex(o => o.Message == checkedOption);
            if (option >= 0)
            {
                NoError(await app.Run("do RatingOptions[" + option + "].ToggleIsChecked"));
            }

            Assert.Contains(message, await app.Run("do Complete"));
            Assert.Same(rating, HostShell.TopViewModel);
            // A refused rating sends nothing to the server: the delivery still has no updates.
            Assert.Empty(app.State.Tasks.First(r => r.Task.Reference == "30000000101").Updates);
        }
    }
}
