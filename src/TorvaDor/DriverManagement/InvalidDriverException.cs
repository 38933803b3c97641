/*
 * Exception for driver errors, whose three constructors pass the message and inner exception on to
 * Exception.
 */
using System;

namespace TorvaDor.DriverManagement
{
    public class InvalidDriverException : Exception
    {
        public InvalidDriverException()
        {
        }

        public InvalidDriverException(string message)
            : base(message)
        {
        }

        public InvalidDriverException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
