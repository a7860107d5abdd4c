using System;

namespace Quadetro.Phone.Model
{
    /// <summary>
    /// Flags combine, e.g. COD | CC = 6; add new values as unused powers of two.
    /// </summary>
    [Flags]
    public enum CourierTaskProperties
    {
        None = 0x0,
        /// <summary>
        /// A task does not have a full set of details
        /// </summary>
        Skeleton = 0x1,
        COD = 0x2,
        CC = 0x4,
        DRTS = 0x8,
        Scheduled = DRTS,
        ASAP = None
    }
}
