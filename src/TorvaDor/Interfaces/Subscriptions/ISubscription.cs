using System;

namespace TorvaDor.Interfaces.Subscriptions
{
    /// <summary>
    /// A subscription the sensor holds, valid from Start to End.
    /// </summary>
    public interface ISubscription
    {
        SubscriptionType SubscriptionType { get; }

        DateTime Start { get; }

        DateTime End { get; }

        string Option { get; }
    }
}
