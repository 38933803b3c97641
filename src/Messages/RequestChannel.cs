/*
 * Sends commands and client events to a device through an IRequestQueue, tagging each with a
 * one-byte handle, and tracks replies per handle. Initialize subscribes HandleMessage to the
 * queue; each accepted message bumps the count and latest value in the events dictionary, sets the
 * shared eventSignal and raises Changed. WaitForEvent polls that dictionary under its lock while
 * holding a reservation on the handle, and Send and the request path refuse reserved handles. The
 * Receive and WaitForEvents methods instead attach a short-lived waiter to Changed and block on
 * that waiter's own AutoResetEvent. Sending on a handle first drops its old entry, so counts
 * restart from zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	internal abstract class RequestChannel : IDeviceChannel
	{
		/// <summary>
		/// Not synchronised itself; every caller in this class locks on the pool instance.
		/// </summary>
		internal class HandlePool
		{
			/// <summary>
			/// Because Reserve checks the count before looking for duplicates, a second reservation
			/// throws even for the same handle, so only one WaitForEvent can hold a reservation at
			/// a time.
			/// </summary>
			private const int MaxReservedHandles = 1;

			private readonly List<byte> reserved = new List<byte>();

			private byte lastHandle;

			/// <summary>
			/// Steps lastHandle by one, wrapping 255 to 0 through the byte cast, and skips reserved
			/// values. Example: lastHandle 4 with 5 reserved returns 6. The first call on a new
			/// pool returns 1.
			/// </summary>
			public byte Allocate()
			{
				do
				{
					lastHandle = (byte)(lastHandle + 1);
				}
				while (reserved.Contains(lastHandle));
				return lastHandle;
			}

			public bool Reserve(byte handle)
			{
				if (reserved.Count >= MaxReservedHandles)
				{
					throw new Exception($"Trying to reserve more handle id:s than the allowed {MaxReservedHandles}");
				}
				if (!reserved.Contains(handle))
				{
					reserved.Add(handle);
				}
				return reserved.Contains(handle);
			}

			/// <summary>
			/// Removes every copy of the handle; releasing a handle that is not reserved succeeds
			/// and returns true.
			/// </summary>
			public bool Release(byte handle)
			{
				while (reserved.Contains(handle))
				{
					reserved.Remove(handle);
				}
				return !reserved.Contains(handle);
			}

			public bool Contains(byte handle)
			{
				return reserved.Contains(handle);
			}
		}

		/// <summary>
		/// Per-handle record: Count is the number of messages seen since the entry was created (1
		/// after the first), Value is the latest item.
		/// </summary>
		internal class HandleEntry
		{
			private int count;

			private ITypedItem value;

			private byte handle;

			public int Count
			{
				get
				{
					return count;
				}
				set
				{
					count = value;
				}
			}

			public ITypedItem Value
			{
				get
				{
					return value;
				}
				set
				{
					this.value = value;
				}
			}

			public byte Handle
			{
				get
				{
					return handle;
				}
				set
				{
					handle = value;
				}
			}
		}

		/// <summary>
		/// Attached to Changed; only an item whose runtime type is exactly TEvent matches, not a
		/// subclass, and a later match overwrites Value.
		/// </summary>
		private sealed class ValueWaiter<TEvent>
		{
			public TEvent Value;

			public AutoResetEvent Signal;

			internal void Complete(object sender, SessionRecord record, ITypedItem item)
			{
				if (item.GetType() == typeof(TEvent))
				{
					Value = (TEvent)(object)item;
					Signal.Set();
				}
			}
		}

		/// <summary>
		/// On an exact type match, stores an Ok result carrying the handle taken from record.Extra.
		/// </summary>
		private sealed class ResponseWaiter<TEvent>
		{
			public IOperationResult Response;

			public AutoResetEvent Signal;

			internal void Complete(object sender, SessionRecord record, ITypedItem item)
			{
				if (item.GetType() == typeof(TEvent))
				{
					Response = new StatusResponse(RequestStatus.Ok, null, (byte)record.Extra);
					Signal.Set();
				}
			}
		}

		private sealed class OutValueWaiter<TEvent>
		{
			public IOperationResult Response;

			public TEvent Value;

			public AutoResetEvent Signal;

			internal void Complete(object sender, SessionRecord record, ITypedItem item)
			{
				if (item.GetType() == typeof(TEvent))
				{
					Value = (TEvent)(object)item;
					Response = new StatusResponse(RequestStatus.Ok, null, (byte)record.Extra);
					Signal.Set();
				}
			}
		}

		/// <summary>
		/// Adds each item the matcher accepts and signals once Expected items are held; matches
		/// arriving after that are still appended until the handler is removed.
		/// </summary>
		private sealed class ListWaiter<TResponse, TEvent> where TResponse : class, IIndexedValue where TEvent : TypedItem
		{
			public EventMatcher Matcher;

			public List<TEvent> Items;

			public int Expected;

			public AutoResetEvent Signal;

			internal void Collect(object sender, SessionRecord record, ITypedItem item)
			{
				if (Matcher != null && Matcher(sender, record, item))
				{
					Items.Add(item as TEvent);
					if (Items.Count < Expected)
					{
						return;
					}
					Signal.Set();
				}
			}
		}

		/// <summary>
		/// Accepts only items of exactly type TEvent whose record Extra equals the handle used to
		/// send the command.
		/// </summary>
		private sealed class HandleFilter<TResponse, TEvent> where TResponse : class, IIndexedValue where TEvent : TypedItem
		{
			public byte Handle;

			internal bool Matches(object sender, SessionRecord record, ITypedItem item)
			{
				return item.GetType() == typeof(TEvent) && record.Extra == (ByteValue)Handle;
			}
		}

		private sealed class SingleHandleFilter<TResponse, TEvent> where TResponse : class, IIndexedValue where TEvent : TypedItem
		{
			public byte Handle;

			internal bool Matches(object sender, SessionRecord record, ITypedItem item)
			{
				return item.GetType() == typeof(TEvent) && record.Extra == (ByteValue)Handle;
			}
		}

		protected IRequestQueue Connection;

		private readonly HandlePool handlePool = new HandlePool();

		/// <summary>
		/// Shared by every WaitForEvent caller and set for a message on any handle, so a wake-up
		/// does not mean the awaited handle changed.
		/// </summary>
		private readonly AutoResetEvent eventSignal = new AutoResetEvent(initialState: false);

		/// <summary>
		/// Guarded by locking the dictionary itself; HandleMessage writes to it and Send,
		/// SendRequestCore and WaitForEvent read or clear it.
		/// </summary>
		private readonly Dictionary<byte, HandleEntry> events = new Dictionary<byte, HandleEntry>(255);

		private string model;

		private byte revision;

		private ushort flags;

		private uint serial;

		public string Model
		{
			get
			{
				return model;
			}
			private set
			{
				model = value;
			}
		}

		public byte Revision
		{
			get
			{
				return revision;
			}
			private set
			{
				revision = value;
			}
		}

		public ushort Flags
		{
			get
			{
				return flags;
			}
			private set
			{
				flags = value;
			}
		}

		public uint Serial
		{
			get
			{
				return serial;
			}
			protected set
			{
				serial = value;
			}
		}

		public event NotificationHandler Changed;

		protected RequestChannel()
		{
		}

		protected RequestChannel(IRequestQueue queue, byte revision, ushort flags, uint serial, string model)
		{
			Initialize(queue, revision, flags, serial, model);
		}

		/// <summary>
		/// Must run before any send: the parameterless constructor leaves Connection null, and Send
		/// and SendRequestCore would then turn the resulting exception into a ClientSoftwareError
		/// result.
		/// </summary>
		internal void Initialize(IRequestQueue queue, byte revision, ushort flags, uint serial, string model)
		{
			Model = model;
			Revision = revision;
			Flags = flags;
			Serial = serial;
			Connection = queue;
			Connection.MessageReceived += new ReceiveCallback(HandleMessage);
		}

		public virtual IOperationResult Request<TResponse>(CommandBase command, out TResponse response) where TResponse : class, IIndexedValue
		{
			return Request(NextHandle(), command, out response);
		}

		public virtual IOperationResult Request<TResponse>(byte handle, CommandBase command, out TResponse response) where TResponse : class, IIndexedValue
		{
			// If the reply is not a TResponse, response becomes null while the result keeps the
			// status from the queue.
			IOperationResult result = SendRequestCore(handle, command, out var raw);
			response = raw as TResponse;
			return result;
		}

		public virtual IOperationResult Send(ITypedItem item)
		{
			return Send(NextHandle(), item);
		}

		/// <summary>
		/// Refuses a handle under reservation, then drops any old entry so a later WaitForEvent
		/// counts only replies to this send. Any exception is returned as a ClientSoftwareError
		/// result rather than thrown.
		/// </summary>
		public virtual IOperationResult Send(byte handle, ITypedItem item)
		{
			try
			{
				if (IsReserved(handle))
				{
					return new StatusResponse(RequestStatus.ClientSoftwareError, new SnapshotMessage(ByteValue.HANDLE_ERROR, "Trying to send event with a reserved handle!"));
				}
				lock (events)
				{
					if (events.ContainsKey(handle))
					{
						events.Remove(handle);
					}
				}
				return Connection.SendClientEvent(item, handle, Flags);
			}
			catch (Exception ex)
			{
				return new StatusResponse(RequestStatus.ClientSoftwareError, new SnapshotMessage(ByteValue.HANDLE_ERROR, ex.Message));
			}
		}

		public virtual IOperationResult WaitForEvent(byte handle, int timeout, out ITypedItem item)
		{
			return WaitForEvent(handle, 1, timeout, out item, null);
		}

		public virtual IOperationResult WaitForEvent(byte handle, int count, int timeout, out ITypedItem item)
		{
			return WaitForEvent(handle, count, timeout, out item, null);
		}

		/// <summary>
		/// Succeeds once the handle's entry reaches count messages or the filter clears
		/// keepWaiting, and returns the latest item. A count lower than the last one seen means the
		/// entry was removed and recreated by a new send, and yields Failed. While below count, the
		/// filter sees each wake-up and restarts the timeout whenever it asks to keep waiting.
		/// </summary>
		public virtual IOperationResult WaitForEvent(byte handle, int count, int timeout, out ITypedItem item, EventFilter filter)
		{
			IOperationResult result;
			item = null;
			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();
			int seen = 0;
			bool keepWaiting = true;
			// Taken before the try, so if reservation throws there is nothing to release.
			ReserveHandle(handle);
			try
			{
			while (true)
			{
				lock (events)
				{
					if (events.ContainsKey(handle))
					{
						HandleEntry entry = events[handle];
						if (entry.Count < seen)
						{
							result = new StatusResponse(RequestStatus.Failed, new SnapshotMessage(ByteValue.ZEETA_SPECIFIC, "eventHolder.Count is corrupt"));
							break;
						}
						seen = entry.Count;
						if (filter != null && entry.Count < count)
						{
							filter(entry.Count, entry.Value, out keepWaiting);
							if (keepWaiting)
							{
								stopwatch.Reset();
								stopwatch.Start();
							}
						}
						if (!keepWaiting || entry.Count >= count)
						{
							item = entry.Value;
							result = new StatusResponse(RequestStatus.Ok, null, handle);
							break;
						}
					}
				}
				// Example: timeout 1000 with 1200 ms elapsed gives 0, which reports a timeout
				// without waiting.
				int remaining = Math.Max(0, timeout - (int)stopwatch.ElapsedMilliseconds);
				if (remaining <= 0 || !eventSignal.WaitOne(remaining, exitContext: false))
				{
					result = new StatusResponse(RequestStatus.ClientSoftwareError, new SnapshotMessage(ByteValue.TIME_OUT, "Timeout waiting for event"), handle);
					break;
				}
				// Then the loop rechecks the dictionary, since the wake-up may have come from
				// another handle.
				eventSignal.Reset();
			}
			}
			finally
			{
				// The handle is released even if anything above throws after the reservation.
				ReleaseHandle(handle);
			}
			return result;
		}

		/// <summary>
		/// Locked because the pool's counter and reserved list are shared across threads.
		/// </summary>
		public virtual byte NextHandle()
		{
			lock (handlePool)
			{
				return handlePool.Allocate();
			}
		}

		/// <summary>
		/// Subscribes before waiting; on timeout the default value of TEvent is returned with no
		/// error.
		/// </summary>
		public virtual TEvent ReceiveValue<TEvent>(int timeout)
		{
			ValueWaiter<TEvent> waiter = new ValueWaiter<TEvent>();
			waiter.Value = default(TEvent);
			waiter.Signal = new AutoResetEvent(initialState: false);
			NotificationHandler handler = new NotificationHandler(waiter.Complete);
			Changed += handler;
			WaitForSignal(waiter.Signal, timeout);
			Changed -= handler;
			return waiter.Value;
		}

		/// <summary>
		/// Starts as plain Ok and is replaced by the matched Ok-with-handle, or by the timeout
		/// result.
		/// </summary>
		public virtual IOperationResult ReceiveResponse<TEvent>(int timeout)
		{
			ResponseWaiter<TEvent> waiter = new ResponseWaiter<TEvent>();
			waiter.Response = new StatusResponse(RequestStatus.Ok);
			waiter.Signal = new AutoResetEvent(initialState: false);
			NotificationHandler handler = new NotificationHandler(waiter.Complete);
			Changed += handler;
			IOperationResult result = WaitForSignal(waiter.Signal, timeout);
			if (!result.Succeeded)
			{
				waiter.Response = result;
			}
			Changed -= handler;
			return waiter.Response;
		}

		public virtual IOperationResult ReceiveValue<TEvent>(int timeout, out TEvent value)
		{
			OutValueWaiter<TEvent> waiter = new OutValueWaiter<TEvent>();
			waiter.Value = default(TEvent);
			waiter.Response = new StatusResponse(RequestStatus.Ok);
			waiter.Signal = new AutoResetEvent(initialState: false);
			NotificationHandler handler = new NotificationHandler(waiter.Complete);
			Changed += handler;
			IOperationResult result = WaitForSignal(waiter.Signal, timeout);
			if (!result.Succeeded)
			{
				waiter.Response = result;
			}
			Changed -= handler;
			value = waiter.Value;
			return waiter.Response;
		}

		/// <summary>
		/// The collector is attached before the request goes out so events that arrive while it is
		/// in flight are kept. If the request fails or count is 0, no wait happens. The handler is
		/// removed on every path before returning.
		/// </summary>
		public virtual IOperationResult WaitForEvents<TResponse, TEvent>(CommandBase command, byte handle, int count, int timeout, EventMatcher matcher, out TResponse response, out List<TEvent> received) where TResponse : class, IIndexedValue where TEvent : TypedItem
		{
			ListWaiter<TResponse, TEvent> waiter = new ListWaiter<TResponse, TEvent>();
			waiter.Items = new List<TEvent>();
			waiter.Expected = count;
			waiter.Signal = new AutoResetEvent(initialState: false);
			waiter.Matcher = matcher;
			NotificationHandler handler = new NotificationHandler(waiter.Collect);
			Changed += handler;
			IOperationResult result = Request(handle, command, out response);
			if (result.Succeeded && waiter.Expected > 0)
			{
				if (!waiter.Signal.WaitOne(timeout, exitContext: false))
				{
					// A timeout here is reported as Failed, unlike the other waits, which report
					// ClientSoftwareError; the events collected so far are still returned.
					result = new StatusResponse(RequestStatus.Failed, new SnapshotMessage(ByteValue.ZEETA_SPECIFIC, "Timeout waiting for event(s)"));
				}
			}
			Changed -= handler;
			received = waiter.Items;
			return result;
		}

		/// <summary>
		/// Uses a fresh handle and accepts only events of exactly TEvent tagged with that handle.
		/// </summary>
		public virtual IOperationResult WaitForEvents<TResponse, TEvent>(CommandBase command, int count, int timeout, out TResponse response, out List<TEvent> received) where TResponse : class, IIndexedValue where TEvent : TypedItem
		{
			HandleFilter<TResponse, TEvent> filter = new HandleFilter<TResponse, TEvent>();
			filter.Handle = NextHandle();
			EventMatcher matcher = new EventMatcher(filter.Matches);
			return WaitForEvents(command, filter.Handle, count, timeout, matcher, out response, out received);
		}

		/// <summary>
		/// Single-event form; received is the first collected event, or default when the request
		/// failed or the wait timed out.
		/// </summary>
		public virtual IOperationResult WaitForEvents<TResponse, TEvent>(CommandBase command, int timeout, out TResponse response, out TEvent received) where TResponse : class, IIndexedValue where TEvent : TypedItem
		{
			SingleHandleFilter<TResponse, TEvent> filter = new SingleHandleFilter<TResponse, TEvent>();
			filter.Handle = NextHandle();
			EventMatcher matcher = new EventMatcher(filter.Matches);
			IOperationResult result = WaitForEvents(command, filter.Handle, 1, timeout, matcher, out response, out List<TEvent> list);
			if (result.Succeeded && list != null && list.Count >= 1)
			{
				received = list[0];
				return result;
			}
			received = default(TEvent);
			return result;
		}

		/// <summary>
		/// Reset clears any earlier set so only a signal after this point ends the wait.
		/// </summary>
		private static IOperationResult WaitForSignal(EventWaitHandle signal, int timeout)
		{
			StatusResponse result = new StatusResponse(RequestStatus.Ok);
			signal.Reset();
			if (!signal.WaitOne(timeout, exitContext: false))
			{
				result = new StatusResponse(RequestStatus.ClientSoftwareError, new SnapshotMessage(ByteValue.TIME_OUT, "Waiting for event timed out!"));
			}
			return result;
		}

		/// <summary>
		/// Mirrors Send for commands: reserved handles are refused, the stale entry is dropped, and
		/// exceptions become a ClientSoftwareError result.
		/// </summary>
		private IOperationResult SendRequestCore(byte handle, CommandBase command, out IIndexedValue response)
		{
			response = null;
			try
			{
				if (IsReserved(handle))
				{
					return new StatusResponse(RequestStatus.ClientSoftwareError, new SnapshotMessage(ByteValue.HANDLE_ERROR, "Trying to send request with a reserved handle!"));
				}
				lock (events)
				{
					if (events.ContainsKey(handle))
					{
						events.Remove(handle);
					}
				}
				return Connection.SendRequest(command, handle, Flags, out response);
			}
			catch (Exception ex)
			{
				return new StatusResponse(RequestStatus.ClientSoftwareError, new SnapshotMessage(ByteValue.HANDLE_ERROR, ex.Message));
			}
		}

		/// <summary>
		/// Messages whose flags differ from this channel's Flags are ignored. The handle is the
		/// record's Extra cast to a byte. Count is bumped even when the value is not an ITypedItem,
		/// but Changed is raised only for a non-null item. Handlers run while the events lock is
		/// held, so a slow handler delays WaitForEvent, Send and SendRequestCore.
		/// </summary>
		protected virtual void HandleMessage(uint messageFlags, SessionRecord record, ValueWrapper value)
		{
			if (messageFlags != Flags)
			{
				return;
			}
			lock (events)
			{
				ITypedItem item = value as ITypedItem;
				byte handle = (byte)record.Extra;
				HandleEntry entry;
				if (events.ContainsKey(handle))
				{
					entry = events[handle];
					entry.Count++;
					entry.Value = item;
				}
				else
				{
					entry = new HandleEntry();
					entry.Handle = handle;
					events[handle] = entry;
					entry.Value = item;
					entry.Count++;
				}
				eventSignal.Set();
				NotificationHandler handler = Changed;
				if (handler != null && item != null)
				{
					handler(this, record, item);
				}
			}
		}

		/// <summary>
		/// Throws when the pool refuses, which happens whenever another handle is already reserved.
		/// </summary>
		private void ReserveHandle(byte handle)
		{
			lock (handlePool)
			{
				if (!handlePool.Reserve(handle))
				{
					throw new Exception("Failed to reserve handle id");
				}
			}
		}

		private void ReleaseHandle(byte handle)
		{
			lock (handlePool)
			{
				if (!handlePool.Release(handle))
				{
					throw new Exception("Failed to free handle id");
				}
			}
		}

		private bool IsReserved(byte handle)
		{
			lock (handlePool)
			{
				return handlePool.Contains(handle);
			}
		}
	}
}
