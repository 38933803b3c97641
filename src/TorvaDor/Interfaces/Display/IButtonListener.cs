namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// Receives the button presses of the display.
    /// </summary>
    public interface IButtonListener
    {
        void OnButtonDown(ButtonType type);

        void OnButtonLongPressed(ButtonType type);

        void OnButtonUp(ButtonType type);
    }
}
