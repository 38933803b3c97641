using TorvaDor.Interfaces.Subscriptions;

namespace TorvaDor.Interfaces.Gnss.Subscriptions
{
    /// <summary>
    /// The correction service subscriptions a GNSS receiver can hold.
    /// </summary>
    public class SubscriptionTypeGnss : SubscriptionType
    {
        public static readonly SubscriptionType RTX = new SubscriptionTypeGnss("RTX");
        public static readonly SubscriptionType RTXFast = new SubscriptionTypeGnss("RTXFast");
        public static readonly SubscriptionType RangePointRTX = new SubscriptionTypeGnss("RangePointRTX");
        public static readonly SubscriptionType FieldPointRTX = new SubscriptionTypeGnss("FieldPointRTX");
        public static readonly SubscriptionType ViewPointRTX = new SubscriptionTypeGnss("ViewPointRTX");
        public static readonly SubscriptionType xFill = new SubscriptionTypeGnss("xFill");
        public static readonly SubscriptionType PPP = new SubscriptionTypeGnss("PPP");

        private SubscriptionTypeGnss(string name) : base(name) { }
    }
}
