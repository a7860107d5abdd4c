namespace Quadetro.Phone.Model
{
    /// <summary>
    /// Value 1 is unused; these numbers are matched against server replies.
    /// </summary>
    public enum WebServiceErrorsCodes
    {
        /// <summary>
        /// Error code for not handled exceptions thrown by web methods
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Taskid provided fails to get a task object from the database
        /// </summary>
        TripDoesNotExist = 2,
        TripAlreadyClosed = 3,
        TRIP_CANNOT_CLOSE = 4,
        TRIP_ALREADY_CLOSED = TripAlreadyClosed,
        NotDefined = Unknown
    }
}
