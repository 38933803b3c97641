using TorvaDor.Interfaces.Subscriptions;

namespace TorvaDor.Interfaces.TotalStation.Subscriptions
{
    /// <summary>
    /// Kinds of subscription specific to total stations.
    /// </summary>
    public class SubscriptionTypeTs : SubscriptionType
    {
        public static readonly SubscriptionType<ISubscription> Instrument = new SubscriptionType<ISubscription>("Instrument");

        /// <summary>
        /// Private, so the field above is the only instance of this type.
        /// </summary>
        private SubscriptionTypeTs(string name) : base(name) { }
    }
}
