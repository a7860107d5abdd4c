/*
 * Plain data holder for identifiers, an action id and description, and a type, all of which may be
 * null.
 */
using System;

namespace Quadetro.Phone.Droid.Views
{
    public class Payload
    {
        public long? Identifier { get; set; }
        public Guid? Guid { get; set; }
        public long? ActionId { get; set; }
        public string ActionDescription { get; set; }
        public long? Type { get; set; }

    }
}
