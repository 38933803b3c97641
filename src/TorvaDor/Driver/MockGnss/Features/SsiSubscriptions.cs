namespace TorvaDor.Driver.MockGnss.Features
{
    using System;
    using System.Collections.Generic;
    using TorvaDor.DriverCommon.Interfaces.Subscriptions;
    using TorvaDor.Interfaces.Gnss.Subscriptions;
    using TorvaDor.Interfaces.Subscriptions;

    /// <summary>
    /// SsiSubscriptions object class for managing subscriptions with mock GNSS driver.
    /// </summary>
    public class SsiSubscriptions : SsiSubscriptionsBase
    {
        /// <summary>
        /// Gets list of supported subscription types by driver.
        /// </summary>
        /// <returns>Supported subscription types by driver.</returns>
        public override IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes()
        {
            yield return SubscriptionTypeGnss.RTX;
            yield return SubscriptionTypeGnss.xFill;
        }

        /// <summary>
        /// Gets whether specific subscription type exists.
        /// </summary>
        /// <param name="subscriptionType">Specific subscription type.</param>
        /// <returns>Boolean value whether specific subscription type exists.</returns>
        public override bool HasSubscription(SubscriptionType subscriptionType)
        {
            // Only RTX counts as held, although xFill is also listed as supported, so apps can be
            // tested against a supported type that has no subscription.
            if (subscriptionType != SubscriptionTypeGnss.RTX)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets subscription item by specific subscription type.
        /// </summary>
        /// <param name="subscriptionType">Specific subscription type.</param>
        /// <returns>Subscription item.</returns>
        public override ISubscription GetSubscription(SubscriptionType subscriptionType)
        {
            if (this.HasSubscription(subscriptionType))
            {
                // A new Subscription is built on every call, so its start is the call time and its
                // end is exactly thirty days later; two calls return different windows, not one
                // stored subscription.
                return new Subscription(subscriptionType, DateTime.Now, DateTime.Now.AddDays(30), string.Empty);
            }

            // Callers get null rather than an exception for any type without a subscription,
            // including xFill.
            return null;
        }
    }
}
