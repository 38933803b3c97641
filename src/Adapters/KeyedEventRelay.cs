/*
 * Reference-counts subscriptions to an external event, one handler per key: the first Subscribe
 * for a key creates a Subscription and attaches its OnEvent through addHandler, and later calls
 * for that key only raise its count. Unsubscribe lowers the count and detaches the handler through
 * removeHandler once the count reaches zero. When the event fires, the Subscription passes itself
 * to Dispatch, which calls the callback with that subscription's key and the event args. Subscribe
 * and Unsubscribe lock on the subscriptions dictionary.
 */
using System;
using System.Collections.Generic;

namespace Adapters
{
    internal class KeyedEventRelay<TKey, TEventArgs>
        where TEventArgs : EventArgs
    {
        private readonly Action<EventHandler<TEventArgs>> addHandler;
        private readonly Action<EventHandler<TEventArgs>> removeHandler;
        /// <summary>
        /// Holds one Subscription per key, whose Count is the number of Subscribe calls not yet
        /// matched by Unsubscribe.
        /// </summary>
        private readonly Dictionary<TKey, KeyedEventRelay<TKey, TEventArgs>.Subscription> subscriptions = new Dictionary<TKey, KeyedEventRelay<TKey, TEventArgs>.Subscription>();
        private readonly Action<TKey, TEventArgs> callback;

        public KeyedEventRelay(Action<EventHandler<TEventArgs>> addHandler, Action<EventHandler<TEventArgs>> removeHandler, Action<TKey, TEventArgs> callback)
        {
            this.addHandler = addHandler;
            this.removeHandler = removeHandler;
            this.callback = callback;
        }

        public void Subscribe(TKey key)
        {
            // Subscribe and Unsubscribe both lock this dictionary instance, so count changes and
            // handler attach or detach for a key never interleave.
            Dictionary<TKey, KeyedEventRelay<TKey, TEventArgs>.Subscription> dictionary = subscriptions;
            bool lockTaken = false;
            try
            {
                // The ref lockTaken overload lets the finally block release the monitor only if it
                // was actually acquired.
                System.Threading.Monitor.Enter(dictionary, ref lockTaken);
                if (subscriptions.ContainsKey(key))
                {
                    subscriptions[key].Count++;
                    return;
                }
                // Dispatch is passed as the subscription's callback, so every event the handler
                // receives reaches the relay's callback tagged with this key.
                Subscription subscription = new Subscription(key, Dispatch);
                addHandler(subscription.OnEvent);
                // The entry is added only after addHandler returns, so if addHandler throws, no
                // entry is recorded for the key.
                subscriptions.Add(key, subscription);
                // A new entry starts at 0, so this makes the first subscriber's count 1.
                ++subscriptions[key].Count;
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(dictionary);
            }
        }

        /// <summary>
        /// Runs on whatever thread raises the event, outside the dictionary lock.
        /// </summary>
        private void Dispatch(KeyedEventRelay<TKey, TEventArgs>.Subscription subscription, TEventArgs args)
        {
            this.callback(subscription.Key, args);
        }

        public void Unsubscribe(TKey key)
        {
            Dictionary<TKey, KeyedEventRelay<TKey, TEventArgs>.Subscription> dictionary = subscriptions;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(dictionary, ref lockTaken);
                // Unsubscribing a key that has no entry does nothing.
                if (subscriptions.ContainsKey(key))
                {
                    subscriptions[key].Count--;
                    // Example: Subscribe(k) twice gives a count of 2; the first Unsubscribe(k)
                    // leaves 1 and keeps the handler; the second reaches 0 and detaches it.
                    if (subscriptions[key].Count <= 0)
                    {
                        // A fresh OnEvent delegate compares equal to the attached one because
                        // delegate equality checks target and method, so removal finds it.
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

        private class Subscription
        {
            private readonly TKey key;
            private readonly Action<KeyedEventRelay<TKey, TEventArgs>.Subscription, TEventArgs> callback;
            private int count;

            public Subscription(TKey key, Action<KeyedEventRelay<TKey, TEventArgs>.Subscription, TEventArgs> callback)
            {
                this.key = key;
                this.callback = callback;
            }

            public TKey Key
            {
                get
                {
                    return key;
                }
            }
            public void OnEvent(object sender, TEventArgs args)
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
