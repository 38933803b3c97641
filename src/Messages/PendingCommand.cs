/*
 * Pairs a text payload with a PendingCommandKind; DeviceFileOperations uses it to pass log
 * messages to the toggle source.
 */
namespace Messages
{
    internal class PendingCommand
    {
        public string Payload
        {
            get; set;
        }

        public PendingCommandKind Kind
        {
            get; set;
        }

        public PendingCommand(string payload, PendingCommandKind kind)
        {
            this.Payload = payload;
            this.Kind = kind;
        }
    }
}
