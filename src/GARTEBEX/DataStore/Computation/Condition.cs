/*
 * Holds one process-wide Hemisphere setting in a static, settable property.
 */
namespace GARTEBEX.DataStore.Computation
{
    using GARTEBEX.DataStore.Entity.Setting;

    public static class Condition
    {
        public static Hemisphere Hemisphere { get; set; }
    }
}
