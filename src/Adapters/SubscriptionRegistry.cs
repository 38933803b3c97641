/*
 * Keeps a reference count per key so that one event handler is attached, through the add delegate,
 * on a key's first Acquire. It is detached, through the remove delegate, when the count falls to
 * zero. When an attached handler fires, its Subscription calls back into the registry, which
 * passes the subscription's key to the onEvent delegate. Acquire and Release both lock on the
 * shared dictionary.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Object = System.Object;
using System;

namespace Adapters
{


	internal class SubscriptionRegistry<TKey>
	{
		#region Fields
		/// <summary>
		/// A key is present only while its count is above zero. This dictionary is also the lock
		/// object for Acquire and Release.
		/// </summary>
		private readonly Dictionary<TKey, SubscriptionRegistry<TKey>.Subscription> _subscriptions;

		private readonly Action<EventHandler> _addHandler;

		private readonly Action<EventHandler> _removeHandler;

		private readonly Action<TKey> _onEvent;
		#endregion

		#region Public
		public SubscriptionRegistry(Action<EventHandler> addHandler, Action<EventHandler> removeHandler, Action<TKey> onEvent)
		{
			this._subscriptions = new Dictionary<TKey, SubscriptionRegistry<TKey>.Subscription>();
			this._addHandler = addHandler;
			this._removeHandler = removeHandler;
			this._onEvent = onEvent;
		}

		public void Acquire(TKey key)
		{
			Dictionary<TKey, Subscription> obj = this._subscriptions;
			lock (obj)
			{
				if (this._subscriptions.ContainsKey(key)) {
					this._subscriptions[key].ReferenceCount++;
				}
				else {
					var subscription = new SubscriptionRegistry<TKey>.Subscription(key, this.OnSubscriptionEvent);
					// The handler is attached before the entry is stored, so if the add delegate
					// throws, no entry is left behind.
					this._addHandler.Invoke(subscription.HandleEvent);
					this._subscriptions.Add(key, subscription);
					// A new entry starts at one. For example, two Acquire calls for a key give a
					// count of 2, and two Release calls are then needed before the handler is
					// detached.
					this._subscriptions[key].ReferenceCount++;
				}
			}
		}
						
		public void Release(TKey key)
		{
			System.Collections.Generic.Dictionary<TKey, SubscriptionRegistry<TKey>.Subscription> obj = this._subscriptions;
			lock (obj)
			{
				// Releasing a key that was never acquired, or was already fully released, does
				// nothing.
				if (this._subscriptions.ContainsKey(key))
				{
					this._subscriptions[key].ReferenceCount--;
					if (this._subscriptions[key].ReferenceCount <= 0)
					{
						// A delegate built from the same instance's HandleEvent compares equal to
						// the one that was added, so the remove delegate can match it.
						this._removeHandler.Invoke(this._subscriptions[key].HandleEvent);
						this._subscriptions.Remove(key);
					}
				}
			}
		}
		#endregion

		#region Private
		private void OnSubscriptionEvent(Subscription subscription)
		{
			this._onEvent.Invoke(subscription.Key);
		}
		#endregion

		#region Subscription Class
		private class Subscription
		{
			public TKey Key
			{
				get
				{
					return this._key;
				}
			}

			public int ReferenceCount
			{
				get
				{
					return this._referenceCount;
				}
				set
				{
					this._referenceCount = value;
				}
			}

			public void HandleEvent(Object sender, EventArgs e)
			{
				this._callback.Invoke(this);
			}

			public Subscription(TKey key, Action<Subscription> callback)
			{
				this._key = key;
				this._callback = callback;
			}

			private readonly TKey _key;

			private readonly Action<Subscription> _callback;

			private int _referenceCount;
		}
		#endregion
    }
}
