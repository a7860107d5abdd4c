/*
 * Icon enums for delivery statuses and problem codes, plus the app language list. The aliases
 * reuse existing numbers rather than adding new ones.
 */
namespace Quadetro.Phone.Model.Settings
{
    public enum DeliveryUpdateStatusIcons
    {
        Undefined = 0,
        ShipmentDelivered = 1,
        ShipmentNotDelivered = 2,
        ShipmentRefused = 3,
        Redirect = 4,
        AddressResearch= 5,
        ShipmentPickup = 6,
        BrokerNotified = 7,
        DoorStep = 8,
        Waiting = 9,
        CustomerCheckOut = 10,
        CustomerIssue = 11,
        CustomerPayment = 12,
        PickedUp = 13,
        /// <summary>
        /// Aliases: Success is 1, NoSuccess is 2, PickUp is 6 and UpdateFromMobileDelivered is 8,
        /// sharing the values of those members.
        /// </summary>
        Success = ShipmentDelivered,
        NoSuccess = ShipmentNotDelivered,
        PickUp = ShipmentPickup,
        UpdateFromMobileDelivered = DoorStep
    }

    /// <summary>
    /// Codes run 1 to 27, with 0 as Undefined; keep the values stable.
    /// </summary>
    public enum ProblemCodeIcons
    {
        Undefined = 0, NoOneHome = 1, CneeNotAvailable = 2, CneeCannotContact = 3,
        CneeRequestHoldPickup = 4, Incomplete = 5,
        DeliveryTimeRestrictedOrReschedule = 6,
        MoneyNotReady = 7, DriverOutOfTime = 8
        , IncorrectSorting = 9, NonControllableDelay = 10
        , AddressProblem = 11,
        Damage = 12, Money = 13, Delay = 14, Other = 15,
        F_DELETE = 16, F_CALL = 17, F_RETURN = 18, F_REJECT = 19, F_PICKUP_RETURN = 20,
        F_WITHHELD = 21, F_OPEN_PROTECTED = 22, V_OUTSIDE_CHECKED_IN = 23, F_DEFAILT = 24,
        F_NOT_INSIDE_COMPOUND = 25, F_SECURITY_CHECK = 26, F_PIN_NOT_FOUND_IN_APP = 27,
        /// <summary>
        /// These three add no codes; they equal 11, 12 and 15.
        /// </summary>
        F_ADDRESS_NOT_FOUND = AddressProblem, F_DAMAGE_OR_MISSING = Damage, F_OTHER = Other
        
    }

    public enum Language
    {
        /// <summary>
        /// Implicit values 0 to 3 in order, so inserting a name before Turkish shifts Turkish and
        /// Russian to new numbers.
        /// </summary>
        English, Arabic, Turkish, Russian
    }

}
