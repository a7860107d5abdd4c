/*
 * Holds the endpoint configuration for one named web service. The constructor stores the name and
 * base URL, sets Version from a constant, and fills every endpoint property with a relative path
 * template. Placeholders in braces, such as {userid} or {tripid}, must be replaced before a path
 * is used with BaseUri. All properties stay settable, so any template can be overridden after
 * construction. GetComputeRoutes and PushLogs are not set by the constructor and stay null until
 * assigned.
 */
namespace Quadetro.Phone.Model
{
    public class WebServiceSettings
    {
        /// <summary>
        /// Copied into Version by every constructor call, so changing it changes the version
        /// reported by all new instances.
        /// </summary>
        private const int webServiceVersionNumber = 25;

        /// <summary>
        /// Both arguments are stored as given, without validation. Name is also what ToString
        /// returns.
        /// </summary>
        public WebServiceSettings(string name, string baseUrl)
        {
            this.Name = name;
            this.BaseUri = baseUrl;
            this.Version = webServiceVersionNumber;
            // The token path is the only fixed path with neither placeholders nor query string.
            this.OAuth = "/ecourier/token";
            // Pull and push task paths put the user id before the trip id; substitution must keep
            // that order.
            this.PullTasks = "/ecourier/api/v1/tasks/{userid}/{tripid}/pulltasks";
            this.PushTasks = "/ecourier/api/v1/tasks/{userid}/{tripid}/push";
            this.Handshake = "/ecourier/api/v1/handshake/{userid}/pulledtasks";
            this.Mobile = "/ecourier/api/v1/mobiles";
            this.CourierLocation =
                "/ecourier/api/v1/datauploader/{userid}/{tripid}/PublishCourierLocation";
            this.Images = "/ecourier/api/v1/datauploader/{userid}/{tripid}/images";
            this.CollectionImages = "/ecourier/api/v1/datauploader/{userid}/{tripid}/collectionimages";

            // The query string is already part of the template, and productGroup is sent empty.
            // Any further parameter must be added with "&", not "?".
            this.Settings = "/ecourier/api/v1/settings/{userid}/?productGroup=&langcode={langcode}";
            this.Customers = "/ecourier/api/v1/customers/?accountno={customerid}&entity={entity}";
            this.OpenTrip = "/ecourier/api/v1/trips/{userid}/open";
            this.CloseTrip = "/ecourier/api/v1/trips/{tripid}/close";
            this.ReportError = "/ecourier/api/v1/errors/reportsingle";
            this.AppVersion = "/ecourier/api/v1/appversions/ValidateVersion?version={appversion}&entity={entity}";
            this.PushRunsheet = "/ecourier/api/v1/runsheets/{userid}";
            this.Optimize = "/ecourier/api/v1/trips/{tripid}/optimize";
            // Verbatim strings; none contain backslashes, so they match regular literals.
            this.OnboardingSettings = @"/ecourier/api/v1/registration/{mobileNumber}/settings/{countryCode}";
            this.OnboardingSignUp = @"/ecourier/api/v1/signup";
            this.OnboardingVerification = @"/ecourier/api/v1/signup/verify";
            this.OnboardingRegister = @"/ecourier/api/v1/registration/{mobileNumber}/";
            this.OnboardingCountries = @"/ecourier/api/v1/signup/countries";
            // Placeholder spelling varies between templates ({countrycode} here, {countryCode}
            // above), so substitution must match each template's exact case.
            this.OnboardingCities = @"/ecourier/api/v1/signup/searchcities/{countrycode}?city={city}";
            this.PaymentRefresh = "/ecourier/api/v1/payment/{userid}/refresh";
            this.PaymentResolve = "/ecourier/api/v1/payment/{userid}/resolve";
            // ClientId and ClientSecret hold literal values, not paths, and are kept with the
            // endpoints.
            this.ClientId= "YOUR_CLIENT_ID";
            this.ClientSecret= "YOUR_CLIENT_SECRET";
            this.PullSurveySessions = "/ecourier/api/v1/surveys/{userid}/{tripid}/pullSessions";
            this.PushSurveyAnswers = "/ecourier/api/v1/surveys/{userid}/pushAnswers";
            // A literal key value, not a path.
            this.PubnubSubscriberKey = "YOUR_PUBNUB_SUBSCRIBE_KEY";
            this.CustomerAddress = "/ecourier/api/v1/customers/GetCustomerTPAddresses/?PhoneNumber={phoneNumber}&CountryCode={countryCode}";

            // The date placeholders carry no format here; whoever fills them decides it.
            this.ProfileRatings = "/ecourier/api/v1/couriers/GetCourierRatingSummary?CourierId={userid}&DateFrom={dateFrom}&DateTo={dateTo}";
            this.RescheduleCollection = "/ecourier/api/v1/collections/{userid}/reschedule";
            // The query string has both an entity id and a courier id to skip.
            this.Couriers = "/ecourier/api/v1/couriers?EntityId={entityId}&SkipCourierId={skipCourierId}";
            this.PushReassign = "/ecourier/api/v1/collections/{courierid}/reassign";
            this.VerifiyDelivery = "/ecourier/api/v1/deliveries/{courierid}/verify";

            this.Shipmentprofiling = "/ecourier/api/v1/shipmentprofiling/validate";
            this.HistoryCalling = "/ecourier/api/v1/ShipmentTracking/History";

            this.MerchantSettings = "/ecourier/api/v1/payment/{courierid}/merchantSettings";
            // Both PIN templates pass their values in the query string, not the path.
            this.ResendSmartPin = "/ecourier/api/v1/SmartShipmentOTP/ResendPin?shipmentNumber={shipmentNumber}";
            this.ValidateSmartPin = "/ecourier/api/v1/SmartShipmentOTP/validatePin?shipmentNumber={shipmentNumber}&pin={pin}";
            this.GeideaStatus = "/ecourier/api/v1/payment/status/{ecr}";

            // Uses {tripId} in camel case, unlike {tripid} elsewhere.
            this.SpotLocation = "/ecourier/api/v1/SpotRecycleTrips/{tripId}";
            // Uses {userId}, unlike the {userid} spelling in most templates.
            this.Dashboard = "/ecourier/api/v1/CourierDashboard/Get?CourierId={userId}&StatusId={statusId}";
            this.UploadCourierImage = "/ecourier/api/v1/CourierProfile/UploadCourierImage/{courierId}";
            this.CourierImage = "/ecourier/api/v1/CourierProfile/GetCourierImage/{courierId}";
            this.PushTimeslots = "/ecourier/api/v1/tasks/{courierid}/{tripid}/timeslot";
            // Both the route code and the include-today flag are placeholders in the query string.
            this.TimeFrames = "/ecourier/api/v1/TimeFrame/Get?RouteCode={routeCode}&IncludeToday={includeToday}";

            // The path takes a single {hawb} segment.
            this.PrintLabel = "/ecourier/api/v1/printLabel/{hawb}";
            this.UpdateCourierTasksWayPoint = "/ecourier/api/v1/tasks/{userid}/UpdateCourierTasksWayPoint";
        }

        public string BaseUri { get; set; }

        public string OAuth { get; set; }

        public string PullTasks { get; set; }

        public string PushTasks { get; set; }

        public string PushRunsheet { get; set; }

        public string Handshake { get; set; }

        public string Customers { get; set; }

        public string Mobile { get; set; }

        public string CourierLocation { get; set; }

        /// <summary>
        /// Not assigned by the constructor, so it stays null unless set.
        /// </summary>
        public string GetComputeRoutes { get; set; }

        public string Images { get; set; }

        public string Settings { get; set; }

        public string OpenTrip { get; set; }

        public string CloseTrip { get; set; }
        public string AppVersion { get; set; }

        public string Optimize { get; set; }

        public string Name { get; set; }

        public string ReportError { get; set; }

        public string ClientSecret { get; set; }

        public string ClientId { get; set; }

        /// <summary>
        /// Also left null by the constructor.
        /// </summary>
        public string PushLogs { get; set; }

        /// <summary>
        /// Returns Name, so instances show by name when listed or selected.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
        /// <summary>
        /// Set from webServiceVersionNumber in the constructor.
        /// </summary>
        public int Version { get; set; }

        public string OnboardingSignUp { get; set; }

        public string OnboardingVerification { get; set; }

        public string OnboardingSettings { get; set; }

        public string OnboardingRegister { get; set; }

        public string OnboardingCountries { get; set; }
        public string OnboardingCities { get; set; }

        public string PaymentRefresh { get; set; }
        public string PaymentResolve { get; set; }
        public string PullSurveySessions { get; set; }
        public string PushSurveyAnswers { get; set; }
        public string PubnubSubscriberKey { get; set; }
        public string CustomerAddress { get; set; }
        public string ProfileRatings { get; set; }
        public string RescheduleCollection { get; set; }
        public string Couriers { get; set; }
        public string PushReassign { get; set; }
        public string VerifiyDelivery { get; set; }
        public string CollectionImages { get; set; }
        public string Shipmentprofiling { get; set; }
        public string HistoryCalling { get; set; }
        public string MerchantSettings { get; set; }
        public string ResendSmartPin { get; set; }
        public string ValidateSmartPin { get; set; }
        public string GeideaStatus { get; set; }

        public string SpotLocation { get; set; }
        public string Dashboard { get; set; }
        public string UploadCourierImage { get; set; }
        public string CourierImage { get; set; }
        public string PushTimeslots { get; set; }
        public string TimeFrames { get; set; }
        public string PrintLabel { get; set; }
        public string UpdateCourierTasksWayPoint { get; set; }
    }
}
