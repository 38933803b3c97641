/*
 * Phases of a streaming session: idle, starting, streaming and stopping.
 */
namespace GARTEBEX.InstrumentControl.Unit
{
    public enum StreamingState
    {
        NotStreaming,
        Starting,
        Streaming,
        Stopping
    }
}
