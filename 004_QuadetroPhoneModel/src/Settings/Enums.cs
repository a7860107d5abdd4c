namespace Quadetro.Phone.Model.Settings
{
    /// <summary>
    /// Each number selects an icon; keep the values stable.
    /// </summary>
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
        DoorStep = 8
    }

    /// <summary>
    /// Codes run 1 to 15, with 0 as Undefined; keep the values stable.
    /// </summary>
    public enum ProblemCodeIcons
    {
        Undefined = 0, NoOneHome = 1, CneeNotAvailable = 2, CneeCannotContact = 3,
        CneeRequestHoldPickup = 4, Incomplete = 5,
        DeliveryTimeRestrictedOrReschedule = 6,
        MoneyNotReady = 7, DriverOutOfTime = 8
        , IncorrectSorting = 9, NonControllableDelay = 10
        , AddressProblem = 11,
        Damage = 12, Money = 13, Delay = 14, Other = 15
        
    }

    /// <summary>
    /// Implicit values starting at 0 for English; reordering changes any saved choice.
    /// </summary>
    public enum Language
    {
        English, Arabic, Turkish, Russian
    }

}
