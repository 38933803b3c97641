namespace TorvaDor.Interfaces.Subscriptions
{
    /// <summary>
    /// Kind of subscription; every kind is one shared instance. The sensor families define the kinds (SubscriptionTypeGnss).
    /// </summary>
    public class SubscriptionType
    {
        /// <summary>
        /// Initializes a new instance of the SubscriptionType class.
        /// </summary>
        /// <param name="name">The name of the subscription kind.</param>
        protected SubscriptionType(string name)
        {
            this.name = name;
        }

        private readonly string name;

        /// <inheritdoc />
        public override string ToString()
        {
            return name;
        }
    }
}
