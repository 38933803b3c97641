/*
 * Declares a sealed exception that must be created with a message, optionally wrapping an inner
 * exception, because the parameterless constructor is private.
 */
using System;
namespace GARTEBEX.Core
{
    public sealed class ItemNotFoundException : Exception
    {
        private ItemNotFoundException() { }

        public ItemNotFoundException(string message) : base(message) { }

        public ItemNotFoundException(string message, Exception innerException) : base(message, innerException) { }
    }
}
