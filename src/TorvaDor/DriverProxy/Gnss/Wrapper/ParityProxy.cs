namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum ParityProxy
    {
        Parity_None,
        Parity_Odd,
        Parity_Even
    }
}
