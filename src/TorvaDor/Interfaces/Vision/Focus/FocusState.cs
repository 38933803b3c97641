namespace TorvaDor.Interfaces.Vision.Focus
{
    /// <summary>
    /// Whether the camera is focusing.
    /// </summary>
    public enum FocusState
    {
        Idle,
        Focusing,
        Ready
    }
}
