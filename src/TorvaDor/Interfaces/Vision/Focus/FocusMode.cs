namespace TorvaDor.Interfaces.Vision.Focus
{
    /// <summary>
    /// Focus mode of a camera. AUTO and MANUAL are other spellings of Auto and Manual.
    /// </summary>
    public enum FocusMode
    {
        Unknown,
        Manual,
        Auto,
        EternalManual,
        FIXED,
        SINGLE,
        NoFocus,
        Infinity,
        Default,
        Macro,
        AUTO = Auto,
        MANUAL = Manual
    }
}
