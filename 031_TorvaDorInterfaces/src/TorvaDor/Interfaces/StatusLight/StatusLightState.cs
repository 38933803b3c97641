namespace TorvaDor.Interfaces.StatusLight
{
    /// <summary>
    /// What a status light shows. FastFlash and SlowFlash are the older names of Fast and Slow.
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
        Red,
        Blue,
        RedFixed,
        YellowFixed,
        GreenFlashing,
        SlowFlash = Slow,
        FastFlash = Fast
    }
}
