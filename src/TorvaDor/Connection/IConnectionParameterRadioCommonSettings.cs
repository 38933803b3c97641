namespace TorvaDor.Connection
{
    public interface IConnectionParameterRadioCommonSettings : IConnectionParameter
    {
        int Channel { get; set; }

        int NetworkId { get; set; }
    }
}
