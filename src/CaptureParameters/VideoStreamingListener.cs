/*
 * Receives native video streaming callbacks and republishes each frame as a managed
 * VideoStreamingUpdateEventArgs event. Each callback wraps a clone of the frame's capture and
 * hands it to a small processing queue. The queue's DoWork handler later invokes whatever
 * EventHandler is set at that moment. Exceptions thrown by subscribers are logged through the
 * event invoke queue's sensor and passed to the shared exception notifier, so they do not leave
 * the worker.
 */
using System;
using TorvaDor;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Video;

namespace CaptureParameters
{
    internal class VideoStreamingListener : IVideoStreamingUpdateListenerProxy, IListenerBridge<VideoStreamingUpdateEventArgs>
    {
        private ProcessingQueue<ImageCapture> m_eventQueue;
        private IEventInvokeQueue<VideoStreamingUpdateEventArgs> m_VideoStreamingUpdateEventInvokeQueue;
        private EventHandler<VideoStreamingUpdateEventArgs> m_VideoStreamingUpdateEventHandler;

        public VideoStreamingListener()
        {
            m_eventQueue = new ProcessingQueue<ImageCapture>();
            InitProcessingQueue();
        }

        /// <summary>
        /// Initialize event queue data
        /// </summary>
        private void InitProcessingQueue()
        {
            // Limits the queue to two pending frames. DoWork is hooked here, in the constructor,
            // so it is attached before any callback can queue a frame.
            m_eventQueue.MaxQueueSize = 2;
            m_eventQueue.DoWork += OnProcessingQueueRaise;
        }

        private void OnProcessingQueueRaise(object sender, ProcessingQueueEventArgs<ImageCapture> e)
        {
            try
            {
                // Copying to a local keeps the null check and the call on the same delegate, even
                // if EventHandler is reassigned in between.
                var handler = m_VideoStreamingUpdateEventHandler;
                if (handler == null)
                {
                    return;
                }
                handler(this,
                    new VideoStreamingUpdateEventArgs(e.Work));
            }
            catch (Exception ex)
            {
                this.EventInvokeQueue.Sensor.ErrorLog(
                    $"{nameof(EventHandler)}<{typeof(VideoStreamingUpdateEventArgs).FullName}>",
                    ex,
                    $"Triggering Event handler with {typeof(VideoStreamingUpdateEventArgs).FullName}");
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
            }
        }

        /// <summary>
        /// This class reads it only in the error path of OnProcessingQueueRaise.
        /// </summary>
        public IEventInvokeQueue<VideoStreamingUpdateEventArgs> EventInvokeQueue
        {
            get => m_VideoStreamingUpdateEventInvokeQueue;
            set => m_VideoStreamingUpdateEventInvokeQueue = value;
        }

        public EventHandler<VideoStreamingUpdateEventArgs> EventHandler
        {
            get => m_VideoStreamingUpdateEventHandler;
            set => m_VideoStreamingUpdateEventHandler = value;
        }

        public override void videoStreamingUpdate(VideoStreamingUpdateEventProxy eventData)
        {
            ImageCapture videoFrame;
            // The clone, not the capture held by the event data, is what gets wrapped and queued
            // for the handler.
            videoFrame = new ImageCapture(eventData.getImageCapture().clone());
            m_eventQueue.QueueForWork(videoFrame);
        }
    }
}
