namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A transformation applied to the positions of a survey.
    /// </summary>
    public interface IDatumTransformation
    {
    }
}
