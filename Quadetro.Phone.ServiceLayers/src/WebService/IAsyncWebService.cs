/*
 * The asynchronous server client. It covers authentication, tasks, runsheets, photos, locations,
 * device registration, settings, trips, logs and errors. It also covers onboarding, payments,
 * surveys, ratings, collections, calls, shipment checks, the dashboard, courier images, time
 * frames and printer labels. Every call returns a Task to await, except for ServerDateValidation,
 * a settable property typed by the validator interface.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.History;
using Quadetro.Phone.Model.Onboarding;
using Quadetro.Phone.Model.Payment;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.Model.Smart;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.ServiceLayers.Validator;
using Quadetro.Phone.Model.Dashboard;

namespace Quadetro.Phone.ServiceLayers.WebService
{
    public interface IAsyncWebService
    {
        Task<AccessToken> AuthenticateAsync(string userName, string password);
        
        Task<IEnumerable<CourierTask>> PullTasksAsync();

        Task PushTasksAsync(IEnumerable<PushCourierTask> tasks);

        Task<RunsheetItemWithError[]> PushRunsheetAsync(Runsheet runsheet);

        Task PushPhotosAsync(KeyValuePair<CourierTask, string[]>[] photos);
        
        /// <summary>
        /// Takes the Guids of tasks that were pulled, pairing with PullTasksAsync.
        /// </summary>
        Task HandshakeAsync(IEnumerable<Guid> pulledTasks);

        /// <summary>
        /// The call takes thirteen arguments, all strings except the int branchId. Swapping two
        /// neighbouring strings still compiles, so argument order must be checked by hand.
        /// </summary>
        Task PostMobileAsync(
            string uniqueId,
            string type,
            string family,
            string model,
            string hardwareVersion,
            string firmwareVersion,
            string operatingSystem,
            string operatingSystemVersion,
            string applicationVersion,
            string entity,
            int branchId,
            string macAddress,
            string courierName);

        Task PushLocationsAsync(IEnumerable<Location> locations);

        /// <summary>
        /// Returns a DateTimeOffset rather than settings data.
        /// </summary>
        Task<DateTimeOffset> GetSettingsAsync();

        Task<Customer> GetCustomerAsync(string customerId);
        Task<Customer> GetCustomerAsync(string customerId, string origin);

        Task<string> OpenTripAsync(int vehicleId, int routeId);

        Task CloseTripAsync(string tripId);

        Task PushLogsAsync(string logText);

        Task PostErrorAsync(ApplicationError error);

        Task PushAppVersion(string appVersion);

        IServerDateValidation ServerDateValidation { get; set; }
        /// <summary>
        /// Latitude comes before longtitude here, as doubles. IPhoneServices.StartNavigation takes
        /// the reverse order, as strings.
        /// </summary>
        Task<TaskOptimizationResult> OptimizeTasks(double latitude, double longtitude);

        Task PushOnboardingSignUp(Register model);
        Task<OnboardingAccessToken> VerifyOnboardingCode(Register model);
        /// <summary>
        /// Needs the OnboardingAccessToken returned by VerifyOnboardingCode, so code verification
        /// must come first, followed by a mobile number and country code.
        /// </summary>
        Task<Quadetro.Phone.Model.Onboarding.Settings> PullOnboardingSettings(OnboardingAccessToken auth, string mobileNumber, string countryCode);
        /// <summary>
        /// imagePathLookup is a string-to-string function, the same shape as
        /// IOnboardingService.GetPhotographPath.
        /// </summary>
        Task PushOnboardingRegister(Register model, Func<string, string> imagePathLookup);
        Task<List<Country>> GetOnboardingCountries();
        /// <summary>
        /// Takes a Country of the type listed by GetOnboardingCountries, plus a search string.
        /// </summary>
        Task<List<string>> GetOnboardingCitiesAsync(Country country, string searchPredicate);

        /// <summary>
        /// Returns one bool for the whole list of AWB ids, not one per id.
        /// </summary>
        Task<bool> GetIsAlreadyPaid(List<string> awbIds);

        Task<TaskDeliveryPaymentPull> ResolvePayment(int providerId, string qrCodeData);

        Task<List<SurveySession>> PullSurveySessions();

        Task PushSurveyAnswers(WebService.Model.SurveyAnswersRequest[] surveyAnswers);

        Task<List<CustomerAddress>> PullCustomerAddress(string phoneNumber, string countryCode);

        Task<RatingCollection> PullProfileRatings(DateTime fromDate, DateTime toDate);

        Task RescheduleCollection(RescheduleCollectionRequest rescheduledCollection);

        Task<string> SendCallRedirect(string awbNumber, List<string> customerNumbers, bool sendAlphaCode);
        Task<List<Courier>> PullCouriers(string entityId);

        Task PushReassign(ReassignCollection collection);
        Task<ServiceResponse> VerifiyDelivery(VerifiyDelivery param);
        
        Task<WebService.Model.ShipmentProfilingResponse> ValidateShipmentProfiling(WebService.Model.ShipmentProfilingRequest request);
        Task AddCallToHistory(HistoryCall call);

        Task<MerchantInfo> GetMerchantSettings(MerchantCode merchant);

        Task<SmartOtpResponse> ResendSmartPin(string shipmentId);

        Task<SmartOtpResponse> ValidateSmartPin(string shipmentId, string pin);

        Task<GeideaStatus> GetGeideaStatus(string ecr);

        Task<SpotLocation> GetSpotShipments(string tripId);
        Task<DashboardModel> GetDashboardRating(string userId,string statusId);

        Task UploadCourierImage(CourierImage data);

        Task<byte[]> GetCourierImage(string courierId);

        Task PushTasksWithTimeSlot(WebService.Model.TasksWithNewTimeSlot request);

        /// <summary>
        /// includeToday is passed with the route code, and the result is a List of Frames.
        /// </summary>
        Task<List<Frames>> PullTimeFrames(string routeCode,bool includeToday);

        /// <summary>
        /// Returns label bytes for a hawb, the same byte array form that IPhoneServices.PrintFile
        /// takes.
        /// </summary>
        Task<byte[]> GetPrinterLabel(string hawb);
    }
}
