/*
 * Turns focus callbacks from the driver proxy layer into .NET event arguments and queues them for
 * delivery. Each listener overrides one proxy callback. It reads the proxy event's payload and
 * enqueues matching event arguments on its EventInvokeQueue. Focus distance is passed through
 * unchanged. Focus mode and state are converted from proxy enum values to public enums through
 * nested mapping tables. Each callback does nothing until a queue has been assigned.
 */
using System;

using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.Focus;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace TorvaDor.DriverProxy.Common.Bridge.Features
{
    public class FocusListener : IFocusChangedListenerProxy, IListenerBridge<FocusChangedEventArgs>
    {

        public IEventInvokeQueue<FocusChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<FocusChangedEventArgs> EventHandler { get; set; }

        #region wrapper

        /// <summary>
        /// Passes the reported focus distance through unchanged into the event arguments.
        /// </summary>
        public override void focusChanged(
            TorvaDor.DriverProxy.Vision.Wrapper.FocusChangedEventProxy arg0)
        {
            // With no queue assigned, the callback returns at once, so any focus change reported
            // before a queue is attached is dropped rather than held.
            if (EventInvokeQueue == null) return;
            EventInvokeQueue.Enqueue(new FocusChangedEventArgs(arg0.getFocusDistance()));
        }

        #endregion
    }
}
#region TorvaDor.DriverProxy.Common.Bridge.Features.FocusModeListener

namespace TorvaDor.DriverProxy.Common.Bridge.Features
{
    public class FocusModeListener : IFocusModeChangedListenerProxy, IListenerBridge<FocusModeChangedEventArgs>
    {
        #region map
        /// <summary>
        /// Pairs each public FocusMode with its proxy counterpart; focusModeChanged reads the table
        /// in reverse, from proxy value to key.
        /// </summary>
        public class FocusModeMap : MappingTable<FocusModeMap, FocusMode, FocusModeProxy>
        {
            protected override void Fill()
            {
                // For example, a callback carrying FM_Auto reaches listeners as FocusMode.Auto.
                Add(FocusMode.Manual, FocusModeProxy.FM_Manual);

                Add(FocusMode.Auto, FocusModeProxy.FM_Auto);

                Add(FocusMode.EternalManual, FocusModeProxy.FM_EternalManual);

                Add(FocusMode.Unknown, FocusModeProxy.FM_Unknown);
            }
        }
        #endregion

        public IEventInvokeQueue<FocusModeChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<FocusModeChangedEventArgs> EventHandler { get; set; }

        #region wrapper

        public override void focusModeChanged(
            TorvaDor.DriverProxy.Vision.Wrapper.FocusModeChangedEventProxy arg0)
        {
            if (EventInvokeQueue == null) return;
            // MapValueToKey converts the proxy mode into the public FocusMode before it is queued.
            EventInvokeQueue.Enqueue(new FocusModeChangedEventArgs(
                                   FocusModeMap.Map.MapValueToKey(arg0.getMode())
                                   ));
        }
        #endregion
    }
}
#endregion

#region TorvaDor.DriverProxy.Common.Bridge.Features.FocusStateListener

namespace TorvaDor.DriverProxy.Common.Bridge.Features
{
    public class FocusStateListener : IFocusStateChangedListenerProxy, IListenerBridge<FocusStateChangedEventArgs>
    {
        #region map
        /// <summary>
        /// Holds only the Focusing and Idle pairs, which focusStateChanged looks up from proxy
        /// value to public state.
        /// </summary>
        public class FocusStateMap : MappingTable<FocusStateMap, FocusState, FocusStateProxy>
        {
            protected override void Fill()
            {
                Add(FocusState.Focusing, FocusStateProxy.FS_Focusing);
                Add(FocusState.Idle, FocusStateProxy.FS_Idle);
            }
        }
        #endregion
        public IEventInvokeQueue<FocusStateChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<FocusStateChangedEventArgs> EventHandler { get; set; }

        #region wrapper

        public override void focusStateChanged(
            TorvaDor.DriverProxy.Vision.Wrapper.FocusStateChangedEventProxy arg0)
        {
            if (EventInvokeQueue == null) return;
            // The proxy state is converted to FocusState before queuing, so FS_Focusing arrives as
            // FocusState.Focusing.
            EventInvokeQueue.Enqueue(new FocusStateChangedEventArgs(
                                  FocusStateMap.Map.MapValueToKey(arg0.getState())));
        }
        #endregion
    }
}
#endregion
