/*
 * Progress of an autofocus run: not running, running or succeeded.
 */
namespace GARTEBEX.InstrumentControl.Unit.Focus
{
    public enum AutofocusState
    {
        NotRunning,
        Running,
        Succeeded
    }
}
