/*
 * Models a settings payload. QuadetroSettings gathers lookup lists, a single EntityInformation
 * block and the survey questions, and the small classes below give the shape of each list entry.
 * The survey properties are marked JsonIgnore, so they are not serialized and are worked out again
 * on every read. Each one scans SurveyQuestions in list order and picks questions or answers by
 * lower-cased text tests on "rate", "not" or "rate customer". When nothing matches they return 0
 * or an empty array. DeliveryUpdate works out a display icon from its description and PI code
 * through a static lookup table.
 */
namespace Quadetro.Phone.Model.Settings
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class QuadetroSettings
    {
        /// <summary>
        /// Free-form key/value settings, kept alongside the typed lists.
        /// </summary>
        public Dictionary<string, string> SettingsList { get; set; }

        public List<Branch> Branches { get; set; }

        public List<UndeliveredStatus> UndeliveredStatuses { get; set; }

        public List<UncollectedReason> UncollectedReasons { get; set; }

        public List<ProductType> ProductTypes { get; set; }

        public List<ProblemCode> ProblemCodes { get; set; }

        public List<SubProblemCode> SubProblemCodes { get; set; }

        public List<DeliveryUpdate> DeliveryUpdates { get; set; }

        public List<City> Cities { get; set; }

        public List<PickupUpdate> PickupUpdates { get; set; }

        public List<HawbRange> HawbRanges { get; set; }

        public List<Scheme> Schemes { get; set; }

        public List<SchemeProperties> SchemesProperties { get; set; }

        public List<Route> Routes { get; set; }

        public List<Vehicle> Vehicles { get; set; }

        public List<RunSheetType> RunSheetTypes { get; set; }

        public List<PrintServer> PrintServers { get; set; }

        public EntityInformation EntityInformation { get; set; }

        public List<PaymentType> PaymentTypes { get; set; }

        public List<CardType> CardTypes { get; set; }

        public KnowYourCustomerField[] KycDetails { get; set; }

        public PhotoType[] DeliveryAttachmentTypes { get; set; }
        public List<CancellationReason> StartTaskCancellationReasons { get; set; }


        public List<SurveyQuestion> SurveyQuestions { get; set; }

        /// <summary>
        /// Walks the questions in order and returns the Id of the first answer whose name does not
        /// contain "not", taken from a question whose description contains "rate". For example,
        /// answers "Not satisfied" (4) and "Satisfied" (5) give 5. If the first such question has
        /// no qualifying answer, later "rate" questions are tried. A result of 0 means no match, so
        /// callers must treat 0 as absent.
        /// </summary>
        [JsonIgnore]
        public int PositiveRatingId
        {
            get
            {
                // With no question list the loop is skipped and 0 is returned.
                if (this.SurveyQuestions != null)
                {

                    foreach (var surveyQuestion in this.SurveyQuestions)
                    {
                        // Comparing to true turns the null-propagated bool? into false, so
                        // questions with a null description are skipped.
                        if (surveyQuestion != null && surveyQuestion.Description?.ToLower().Contains("rate") == true)
                        {
                            // A null answer list is read as empty instead of throwing.
                            foreach (var answer in surveyQuestion.AnswersOption ?? new SurveyAnswer[0])
                            {
                                if (answer != null)
                                {
                                    // Testing for "!= true" means an answer with a null Name
                                    // counts as positive and can be returned.
                                    if (answer.Name?.ToLower().Contains("not") != true)
                                    {
                                        return answer.Id;
                                    }
                                }
                            }
                        }
                    }
                }
                return 0;


            }
        }

        /// <summary>
        /// Mirror of PositiveRatingId. It returns the Id of the first answer whose name contains
        /// "not" in a "rate" question, for example "Not satisfied" (4) gives 4. An answer with a
        /// null Name never matches here. Returns 0 when nothing qualifies.
        /// </summary>
        [JsonIgnore]
        public int NegativeRatingId
        {
            get
            {
                if (this.SurveyQuestions != null)
                {

                    foreach (var surveyQuestion in this.SurveyQuestions)
                    {
                        if (surveyQuestion != null && surveyQuestion.Description?.ToLower().Contains("rate") == true)
                        {
                            foreach (var answer in surveyQuestion.AnswersOption ?? new SurveyAnswer[0])
                            {
                                if (answer != null && answer.Name?.ToLower().Contains("not") == true)
                                {
                                    return answer.Id;
                                }
                            }
                        }
                    }
                }
                return 0;


            }
        }

        /// <summary>
        /// Id of the first question whose description contains "rate", or 0. This is the same
        /// question test as the two rating-id properties, but those can move on to a later "rate"
        /// question when this one's answers don't match.
        /// </summary>
        [JsonIgnore]
        public int RateCustomerQuestionId
        {
            get
            {
                if (this.SurveyQuestions != null)
                {
                    foreach (var surveyQuestion in this.SurveyQuestions)
                    {
                        if (surveyQuestion != null && surveyQuestion.Description?.ToLower().Contains("rate") == true)
                        {
                            return surveyQuestion.Id;
                        }

                    }
                }

                return 0;
            }
        }

        
        /// <summary>
        /// Id of the first non-null question whose description lacks "rate". Because the test is
        /// "!= true", a question with a null description also qualifies. Returns 0 when every
        /// question mentions "rate".
        /// </summary>
        [JsonIgnore]
        public int MultiOptionQuestionId
        {
            get
            {
                if (this.SurveyQuestions != null)
                {
                    foreach (var surveyQuestion in this.SurveyQuestions)
                    {
                        if (surveyQuestion != null && surveyQuestion.Description?.ToLower().Contains("rate") != true)
                        {
                            return surveyQuestion.Id;
                        }

                    }
                }

                return 0;
            }
        }

        /// <summary>
        /// Answer list of the first non-null question whose description lacks the longer phrase
        /// "rate customer". A question described only with "rate" can therefore be picked here, and
        /// so can one with a null description. The answer array is returned as stored and may be
        /// null. An empty array comes back only when no question qualifies or the list is null.
        /// </summary>
        [JsonIgnore]
        public SurveyAnswer[] NegativeRatingOptions
        {
            get
            {
                if (this.SurveyQuestions != null)
                {
                    foreach (var surveyQuestion in this.SurveyQuestions)
                    {
                        if (surveyQuestion != null && surveyQuestion.Description?.ToLower().Contains("rate customer") != true)
                        {
                            return surveyQuestion.AnswersOption;
                        }

                    }
                }

                return new SurveyAnswer[0];
            }
        }


    }

    /// <summary>
    /// A reason offered when a task start is cancelled. ToString returns Description, so list
    /// controls show the text.
    /// </summary>
    public class CancellationReason
    {
        public int Id { get; set; }

        public string PiNumber { get; set; }

        public string ProblemCode { get; set; }

        public string Description { get; set; }

        public string Comments1 { get; set; }

        public override string ToString()
        {
            return this.Description;
        }
    }

    public class CardType
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }

    public sealed class City
    {
        public int Id { get; set; }

        public string CountryCode { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "city")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Marked DataContract, so contract-based serializers map only the DataMember properties, under
    /// the wire names "id" and "text".
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Comment
    {
        [System.Runtime.Serialization.DataMember(Name = "id")]
        public int Id { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "text")]
        public string ComentDescription { get; set; }

        /// <summary>
        /// Returns the text, so a Comment shows directly in lists.
        /// </summary>
        public override string ToString()
        {
            return this.ComentDescription;
        }
    }

    public sealed class DeliveryUpdate
    {

        public int Id { get; set; }

        public string Pi { get; set; }

        public string Description { get; set; }

        public string ProductGroups { get; set; }

        /// <summary>
        /// Nullable, so "not sent" (null) stays distinct from an explicit false.
        /// </summary>
        public bool? ShowUndeliveredStatuses { get; set; }

        public bool ScanShipmentRequired { get; set; }

        public bool IsPhotoRequired { get; set; }

        public bool SignatureRequired { get; set; }


        public override string ToString()
        {
            return this.Description;
        }

        /// <summary>
        /// The order of checks matters. A null description gives Undefined even for a known PI. The
        /// "refused" text test runs before the PI lookup, so PI "SH005" described as "Shipment
        /// refused" gives ShipmentRefused, not ShipmentDelivered. Any unknown or null PI gives
        /// Undefined.
        /// </summary>
        [JsonIgnore]
        public DeliveryUpdateStatusIcons Icon
        {
            get
            {

                if (this.Description == null)
                {
                    return DeliveryUpdateStatusIcons.Undefined;
                }

                if (this.Description.ToLower().Contains("refused"))
                {
                    return DeliveryUpdateStatusIcons.ShipmentRefused;
                }

                // The dictionary uses the default string comparer, so the PI must match a key
                // exactly, including case.
                if (this.Pi != null && IconLookup.ContainsKey(this.Pi))
                {
                    return IconLookup[this.Pi];
                }

                return DeliveryUpdateStatusIcons.Undefined;
            }
        }

        /// <summary>
        /// A single static table is shared by all instances and maps exactly six PI codes to icons.
        /// Adding an icon for a status means adding its code here.
        /// </summary>
        [JsonIgnore]
        static readonly Dictionary<string, DeliveryUpdateStatusIcons> IconLookup =
            new Dictionary<string, DeliveryUpdateStatusIcons>
                {
                    {
                        "SH006", DeliveryUpdateStatusIcons.ShipmentPickup
                        },
                    {
                        "SH005", DeliveryUpdateStatusIcons.ShipmentDelivered
                        },
                    {
                        "SH033", DeliveryUpdateStatusIcons.ShipmentNotDelivered
                        },
                    {
                        "SH077", DeliveryUpdateStatusIcons.Redirect
                        },
                    {
                        "SH034", DeliveryUpdateStatusIcons.BrokerNotified
                        },
                    {
                        "SH597", DeliveryUpdateStatusIcons.DoorStep
                        }
                };
    }

    /// <summary>
    /// Per-entity configuration: contact data, time offset, heartbeat frequency, feature switches
    /// and payment merchant fields.
    /// </summary>
    public sealed class EntityInformation
    {
        public string CountryCode { get; set; }

        public string City { get; set; }

        public int EntityId { get; set; }

        public string EntityCode { get; set; }

        public string Address { get; set; }

        public string Phone { get; set; }

        public string TaxNumber { get; set; }

        public double UtcTimeOffset { get; set; }

        public int HeartBeatFreqInSec { get; set; }

        public string DiscrepancyReasons { get; set; }

        public string PaymentTypes { get; set; }

        public string WelcomeMessage { get; set; }

        public string CallCenterPhoneNumber { get; set; }

        public string callCenterPhoneNumberCollections { get; set; }

        public int CallCenterNoOfCommaNotations { get; set; }

        public int RoundingPoint { get; set; }

        public bool PreventClosingIncompleteTrips { get; set; }

        /// <summary>
        /// JsonProperty binds the JSON name exactly as spelled here. Correcting that spelling would
        /// stop the flag from loading.
        /// </summary>
        [JsonProperty("signtaureRequired")]
        public bool SignatureRequired { get; set; }

        public bool HidePhoneNumber { get; set; }
        public string PhoneCallRedirectURL { get; set; }

        public string PhoneCallRedirectURLUser { get; set; }
        public string PhoneCallRedirectURLPassword { get; set; }
        public string CourierNotificationNo { get; set; }

        public bool KnowYourCustomerAvailability { get; set; }

        public bool AllowCollectionReassign { get; set; }

        /// <summary>
        /// Time slot definitions for the entity, as Timeline entries.
        /// </summary>
        public List<Timeline> TimeSlots { get; set; }

        public string MerchantId { get; set; }
        public string MerchantPassword { get; set; }

        public bool StartTaskNewFlow { get; set; }

        public string MPOSDeviceId { get; set; }

        public bool SpotroCheck { get; set; }
        public double spotroCheckTimer { get; set; }

        public string GroupId { get; set; }
        public string GroupName { get; set; }
    }

    public sealed class HawbRange
    {
        public int Range { get; set; }

        public string Prefix { get; set; }

        public string ProductGroup { get; set; }
    }

    /// <summary>
    /// Describes one know-your-customer input: its name, its kind and any fixed values to choose
    /// from.
    /// </summary>
    public class KnowYourCustomerField
    {
        public int Id { get; set; }

        public string FieldName { get; set; }

        public KnowYourCustomerFieldType FieldType { get; set; }

        public KycPredefinedValue[] KycDetailsPredefinedValues { get; set; }

        /// <summary>
        /// The numbers are set explicitly. Undefined (0) is what an instance holds when no type is
        /// set. Renumbering would change what each stored number means.
        /// </summary>
        public enum KnowYourCustomerFieldType
        {
            Undefined = 0,
            String = 1,
            DateTime = 2,
            Dropdown = 3,
        }

        /// <summary>
        /// ToString returns Value, so the fixed values show as their text.
        /// </summary>
        public class KycPredefinedValue
        {
            public int Id { get; set; }
            public string Value { get; set; }

            public override string ToString()
            {
                return this.Value;
            }
        }
    }

    public class MerchantCode
    {
        public string CurrencyCode { get; set; }

        public string CountryCode { get; set; }
    }

    public class MerchantInfo
    {
        public string MerchantId { get; set; }

        public string MerchantPassword { get; set; }
    }

    /// <summary>
    /// Recursive: PaymentSubType holds further PaymentType entries, so payment types form a tree of
    /// any depth.
    /// </summary>
    public class PaymentType
    {
        public int Id { get; set; }

        public string Value { get; set; }

        public PaymentType[] PaymentSubType { get; set; }

    }

    public class PhotoType
    {
        /// <summary>
        /// Parameterless constructor for code that creates the object first and then sets its
        /// properties one by one.
        /// </summary>
        public PhotoType()
        {
        }

        /// <summary>
        /// Sets all three properties at once; the parameter names match the properties, hence the
        /// "this." qualifiers.
        /// </summary>
        public PhotoType(int Id, string Value, string PiNumber)
        {
            this.Id = Id;
            this.Value = Value;
            this.PiNumber = PiNumber;
        }

        public int Id { get; set; }

        public string Value { get; set; }

        public string PiNumber { get; set; }
    }

    public sealed class PickupUpdate
    {
        public string Pi { get; set; }

        public string Description { get; set; }

        public bool ShowUncollectedReasons { get; set; }
    }

    /// <summary>
    /// ToString returns Name, so servers show by name in pickers.
    /// </summary>
    public class PrintServer
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return this.Name;
        }

    }
}
