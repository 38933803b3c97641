/*
 * Two named stages, Debug and Release; Debug has the underlying value zero.
 */
namespace GARTEBEX.Licensing
{
    public enum AwsStaging
    {
        Debug,
        Release,
    }
}
