namespace TorvaDor.DriverCommon.Interfaces.Subscriptions
{
    using System;
    using System.Collections.Generic;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Subscriptions;

    /// <summary>
    /// Abstract class for a subscription SSI interface.
    /// </summary>
    public abstract class SsiSubscriptionsBase : ISsiSubscriptions
    {
        /// <summary>
        /// When overridden in a deriving class lists the supported subscription types.
        /// </summary>
        public abstract IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes();

        /// <summary>
        /// When overridden in a deriving class, asks the device whether the subscription has been activated.
        /// </summary>
        public abstract bool HasSubscription(SubscriptionType subscriptionType);

        /// <summary>
        /// When overridden in a deriving class, returns a detailed subscription information object, if the subscription has been activated.
        /// </summary>
        public abstract ISubscription GetSubscription(SubscriptionType subscriptionType);

        /// <summary>
        /// Gets the SSI interface type.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            // Identifies this object as the Subscriptions feature.
            get { return TorvaDor.Interfaces.InterfaceType.Subscriptions; }
        }

        /// <summary>
        /// Returns a detailed subscription information object, if the subscription has been activated.
        /// </summary>
        public virtual TSubscription GetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType)
            where TSubscription : ISubscription
        {
            // The cast throws InvalidCastException if the non-generic GetSubscription returns an
            // object that is not a TSubscription. A null result passes through unchanged when
            // TSubscription is a reference type.
            return (TSubscription)this.GetSubscription((SubscriptionType)subscriptionType);
        }

        /// <summary>
        /// Begins an asynchronous call to request a detailed subscription information object.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback, object state)
            where TSubscription : class, ISubscription
        {
            // The explicit type arguments tie the result type to TSubscription, so
            // EndGetSubscription must use the same TSubscription.
            return AsyncHelper.BeginMethod<SubscriptionType<TSubscription>, TSubscription>(this.GetSubscription<TSubscription>, subscriptionType, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous call to request a detailed subscription information object.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetSubscription<TSubscription>(SubscriptionType<TSubscription> subscriptionType, AsyncCallback callback)
            where TSubscription : class, ISubscription
        {
            // Forwards with a null state.
            return this.BeginGetSubscription<TSubscription>(subscriptionType, callback, null);
        }

        /// <summary>
        /// Ends an asynchronous call to request a detailed subscription information object.
        /// </summary>
        public virtual TSubscription EndGetSubscription<TSubscription>(IAsyncResult asyncResult)
            where TSubscription : class, ISubscription
        {
            // An EndGetSubscription whose TSubscription differs from the one passed to
            // BeginGetSubscription does not match the stored result.
            return AsyncHelper.EndMethod<TSubscription>(asyncResult);
        }
    }
}
