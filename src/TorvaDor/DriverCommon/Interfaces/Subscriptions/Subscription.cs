namespace TorvaDor.DriverCommon.Interfaces.Subscriptions
{
    using System;
    using TorvaDor.Interfaces.Subscriptions;

    /// <summary>
    /// Implements the <see cref="ISubscription"/> interface of the Subscriptions SSI interface.
    /// </summary>
    public class Subscription : ISubscription 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Subscription"/> class.
        /// </summary>
        /// <param name="subscriptionType">The subscription type it self.</param>
        /// <param name="start">The start date of the subscription.</param>
        /// <param name="end">The end date of the subscription.</param>
        /// <param name="option">Optional vendor specific subscription option.</param>
        public Subscription(SubscriptionType subscriptionType, DateTime start, DateTime end, string option)
        {
            // Values are stored as given: nothing checks that end follows start or that option is
            // non-null.
            this.End = end;
            this.Option = option;
            this.SubscriptionType = subscriptionType;
            this.Start = start;
        }

        private DateTime start;

        private DateTime end;

        private string option;

        private SubscriptionType type;

        /// <summary>
        /// Gets the subscription type of the subscription.
        /// </summary>
        public SubscriptionType SubscriptionType
        {
            get
            {
                return this.type;
            }

            // The private setters make an instance unchangeable after construction.
            private set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// Gets the start date of the subscritpion.
        /// </summary>
        public DateTime Start 
        { 
            get
            {
                // DateTime.Kind is kept as supplied, so comparing Start and End against the
                // current time depends on both using the same kind.
                return this.start;    
            }

            private set
            {
                this.start = value;
            }
        }

        /// <summary>
        /// Gets the end date of the subscription.
        /// </summary>
        public DateTime End 
        { 
            get
            {
                return this.end;    
            }

            private set
            {
                this.end = value;
            }
        }

        /// <summary>
        /// Gets the option that may be supplied by a particular compensator vendor and subscription.
        /// </summary>
        public string Option
        { 
            get
            {
                // May be null when the vendor supplies no option.
                return this.option;
            }

            private set
            {
                this.option = value;
            }
        }
    }
}
