namespace TorvaDor.Interfaces.Subscriptions
{
    /// <summary>
    /// A subscription kind that also names the subscription interface handed out for it.
    /// </summary>
    public class SubscriptionType<TSubscription> : SubscriptionType where TSubscription : ISubscription
    {
        /// <summary>
        /// Initializes a new instance of the SubscriptionType class.
        /// </summary>
        /// <param name="name">The name of the subscription kind.</param>
        public SubscriptionType(string name)
            : base(name)
        {
        }
    }
}
