/*
 * Wraps an XNP client for one device address: it sends requests and events under one-byte handle
 * ids, records incoming device events per handle, and lets callers block until those events
 * arrive. OnHandleDeviceEvent is the inbound path. It filters by address, updates an EventHolder
 * keyed by the frame's command handle, signals a shared AutoResetEvent and raises FiEvent.
 * WaitForEvent reserves a handle, rereads that handle's holder under the dictionary lock and
 * sleeps on the shared signal; a send on a reserved handle is refused, and any other send clears
 * the handle's old holder. The FiEvent-based waits instead attach a temporary handler, send or
 * wait, and then detach it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Xnp.Wrapper
{
    internal abstract partial class DeviceHandlerBase : IXnpDeviceHandler
    {
        protected IXnpClientInternal _xnpClient;

        public string Name { get; private set; }
        public byte ActorType { get; private set; }
        public ushort Address { get; private set; }
        public uint SerialNumber { get; protected set; }

        /// <summary>
        /// Hands out rotating ids and tracks reserved ones; every use below locks on this instance.
        /// </summary>
        private readonly HandleId _handleId = new HandleId();
        /// <summary>
        /// One signal shared by all handles: it is set on every incoming event for this address, so
        /// a waiter can wake for another handle's event and must recheck its own holder.
        /// </summary>
        private readonly AutoResetEvent _eventReceivedEvent = new AutoResetEvent(false);
        /// <summary>
        /// Keyed by command handle; 255 is only the initial capacity. It is read and written only
        /// while locked on the dictionary itself.
        /// </summary>
        private readonly Dictionary<byte, EventHolder> _eventHolders = new Dictionary<byte, EventHolder>(255);

        protected DeviceHandlerBase()
        {
        }

        protected DeviceHandlerBase(IXnpClientInternal xnpClient, byte actorType, ushort address, uint serialNumber, string name)
        {
            // All five values are passed to Initialize; the parameterless constructor leaves them
            // at their defaults.
            Initialize(xnpClient, actorType, address, serialNumber, name);
        }

        public virtual IRequestInfo SendRequest<TResponse>(IRequestData requestData, out TResponse responseData) where TResponse : class, IResponseData
        {
            return SendRequest(GetNextHandleId(), requestData, out responseData);
        }

        public virtual IRequestInfo SendRequest<TResponse>(byte handleId, IRequestData requestData, out TResponse responseData) where TResponse : class, IResponseData
        {
            IResponseData tempResponse;
            IRequestInfo info = SendRequest(handleId, requestData, out tempResponse);
            // The `as` cast gives null when the response is not a TResponse, while info still
            // carries the request status.
            responseData = tempResponse as TResponse;

            return info;
        }

        public virtual IRequestInfo SendEvent(IEventData eventData)
        {
            return SendEvent(GetNextHandleId(), eventData);
        }

        public virtual IRequestInfo SendEvent(byte handleId, IEventData eventData)
        {
            IRequestInfo info;
            try
            {
                // A reserved handle is one that WaitForEvent is currently listening on, and
                // sending on it would discard the holder being counted.
                if (HandleIdIsReserved(handleId))
                {
                    info = new RequestInfo(RequestStatus.BadRequest, new GenericError((TU8)1, "Trying to send event with a reserved handle!"));
                }
                else
                {
                    lock (_eventHolders)
                    {
                        // Dropping any earlier holder makes the count for this handle start from
                        // zero for the new exchange.
                        if (_eventHolders.ContainsKey(handleId))
                        {
                            _eventHolders.Remove(handleId);
                        }
                    }
                    info = _xnpClient.SendEvent(eventData, handleId, Address);
                }
            }
            catch (Exception exception)
            {
                // Exceptions from the client become an InterfaceError with code 1 and the
                // exception message, so none escape to the caller.
                info = new RequestInfo(RequestStatus.InterfaceError, new GenericError((TU8)1, exception.Message));
            }

            return info;
        }

        public virtual IRequestInfo WaitForEvent(byte handleId, int timeout, out IEventData eventData)
        {
            return WaitForEvent(handleId, 1, timeout, out eventData);
        }

        public virtual IRequestInfo WaitForEvent(byte handleId, int count , int timeout, out IEventData eventData)
        {
            return WaitForEvent(handleId, count, timeout, out eventData, null);
        }

        /// <summary>
        /// Succeeds once the handle's count reaches count, or as soon as the callback sets
        /// resetTimeout to false; the latest event data is returned either way. A callback
        /// returning true restarts the clock. For example, with count 3 and timeout 1000, events at
        /// 400 ms and 900 ms that both restart it give the third event up to 1000 ms after the
        /// second.
        /// </summary>
        public virtual IRequestInfo WaitForEvent(byte handleId, int count, int timeout, out IEventData eventData, EventReceivedCallback eventReceivedCallback)
        {
            eventData = null;
            IRequestInfo info = new RequestInfo(RequestStatus.Ok);
            int eventCount = 0;
            bool resetTimeout = true;
            Stopwatch timeoutTick = new Stopwatch();
            timeoutTick.Start();

            // This runs before the try, so if it throws, FreeHandleId is not called. With a limit
            // of one reserved id, a second concurrent wait on this handler throws, even one on the
            // same handle.
            ReserveHandleId(handleId);
            try
            {
            while (true)
            {
                lock (_eventHolders)
                {
                    if (_eventHolders.ContainsKey(handleId))
                    {
                        EventHolder eventHolder = _eventHolders[handleId];

                        // Counts seen by this loop are expected only to grow; a smaller count than
                        // last time ends the wait with an error.
                        if (eventHolder.Count < eventCount)
                        {
                            info = new RequestInfo(RequestStatus.Error, new GenericError(0, "eventHolder.Count is corrupt"));
                            break;
                        }

                        eventCount = eventHolder.Count;

                        // The callback runs on every pass that finds the holder below count,
                        // including wakeups caused by other handles, so it can see the same count
                        // more than once.
                        if (eventReceivedCallback != null && eventHolder.Count < count)
                        {
                            eventReceivedCallback(eventHolder.Count, eventHolder.Data, out resetTimeout);

                            if (resetTimeout == true)
                            {
                                timeoutTick.Reset();
                                timeoutTick.Start();
                            }
                        }

                        // Events that arrived after the send but before this wait began are
                        // already in the holder and count toward the target.
                        if (resetTimeout == false || eventHolder.Count >= count)
                        {
                            eventData = eventHolder.Data;
                            info = new RequestInfo(RequestStatus.Ok, null, handleId);
                            break;
                        }
                    }
                }

                // Remaining time comes from the stopwatch; for example, a timeout of 500 with 320
                // ms elapsed waits at most 180 ms more.
                int newWaitMs = (int)Math.Max(0, timeout - timeoutTick.ElapsedMilliseconds);
                if (newWaitMs <= 0)
                {
                    info = new RequestInfo(RequestStatus.InterfaceError, new GenericError((TU8)2, "Timeout waiting for event"), handleId);
                    break;
                }
                // False here means no event for any handle arrived in the remaining time.
                if (_eventReceivedEvent.WaitOne(newWaitMs) == false)
                {
                    info = new RequestInfo(RequestStatus.InterfaceError, new GenericError((TU8)2, "Timeout waiting for event"), handleId);
                    break;
                }
                else
                {
                    // After waking, the loop goes back to reread the holder under the lock.
                    _eventReceivedEvent.Reset();
                }
            }
            }
            finally
            {
                // The reservation is released on every exit path; FreeHandleId throws only if the
                // id is somehow still present afterwards.
                FreeHandleId(handleId);
            }

            return info;
        }

        public virtual byte GetNextHandleId()
        {
            byte handleId;
            lock (this._handleId)
            {
                // Each call moves to the next id not currently reserved, wrapping from 255 to 0.
                handleId = _handleId.GetNext();
            }

            return handleId;
        }

        private static IRequestInfo WaitForTriggerEvent(EventWaitHandle handle, int timeout)
        {
            var info = new RequestInfo(RequestStatus.Ok);
            // Clearing the handle first means only a signal given during this call ends the wait;
            // the result is Ok or an InterfaceError with code 2.
            handle.Reset();
            var taskState = handle.WaitOne(timeout, false);
            if (taskState == false)
            {
                info = new RequestInfo(RequestStatus.InterfaceError, new GenericError((TU8)2, "Waiting for event timed out!"));
            }

            return info;
        }

        /// <summary>
        /// Accepts only an event whose runtime type is exactly TEvent, not a derived type. On
        /// timeout the wait status is discarded and default(TEvent) is returned. The handler runs
        /// on the thread that calls OnHandleDeviceEvent, while that method holds the event-holder
        /// lock.
        /// </summary>
        public virtual TEvent WaitForFiEvent<TEvent>(int timeout)
        {
            TEvent result = default(TEvent);
            AutoResetEvent triggerEvent = new AutoResetEvent(false);
            XnpFiEventHandler handler = new XnpFiEventHandler((sender, fi, data) =>
                                                                  {
                                                                      if (data.GetType() == typeof(TEvent))
                                                                      {
                                                                          result = (TEvent)data;
                                                                          triggerEvent.Set();
                                                                      }
                                                                  });
            FiEvent += handler;
            WaitForTriggerEvent(triggerEvent, timeout);
            FiEvent -= handler;
            return result;
        }

        /// <summary>
        /// On success the returned info carries the command handle from the event's frame header;
        /// on timeout it carries the failed wait status and eventData is default(TEvent).
        /// </summary>
        public virtual IRequestInfo WaitForFiEvent<TEvent>(int timeout, out TEvent eventData)
        {
            IRequestInfo result = new RequestInfo(RequestStatus.Ok);
            TEvent resultData = default(TEvent);
            AutoResetEvent triggerEvent = new AutoResetEvent(false);
            XnpFiEventHandler handler = new XnpFiEventHandler((sender, fi, data) =>
                                                                  {
                                                                      if (data.GetType() == typeof(TEvent))
                                                                      {
                                                                          resultData = (TEvent)data;
                                                                          result = new RequestInfo(RequestStatus.Ok, null, (byte)fi.CommandHandle);
                                                                          triggerEvent.Set();
                                                                      }
                                                                  });
            FiEvent += handler;
            IRequestInfo waitInfo = WaitForTriggerEvent(triggerEvent, timeout);
            if (!waitInfo.IsOk)
            {
                result = waitInfo;
            }
            FiEvent -= handler;

            eventData = resultData;
            return result;
        }

        /// <summary>
        /// The handler is attached before the request is sent, so events arriving while the request
        /// is still in flight are not missed. Events are collected only when validateEvent is given
        /// and returns true. No wait happens when the send fails or numEventsToReceive is 0 or
        /// less. receivedEvents holds whatever was accepted, even after a timeout.
        /// </summary>
        public virtual IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, byte commandHandle, int numEventsToReceive, int timeoutMs,
            EventValidationDelegate validateEvent, out TResponse responseData, out List<TEvent> receivedEvents)
            where TResponse : class, IResponseData where TEvent : DeviceEvent
        {
            List<TEvent> events = new List<TEvent>();
            AutoResetEvent allEventsReceived = new AutoResetEvent(false);
            var xnpFiEventHandler = new XnpFiEventHandler((sender, fi, data) =>
                                                              {
                                                                  if (validateEvent != null && validateEvent(sender, fi, data) == true)
                                                                  {
                                                                      // The `as` cast adds null when the accepted data is
                                                                      // not a TEvent.
                                                                      events.Add(data as TEvent);
                                                                      if (events.Count >= numEventsToReceive)
                                                                      {
                                                                          allEventsReceived.Set();
                                                                      }
                                                                  }
                                                              });
            FiEvent += xnpFiEventHandler;

            // The caller's commandHandle is used as the request's handle id, so the validator can
            // match events that carry it.
            IRequestInfo info = SendRequest(commandHandle, requestData, out responseData);
            if (info.IsOk && numEventsToReceive > 0)
            {
                if (allEventsReceived.WaitOne(timeoutMs, false) == false)
                {
                    info = new RequestInfo(RequestStatus.Error, new GenericError(0, "Timeout waiting for event(s)"));
                }
            }
            FiEvent -= xnpFiEventHandler;

            receivedEvents = events;

            return info;
        }

        public virtual IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(
            IRequestData requestData, int numEventsToReceive, int timeoutMs, out TResponse responseData, out List<TEvent> receivedEvents)
            where TResponse : class, IResponseData where TEvent : DeviceEvent
        {
            byte handle = GetNextHandleId();

            // The closure captures the handle just taken, so events of type TEvent belonging to
            // other exchanges are ignored.
            EventValidationDelegate validateEvent = (sender, fi, data) => data.GetType() == typeof(TEvent) && fi.CommandHandle == handle;
            return SendRequestAndWaitForFiEvent(requestData, handle, numEventsToReceive, timeoutMs, validateEvent, out responseData, out receivedEvents);
        }

        public virtual IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(
            IRequestData requestData, int timeoutMs, out TResponse responseData, out TEvent receivedEvent)
            where TResponse : class, IResponseData where TEvent : DeviceEvent
        {
            byte handle = GetNextHandleId();

            EventValidationDelegate validateEvent = (sender, fi, data) => data.GetType() == typeof(TEvent) && fi.CommandHandle == handle;
            List<TEvent> events;
            IRequestInfo info = SendRequestAndWaitForFiEvent(requestData, handle, 1, timeoutMs, validateEvent, out responseData, out events);
            // Only the first accepted event is returned; on timeout or failure receivedEvent is
            // default(TEvent).
            if (info.IsOk == true && events != null && events.Count >= 1)
            {
                receivedEvent = events[0];
            }
            else
            {
                receivedEvent = default(TEvent);
            }

            return info;
        }

        /// <summary>
        /// Shared core of both public SendRequest overloads: it refuses reserved handles, clears
        /// the handle's old holder, and turns exceptions into InterfaceError results.
        /// </summary>
        private IRequestInfo SendRequest(byte handleId, IRequestData requestData, out IResponseData responseData)
        {
            responseData = null;

            IRequestInfo info;
            try
            {
                if (HandleIdIsReserved(handleId))
                {
                    info = new RequestInfo(RequestStatus.BadRequest, new GenericError((TU8)1, "Trying to send request with a reserved handle!"));
                }
                else
                {
                    lock (_eventHolders)
                    {
                        if (_eventHolders.ContainsKey(handleId))
                        {
                            _eventHolders.Remove(handleId);
                        }
                    }

                    info = _xnpClient.SendRequest(requestData, handleId, Address, out responseData);
                }
            }
            catch (Exception exception)
            {
                info = new RequestInfo(RequestStatus.InterfaceError, new GenericError((TU8)1, exception.Message));
            }

            return info;
        }

        /// <summary>
        /// Only frames for this handler's address are recorded. The first event on a handle creates
        /// a holder with count 1, and later ones increment the count and overwrite Data, so only
        /// the newest data is kept. For example, three events on handle 7 leave Count 3 and Data
        /// set to the third.
        /// </summary>
        protected virtual void OnHandleDeviceEvent(uint deviceAddress, FiHeader headFi, DeviceFuncBase funcData)
        {
            if (deviceAddress != Address) return;

            // Data that is not IEventData becomes null; such an event is still counted and
            // signalled, but FiEvent is not raised.
            IEventData eventData = funcData as IEventData;
            lock (_eventHolders)
            {
                byte handleId = (byte)headFi.CommandHandle;
                if (!_eventHolders.ContainsKey(handleId))
                {
                    EventHolder eventHolder = new EventHolder();
                    eventHolder.Handle = handleId;
                    eventHolder.Count = 1;
                    eventHolder.Data = eventData;

                    _eventHolders[handleId] = eventHolder;
                }
                else
                {
                    EventHolder eventHolder = _eventHolders[handleId];
                    eventHolder.Count = eventHolder.Count + 1;
                    eventHolder.Data = eventData;
                }

                _eventReceivedEvent.Set();

                // Subscribers run while _eventHolders is locked, so a handler that blocks delays
                // sends and waits on every handle.
                if (FiEvent != null && eventData != null) FiEvent(this, headFi, eventData);
            }
        }

        public event XnpFiEventHandler FiEvent;

        #region Handle Id handling

        /// <summary>
        /// Reservation failures are reported by throwing a plain Exception rather than as a
        /// RequestInfo.
        /// </summary>
        private void ReserveHandleId(byte handleId)
        {
            lock (_handleId)
            {
                if (!_handleId.ReserveHandleId(handleId))
                {
                    throw new Exception("Failed to reserve handle id");
                }
            }
        }
        private void FreeHandleId(byte handleId)
        {
            lock (_handleId)
            {
                if (!_handleId.FreeHandleId(handleId))
                {
                    throw new Exception("Failed to free handle id");
                }
            }
        }
        /// <summary>
        /// Read under the same lock as GetNextHandleId, so the reserved set is consistent when
        /// checked.
        /// </summary>
        private bool HandleIdIsReserved(byte handleId)
        {
            lock (_handleId)
            {
                return _handleId.HandleIdIsReserved(handleId);
            }
        }

        #endregion
        #region Helper classes

        /// <summary>
        /// Not thread-safe by itself; every caller in the enclosing class locks the instance around
        /// each call.
        /// </summary>
        internal class HandleId
        {
            private readonly List<byte> reservedIds = new List<byte>();
            /// <summary>
            /// At most one id may be reserved at a time, which limits each handler to one
            /// WaitForEvent.
            /// </summary>
            const int MaxReservedHandleIds = 1;
            private byte _nextHandleId;

            public byte GetNext()
            {
                // Increments before returning, so the first id handed out is 1. With at most one
                // id reserved, the loop steps at most twice.
                do
                {
                    _nextHandleId = (byte)(_nextHandleId + 1);
                }
                while (reservedIds.Contains(_nextHandleId));

                return _nextHandleId;
            }

            public bool ReserveHandleId(byte handleId)
            {
                // Throws whenever one id is already reserved, including a second request for that
                // same id.
                if (reservedIds.Count >= MaxReservedHandleIds)
                {
                    throw new Exception(string.Format("Trying to reserve more handle id:s than the allowed {0}", MaxReservedHandleIds));
                }
                    
                if(!reservedIds.Contains(handleId))
                {
                    reservedIds.Add(handleId);
                }

                return reservedIds.Contains(handleId);
            }

            public bool FreeHandleId(byte handleId)
            {
                // Removes every copy, so freeing an id that was never reserved still returns true.
                while(reservedIds.Contains(handleId))
                {
                    reservedIds.Remove(handleId);
                }

                return !reservedIds.Contains(handleId);
            }

            public bool HandleIdIsReserved(byte handleId)
            {
                return reservedIds.Contains(handleId);
            }
        }
        /// <summary>
        /// Mutable and updated in place by OnHandleDeviceEvent, so readers must hold the dictionary
        /// lock while reading Count and Data together.
        /// </summary>
        internal class EventHolder
        {
            int _count;
            IEventData _data;
            byte _handle;

            public int Count
            {
                get { return _count; }
                set { _count = value; }
            }
            public IEventData Data
            {
                get { return _data; }
                set { _data = value; }
            }
            public byte Handle
            {
                get { return _handle; }
                set { _handle = value; }
            }
        }

        #endregion
    }
}
