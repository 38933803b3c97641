/*
 * Native NTRIP status callbacks arrive through the overridden onConnectionStateChanged, which
 * converts the driver status to the managed GPRSNtripStartStatus with the nested mapping table and
 * enqueues the result on the assigned event queue. The queue and handler are plain properties that
 * outside code sets; nothing here creates them. A queue has to be attached before status changes
 * can reach any listener, since earlier callbacks are lost.
 */
using System;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace CorrectionSources
{
    /// <summary>
    /// Converts native NTRIP connection status changes into queued managed events.
    /// </summary>
    internal class NtripStatusBridge : IRTKConnectionStatusListenerProxy, IListenerBridge<NtripConnectionStatusChangedEventArgs>
    {
        /// <summary>
        /// Read on every callback and never set inside this class, so delivery depends entirely on
        /// outside code assigning it through EventInvokeQueue.
        /// </summary>
        private IEventInvokeQueue<NtripConnectionStatusChangedEventArgs> eventInvokeQueue;
        private EventHandler<NtripConnectionStatusChangedEventArgs> eventHandler;

        public IEventInvokeQueue<NtripConnectionStatusChangedEventArgs> EventInvokeQueue
        {
            get { return eventInvokeQueue; }
            set { eventInvokeQueue = value; }
        }

        /// <summary>
        /// The handler is only stored and returned here; this class never invokes it itself.
        /// </summary>
        public EventHandler<NtripConnectionStatusChangedEventArgs> EventHandler
        {
            get { return eventHandler; }
            set { eventHandler = value; }
        }

        /// <summary>
        /// Each callback with a queue attached yields exactly one enqueued event args object, built
        /// from a single getStatus read on the update.
        /// </summary>
        public override void onConnectionStateChanged(RTKConnectionStatusUpdateProxy ntripConnectionStatusUpdate)
        {
            // Before an event queue is attached, status changes are dropped without being
            // delivered.
            if (EventInvokeQueue == null)
                return;

            // The driver status is mapped back to the managed enum, and the event is queued rather
            // than raised directly on the native callback thread.
            EventInvokeQueue.Enqueue(new NtripConnectionStatusChangedEventArgs(
                MappingTable<GprsStartStatusMap, GPRSNtripStartStatus, GPRSNtripStartStatusProxy>.Map.MapValueToKey(ntripConnectionStatusUpdate.getStatus())));
        }

        /// <summary>
        /// The concrete mapping table between managed and driver NTRIP start status values.
        /// </summary>
        private class GprsStartStatusMap : MappingTable<GprsStartStatusMap, GPRSNtripStartStatus, GPRSNtripStartStatusProxy>
        {
            /// <summary>
            /// Sixteen one-to-one pairs are registered here, and the reverse lookup in
            /// onConnectionStateChanged relies on them, so a driver status left out of this list
            /// has no managed counterpart.
            /// </summary>
            protected override void Fill()
            {
                Add(GPRSNtripStartStatus.Prepare, GPRSNtripStartStatusProxy.GPRSNTRIP_Prepare);
                Add(GPRSNtripStartStatus.CheckPPP, GPRSNtripStartStatusProxy.GPRSNTRIP_CheckPPP);
                Add(GPRSNtripStartStatus.InitPPP, GPRSNtripStartStatusProxy.GPRSNTRIP_InitPPP);
                Add(GPRSNtripStartStatus.CheckPin, GPRSNtripStartStatusProxy.GPRSNTRIP_CheckPin);
                Add(GPRSNtripStartStatus.StartPPP, GPRSNtripStartStatusProxy.GPRSNTRIP_StartPPP);
                Add(GPRSNtripStartStatus.PPPRunning, GPRSNtripStartStatusProxy.GPRSNTRIP_PPPRunning);
                Add(GPRSNtripStartStatus.InitNTRIP, GPRSNtripStartStatusProxy.GPRSNTRIP_InitNTRIP);
                Add(GPRSNtripStartStatus.StartNTRIP, GPRSNtripStartStatusProxy.GPRSNTRIP_StartNTRIP);
                Add(GPRSNtripStartStatus.WaitCorrectiondata, GPRSNtripStartStatusProxy.GPRSNTRIP_WaitCorrectiondata);
                Add(GPRSNtripStartStatus.NTRIPRunning, GPRSNtripStartStatusProxy.GPRSNTRIP_NTRIPRunning);
                Add(GPRSNtripStartStatus.GetSourceTable, GPRSNtripStartStatusProxy.GPRSNTRIP_GetSourceTable);
                Add(GPRSNtripStartStatus.GetSourceTableCount, GPRSNtripStartStatusProxy.GPRSNTRIP_GetSourceTableCount);
                // The RTX states share this table with the NTRIP states, so both kinds of service
                // report through the same event args type.
                Add(GPRSNtripStartStatus.StartRTXViaIP, GPRSNtripStartStatusProxy.GPRSNTRIP_StartRTXViaIP);
                Add(GPRSNtripStartStatus.RTXViaIPRunning, GPRSNtripStartStatusProxy.GPRSNTRIP_RTXViaIPRunning);
                Add(GPRSNtripStartStatus.StartRTXViaSatellite, GPRSNtripStartStatusProxy.GPRSNTRIP_StartRTXViaSatellite);
                Add(GPRSNtripStartStatus.RTXViaSatelliteRunning, GPRSNtripStartStatusProxy.GPRSNTRIP_RTXViaSatelliteRunning);
            }
        }
    }
}
