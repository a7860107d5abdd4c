/*
 * End-to-end tests drive the app through AppHarness with one-line script commands such as set,
 * call, do, press, photo and back. They read the screen's view model through app.Vm<T>, the
 * requests the server side received through app.State, and device actions from output lines
 * starting with "intent:". The helpers chain: TripOpenAsync signs on and opens a trip,
 * FirstDeliveryAsync opens the first delivery of that trip, and PersonalDetailsAsync fills the
 * registration form up to the city. The shared "Mvx" collection makes xUnit run these tests one
 * after another, and each test disposes its harness with await using.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using MvvmCross;
using Quadetro.Phone.AndroidHost;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Dashboard;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.Onboarding;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.TaskData;
using Xunit;

namespace Quadetro.Phone.Tests
{
    /// <summary>Onboarding, dashboard and profile, search, maps and addresses, calls, texts and the call log.</summary>
    [Collection("Mvx")]
    public class OnboardingAndToolsJobTests
    {
        /// <summary>
        /// The registration tests enter this number, and app.State.Applicants is keyed by it to
        /// read the code the server issued and the registration it received.
        /// </summary>
        private const string Mobile = "+971509990001";

        // A JPEG header (SOF0, 1024x768) is all the photo resizer reads.
        private static readonly byte[] Jpeg = { 0xff, 0xd8, 0xff, 0xc0, 0x00, 0x11, 0x08, 0x03, 0x00, 0x04, 0x00, 0x03, 0x01, 0x22, 0x00, 0x02, 0x11, 0x01, 0x03, 0x11, 0x01, 0xff, 0xd9 };

        /// <summary>Signs on and opens a trip: the route chosen at sign-on is a default one, so the app asks for it again.</summary>
        private static async Task<AppHarness> TripOpenAsync(string user = "courier1", string password = "pass1")
        {
            var app = await AppHarness.SignedOnAsync(user, password);
            await app.Run(AppHarness.OpenTrip());
            await app.Run("press OK");
            return app;
        }

        private static async Task<DeliveryDetailsViewModel> FirstDeliveryAsync(AppHarness app)
        {
            // ShowTask 0 opens the first entry of the deliveries list, so DeliveryDetailsViewModel
            // is the current view model when this returns.
            await app.Run("do GoToDeliveries", "call ShowTask 0");
            return app.Vm<DeliveryDetailsViewModel>();
        }

        /// <summary>Takes a document or vehicle photo with the add-photo screen's camera; the app drops a second opening of one screen within 1.5 s.</summary>
        private static async Task AddPhoto(AppHarness app, string key)
        {
            await Task.Delay(1500);
            await app.Run("do AddPhoto " + key, "photo");
        }

        private static async Task<AppHarness> PersonalDetailsAsync(string country)
        {
            var app = await AppHarness.StartAsync();
            // The city search needs a typed prefix before a city can be selected: Am for Amman
            // when the country is Jordan, and Du for Dubai for any other country. OnNavigatedTo is
            // then called as on returning to the details screen.
            await app.Run("do RegisterAsCourier", "set Country " + country, "set FirstName Rami", "set LastName Saad", "set Email rami@example.com", "set MobileNumber " + Mobile,
                "do CitySearch", "call SearchTextChanged " + (country == "Jordan" ? "Am" : "Du"), "set SelectedCity " + (country == "Jordan" ? "Amman" : "Dubai"), "call OnNavigatedTo");
            return app;
        }

        [Fact]
        public async Task Applicant_registers_as_courier_from_sign_on()
        {
            await using var app = await PersonalDetailsAsync("United Arab Emirates");
            var details = app.Vm<PersonalDetailsViewModel>();
            // The country list is asserted in order, and only these two are offered.
            Assert.Equal(new[] { "Jordan", "United Arab Emirates" }, details.Countries.Select(c => c.Name));
            Assert.Equal("Dubai", details.City);
            // With the United Arab Emirates no postal code is set and Next is still allowed,
            // unlike Jordan below.
            Assert.True(details.CanNext);

            await app.Run("call Next", "press OK");
            // The code is read from the server's record for this mobile, so no message needs to be
            // received.
            await app.Run("set VerificationCode " + app.State.Applicants[Mobile].Code, "call Next");
            // Each identity document needs a front and back photo, a number and an expiry before
            // the documents screen allows Next.
            foreach (var document in new[] { "DriversLicence", "NationalId", "WorkVisa" })
            {
                await AddPhoto(app, document + "Front");
                await AddPhoto(app, document + "Back");
                await app.Run("set " + document + "Number N-" + document, "set " + document + "Expiry 2031-05-01");
            }
            // RefreshPhotos makes the screen pick up the photos taken on the add-photo screen
            // before CanNext is read.
            await app.Run("call RefreshPhotos");
            Assert.True(app.Vm<PersonalDocumentsViewModel>().CanNext);

            await app.Run("call Next", "set VehicleType Van", "set Vehicle Toyota", "set VehicleModel Hiace", "set VehicleYear 2022", "set VehiclePlateNumber AB 12345",
                "set VehicleInsuranceNumber INS-1", "set VehicleInsuranceExpiry 2031-01-01", "set VehicleRegistrationNumber REG-1", "set VehicleRegistrationExpiry 2031-02-01");
            foreach (var key in new[] { "VehiclePhoto1", "VehiclePhoto2", "VehiclePhoto3", "VehiclePhoto4", "VehicleInsuranceCover", "VehicleInsuranceSignature", "VehicleRegistrationCover", "VehicleRegistrationSignature" })
            {
                await AddPhoto(app, key);
            }
            await app.Run("call RefreshPhotos");
            Assert.True(app.Vm<VehicleDetailsViewModel>().CanNext);
            await app.Run("call Next");
            // The registration reaches the server after the last Next has returned, so Until polls
            // the server state for it.
            await app.Until(() => app.State.Applicants[Mobile].Registration != null, 25, false);

            var registration = app.State.Applicants[Mobile].Registration;
            // The posted JSON carries each typed number and expiry under its document, two images
            // per identity document, and a numeric model id for the chosen make and model.
            Assert.Equal("N-DriversLicence", (string)registration["DriverLicense"]["Id"]);
            Assert.Equal("2031-05-01", (string)registration["WorkVisa"]["ExpiryDate"]);
            Assert.Equal(2, registration["NationalId"]["Images"].Count());
            Assert.Equal("AB 12345", (string)registration["Vehicle"]["PlateNumber"]);
            Assert.Equal(11, (int)registration["Vehicle"]["ManufacturerModelId"]);
            // Only the four vehicle photos are listed under Vehicle.Images, so the insurance and
            // registration photos go elsewhere.
            Assert.Equal(4, registration["Vehicle"]["Images"].Count());

            await app.Run("call Next");
            // The last Next leaves registration and returns to sign-on.
            Assert.NotNull(app.Vm<SignOnViewModel>());
            // The app drops a second opening of sign-on within 1.5 s, which would be the next test's launch.
            await Task.Delay(1500);
        }

        [Fact]
        public async Task Wrong_verification_code_keeps_the_applicant_on_verification()
        {
            await using var app = await PersonalDetailsAsync("United Arab Emirates");
            await app.Run("call Next", "press OK");
            // Makes a six-digit code that differs from the real one. For 123456 it gives 223457,
            // because 123456 % 900000 + 100001 = 223457. For 950000 it gives 150001, because 50000
            // + 100001 = 150001. The result stays in 100001..999999.
            var wrong = app.State.Applicants[Mobile].Code % 900000 + 100001;

            var output = await app.Run("set VerificationCode " + wrong, "call Next");

            Assert.Contains("The verification code is incorrect.", output);
            Assert.NotNull(app.Vm<VerificationViewModel>());
            // No token is issued while verification fails.
            Assert.Null(app.State.Applicants[Mobile].Token);
        }

        [Fact]
        public async Task Postal_code_is_asked_only_where_the_country_needs_it()
        {
            await using var app = await PersonalDetailsAsync("Jordan");
            var details = app.Vm<PersonalDetailsViewModel>();
            Assert.Equal("Amman", details.City);
            // Jordan needs a postal code, so Next stays disabled even though the city is filled.
            Assert.False(details.CanNext);

            await app.Run("set PostalCode 11118");
            Assert.True(details.CanNext);
        }

        [Fact]
        public async Task Courier_sees_dashboard_ratings_and_their_details_and_keeps_a_profile_picture()
        {
            await using var app = await AppHarness.SignedOnAsync();
            await app.Run("do GoToProfile");
            var dashboard = app.Vm<DashboardViewModel>();
            // The dashboard shows the four rates as percent strings.
            Assert.Equal(("84%", "59%", "98%", "94%"), (dashboard.OverallRate, dashboard.KPIRate, dashboard.PerfRate, dashboard.TimeRate));

            var picture = Path.Combine(app.DataFolder, "me.jpg");
            File.WriteAllBytes(picture, Jpeg);
            // "photo <path>" gives this file to the picture picker, and the server's copy for
            // courier1 must equal the file byte for byte.
            await app.Run("photo " + picture);
            Assert.Equal(Jpeg, app.State.CourierImages["courier1"]);

            await app.Run("press dashboardDetailsButton");
            var details = app.Vm<DashboardDetailsViewModel>();
            // The details screen shows the same overall rate without the percent sign.
            Assert.Equal("84", details.OverallRate);
            Assert.Equal(5, details.ProductivityDetails.Count);
            Assert.Equal("Scanner Usage", details.PerformanceDetails[0].Name);
            Assert.Equal("94", details.TimeDetails.Single().Compliance);

            // Started again, the main panorama's drawer header loads the picture from the server.
            await HostShell.StartAsync(app.DataFolder);
            // Until polls the new top screen's menu ImageView until the downloaded picture has
            // been set as its drawable.
            await app.Until(() => StandInHost.Top?.FindViewById<Android.Widget.ImageView>(Quadetro.Phone.Droid.Resource.Id.MenuProfileImage)?.Drawable != null);
        }

        [Fact]
        public async Task Opening_a_trip_keeps_the_couriers_rating_from_the_server()
        {
            await using var app = await TripOpenAsync();
            await app.Run("do GoToDeliveries");

            // The profile on the deliveries screen shows the rating the server sent with the trip.
            Assert.Equal("92%", app.Vm<DeliveriesViewModel>().ProfileViewModel.OverallRatingPercent);
        }

        [Fact]
        public async Task Search_finds_tasks_by_part_of_the_waybill()
        {
            await using var app = await TripOpenAsync();
            // The lower-case term still finds both collections whose reference starts with C-7000,
            // so the match ignores case.
            await app.Run("set MyRouteViewModel.MyRouteSearch.SearchTerm  c-7000");
            Assert.Equal(new[] { "C-70001", "C-70002" }, app.Vm<MainPanoramaViewModel>().MyRouteViewModel.MyRouteSearch.SearchResults.Select(r => r.Model.CollectionDetails.CollectionReference));

            // Deliveries are searched by any part of the waybill, here its last four digits.
            await app.Run("do GoToDeliveries", "set Searching.SearchTerm 0103");
            var search = app.Vm<DeliveriesViewModel>().Searching;
            Assert.Equal("30000000103", search.SearchResults.Single().Model.DeliveryDetails.Hawb);
            await app.Run("set Searching.SearchTerm 0199");
            // No waybill contains 0199, so HasNoResults turns true and the list is empty.
            Assert.True(search.HasNoResults);
        }

        [Fact]
        public async Task Navigation_opens_the_map_app_at_the_tasks_point()
        {
            await using var app = await TripOpenAsync();
            var details = await FirstDeliveryAsync(app);

            var output = await app.Run("call StartNavigation");

            // Exactly one VIEW intent is sent, and its geo URI queries the task's
            // latitude,longitude pair.
            Assert.Equal("intent: android.intent.action.VIEW geo:0,0?q=25.1799,55.2386", Assert.Single(output.Split('\n'), l => l.StartsWith("intent:")));
            // Navigating also stamps the task's NavigationStartDate in the task store.
            Assert.NotNull(Mvx.IoCProvider.Resolve<ITaskDataProvider>().GetTask(details.CourierTask.Guid).NavigationStartDate);
        }

        /// <summary>The Bing engine picked in Settings reaches the server stand-in as the app's HTTP proxy (the harness sets it, as http_proxy does for the host).</summary>
        [Fact]
        public async Task Full_map_navigates_to_an_address_found_by_words_of_it()
        {
            await using var app = await TripOpenAsync();
            // The search engine is chosen in Settings, and back returns to the trip before the
            // task is opened.
            await app.Run("do GoToSettings", "set SelectedSearchEngine Bing Maps", "back");
            await FirstDeliveryAsync(app);
            await app.Run("do SearchForAddress");
            var map = app.Vm<FullMapViewModel>();
            Assert.True(map.AddressSearchVisible);
            // Before any search the map is centred on the task's own point.
            Assert.Equal("25.1799,55.2386", map.Location);

            await app.Run("set AddressSearchViewModel.AddressText al wasl");
            // Address results arrive asynchronously, so Until waits until SearchResult is set.
            await app.Until(() => map.AddressSearchViewModel.SearchResult != null);
            Assert.Equal("Office 12, Al Wasl Road, Al Wasl, Dubai", Assert.Single(map.AddressSearchViewModel.SearchResult).FullAddress);
            await app.Run("do AddressSearchViewModel.SearchResultSelected 0");
            var output = await app.Run("call StartNavigation");

            Assert.False(map.AddressSearchVisible);
            // Choosing a result hides the search panel and moves the map to that address, and
            // navigation then uses the new point.
            Assert.Equal("25.201,55.256", map.Location);
            Assert.Equal("intent: android.intent.action.VIEW geo:0,0?q=25.201,55.256", Assert.Single(output.Split('\n'), l => l.StartsWith("intent:")));
        }

        [Fact]
        public async Task Other_addresses_of_the_customer_come_from_the_server()
        {
            await using var app = await TripOpenAsync();
            // The flag comes from the server data of the customer.
            Assert.True((await FirstDeliveryAsync(app)).HasOtherAddresses);

            await app.Run("do ViewOtherAddressesComannd");

            Assert.Equal(new[] { "Street 4b", "Al Wasl Road" }, app.Vm<ViewOtherAddressesViewModel>().CourierTask.OtherAddresses.Select(a => a.Street));
            Assert.Equal(new[] { "25.1802,55.239", "25.201,55.256" }, app.Vm<ViewOtherAddressesViewModel>().OtherAddresses.Select(a => a.Location));
            // The formatted address puts the phone, a space, a line break and then the extension.
            Assert.Contains("+971501110101 " + Environment.NewLine + "Ext: 12", app.Vm<ViewOtherAddressesViewModel>().OtherAddresses.ElementAt(1).AddressFormatted);
        }

        [Fact]
        public async Task Courier_calls_and_texts_the_customer_from_a_task()
        {
            await using var app = await TripOpenAsync();
            var details = await FirstDeliveryAsync(app);

            await app.Run("call Phone");
            // Phone opens a selector of numbers rather than dialling at once.
            Assert.True(details.PhoneMobileSelectorVisible);
            var called = await app.Run("do PhoneNumbers[1].PerformAction");
            await app.Run("call ClosePhoneMobileSelector", "call Sms");
            var texted = await app.Run("do PhoneNumbers[0].PerformAction");

            // The CALL URI is percent-encoded: %2B is +, %2C a comma, which dialers treat as a
            // pause, and %23 is #. The second entry dials one number, pauses twice, then sends the
            // other number followed by #.
            Assert.Contains("intent: android.intent.action.CALL tel:%2B97145550199%2C%2C%2B971501110101%23", called);
            Assert.Contains("intent: android.intent.action.SENDTO smsto:%2B971501110101", texted);
            // ContactedOn is a flags value, so a call and a text together give both bits.
            Assert.Equal(ContactMethod.Phone | ContactMethod.Sms, details.CourierTask.ContactedOn);
        }

        [Fact]
        public async Task Call_is_redirected_through_the_bridge_the_servers_settings_name()
        {
            // courier3's server settings route calls through a bridge, so the app sends no dial or
            // text intent.
            await using var app = await TripOpenAsync("courier3", "pass3");
            await FirstDeliveryAsync(app);

            var output = await app.Run("call Phone");
            Assert.Contains("Connecting the call: your phone will ring shortly.", output);
            Assert.DoesNotContain("intent:", output);

            output = await app.Run("call Sms");
            Assert.Contains("SMS is not available for this task.", output);
            Assert.DoesNotContain("intent:", output);
        }

        [Theory]
        [InlineData(75, "Call To +971501110131, Duration 00:01:15", "Courier Called Reem Qasim, Responded", null)]
        [InlineData(0, "Call To +971501110131", "Courier Called Reem Qasim, No Response", "L1")]
        public async Task Call_to_the_started_tasks_customer_goes_to_the_shipment_history(int seconds, string comment1, string comment2, string problemCode)
        {
            // Calls are logged only where the entity has no call centre: courier4's.
            await using var app = await TripOpenAsync("courier4", "pass4");
            // The route is confirmed before the task can be started.
            await app.Run("press confirmRouteButton");
            await FirstDeliveryAsync(app);
            await app.Run("call StartTask", "press Start");
            // Starting a task completes asynchronously, so Until waits for the confirmed route to
            // list it as started.
            await app.Until(() => app.Vm<MainPanoramaViewModel>()?.MyRouteViewModel.ConfirmedRouteViewModel?.HasStartedTasks == true, 25, false);

            // "called <number> <seconds>" reports to the app a finished call of that length to the
            // selected number.
            await app.Run("do MyRouteViewModel.ConfirmedRouteViewModel.StartedTasks[0].Call", "press Select", "called +971501110131 " + seconds);

            // Single asserts that exactly one call record reached the server.
            var call = app.State.CallHistory.Single();
            Assert.Equal("D-30000000131", (string)call["ShipmentId"]);
            Assert.Equal(comment1, (string)call["Comment1"]);
            Assert.Equal(comment2, (string)call["Comment2"]);
            Assert.Equal(problemCode, (string)call["ProblemCode"]);
            Assert.Equal("SH515", (string)call["PiNumber"]);
        }
    }
}
