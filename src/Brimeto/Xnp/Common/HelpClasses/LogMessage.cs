/*
 * Holds one message text together with its LogFormat tag, as a mutable pair that the constructor
 * sets and the properties can change afterwards.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    /// <summary>
    /// A class which contains a log message and a log format
    /// </summary>
    internal class LogMessage
    {
        // ------------------------------------------------------------------
        // Privates
        // ------------------------------------------------------------------
        private string message;
        private LogFormat logFormat;

        // ------------------------------------------------------------------
        // Properties
        // ------------------------------------------------------------------
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        public LogFormat LogFormat
        {
            get { return this.logFormat; }
            set { this.logFormat = value; }
        }

        // ------------------------------------------------------------------
        // Constructor
        // ------------------------------------------------------------------
        public LogMessage(string message, LogFormat logFormat)
        {
            // The constructor assigns through the properties rather than the fields. Both
            // properties are plain pass-throughs, so the effect is the same, and a null message is
            // stored as given.
            this.Message = message;
            this.LogFormat = logFormat;
        }
    }
}
