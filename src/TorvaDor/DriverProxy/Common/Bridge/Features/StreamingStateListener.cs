/*
 * Bridges streaming-state callbacks from the proxy layer into .NET events. Each callback's proxy
 * state is translated back to a StreamingState through the nested mapping table, wrapped in event
 * args and enqueued on EventInvokeQueue.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces;

namespace TorvaDor.DriverProxy.Common.Bridge.Features
{
   public class StreamingStateListener : IStreamingStateChangedListenerProxy, IListenerBridge<StreamingStateChangedEventArgs>
   {
      #region IListenerBridge<StreamingStateChangedEventArgs> Members
      public IEventInvokeQueue<StreamingStateChangedEventArgs> EventInvokeQueue
      { get; set; }
      public System.EventHandler<StreamingStateChangedEventArgs> EventHandler
      { get; set; }

      public override void streamingStateChanged(StreamingStateChangedEventProxy arg0)
      {
         IEventInvokeQueue<StreamingStateChangedEventArgs> queue = this.EventInvokeQueue;
         // With no queue attached, the callback is dropped; nothing is enqueued or raised for that
         // state change.
         if (queue == null)
            return;

         // MapValueToKey does the reverse lookup, from the proxy enum value to the StreamingState
         // registered against it in Fill.
         queue.Enqueue(new StreamingStateChangedEventArgs(StreamingStateMap.Map.MapValueToKey(arg0.getStreamingState())));
      }
      #endregion

      public class StreamingStateMap : MappingTable<StreamingStateMap, StreamingState, StreamingStateProxy>
      {
         /// <summary>
         /// Registers four one-to-one pairs, so each proxy state listed here translates back to
         /// exactly one StreamingState.
         /// </summary>
         protected override void Fill()
         {
            base.Add(StreamingState.SS_NotStreaming, StreamingStateProxy.SS_NotStreaming);
            base.Add(StreamingState.SS_Streaming, StreamingStateProxy.SS_Streaming);
            base.Add(StreamingState.SS_Stopping, StreamingStateProxy.SS_Stopping);
            base.Add(StreamingState.SS_Starting, StreamingStateProxy.SS_Starting);
         }
      }
   }
}
