/*
 * An exception type with no members of its own; it is told apart only by its type.
 */
using System;

namespace Quadetro.Phone.Model
{
    public class PodAbuseException : Exception
    {
    }
}
