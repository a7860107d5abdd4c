/*
 * An exception with a message and a Handled flag, false by default, that code catching it can set.
 */
using System;

namespace Quadetro.Phone.Model
{
    public class ServerDateValidationException : Exception
    {
        public bool Handled { get; set; }

        public ServerDateValidationException(string message)
            : base(message)
        { }
    }
}
