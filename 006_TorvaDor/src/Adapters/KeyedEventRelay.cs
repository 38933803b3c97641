using System;
using System.Collections.Generic;

namespace Adapters
{
    /// <summary>
    /// Shares one subscription to an event source among any number of callers per key; the source
    /// handler is added on the first Subscribe and removed when the count drops to zero.
    /// </summary>
    internal class KeyedEventRelay<T0, T1>
        where T1 : EventArgs
    {
        private readonly Action<EventHandler<T1>> addHandler;
        private readonly Action<EventHandler<T1>> removeHandler;
        /// <summary>
        /// One Subscription per key, each holding its own handler delegate and a reference count.
        /// </summary>
        private readonly Dictionary<T0, KeyedEventRelay<T0, T1>.Subscription> subscriptions = new Dictionary<T0, KeyedEventRelay<T0, T1>.Subscription>();
        private readonly Action<T0, T1> callback;

        public KeyedEventRelay(Action<EventHandler<T1>> addHandler, Action<EventHandler<T1>> removeHandler, Action<T0, T1> callback)
        {
            this.addHandler = addHandler;
            this.removeHandler = removeHandler;
            this.callback = callback;
        }

        public void Subscribe(T0 key)
        {
            Dictionary<T0, KeyedEventRelay<T0, T1>.Subscription> dictionary = subscriptions;
            bool lockTaken = false;
            try
            {
                // The dictionary itself is the lock, so Subscribe and Unsubscribe for any key run
                // one at a time.
                System.Threading.Monitor.Enter(dictionary, ref lockTaken);
                if (subscriptions.ContainsKey(key))
                {
                    // Later subscribers only raise the count; addHandler is not called again for
                    // this key.
                    subscriptions[key].Count++;
                    return;
                }
                Subscription subscription = new Subscription(key, Dispatch);
                // Added before the dictionary entry, so if addHandler throws, nothing is recorded
                // for the key.
                addHandler(subscription.OnEvent);
                subscriptions.Add(key, subscription);
                // Starts at 1 for the first subscriber.
                ++subscriptions[key].Count;
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(dictionary);
            }
        }

        private void Dispatch(KeyedEventRelay<T0, T1>.Subscription subscription, T1 args)
        {
            this.callback(subscription.Key, args);
        }

        public void Unsubscribe(T0 key)
        {
            Dictionary<T0, KeyedEventRelay<T0, T1>.Subscription> dictionary = subscriptions;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(dictionary, ref lockTaken);
                if (subscriptions.ContainsKey(key))
                {
                    subscriptions[key].Count--;
                    // Two Subscribe calls need two Unsubscribe calls before the handler is
                    // removed; an unknown key is ignored.
                    if (subscriptions[key].Count <= 0)
                    {
                        // Passes the same OnEvent delegate target that was added, so removeHandler
                        // can match it.
                        removeHandler(subscriptions[key].OnEvent);
                        subscriptions.Remove(key);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(dictionary);
            }
        }

        /// <summary>
        /// Ties one key to its handler so events from the shared source reach the callback together
        /// with that key.
        /// </summary>
        private class Subscription
        {
            private readonly T0 key;
            private readonly Action<KeyedEventRelay<T0, T1>.Subscription, T1> callback;
            private int count;

            public Subscription(T0 key, Action<KeyedEventRelay<T0, T1>.Subscription, T1> callback)
            {
                this.key = key;
                this.callback = callback;
            }

            public T0 Key
            {
                get
                {
                    return key;
                }
            }
            public void OnEvent(object sender, T1 args)
            {
                this.callback(this, args);
            }

            public int Count
            {
                get
                {
                    return this.count;
                }
                set
                {
                    this.count = value;
                }
            }
        }
    }
}
