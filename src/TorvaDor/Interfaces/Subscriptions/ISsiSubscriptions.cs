using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Subscriptions
{
    /// <summary>
    /// Reads the subscriptions (paid services) the sensor holds.
    /// </summary>
    public interface ISsiSubscriptions : ISsiInterface
    {
        IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes();

        bool HasSubscription(SubscriptionType subscriptionType);

        ISubscription GetSubscription(SubscriptionType subscriptionType);

        TSubscription GetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType) where TSubscription : ISubscription;

        IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback, object state) where TSubscription : class, ISubscription;

        IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback) where TSubscription : class, ISubscription;

        TSubscription EndGetSubscription<TSubscription>(IAsyncResult asyncResult) where TSubscription : class, ISubscription;
    }
}
