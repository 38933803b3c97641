namespace TorvaDor.Interfaces.StatusLight
{
    /// <summary>
    /// What a status light shows. FastFlash and SlowFlash are the older names of Fast and Slow;
    /// Blue and Red those of On and Blink.
    /// </summary>
    public enum StatusLightState
    {
        Off,
        On,
        Slow,
        Fast,
        Blink,
        Pulsating,
        PowerSave,
        OnIfLocked,
        OnIfUnLocked,
        FastIfLocked,
        RedFixed,
        YellowFixed,
        GreenFlashing,
        SlowFlash = Slow,
        FastFlash = Fast,
        Blue = On,
        Red = Blink
    }
}
