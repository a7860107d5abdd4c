/*
 * Flags enum, so Phone | Sms gives 3, holding both flags, while 0 means neither.
 */
using System;

namespace Quadetro.Phone.Model
{
    [Flags]
    public enum ContactMethod
    {
        NotContacted = 0x0,
        Phone = 0x1,
        Sms = 0x2
    }
}
