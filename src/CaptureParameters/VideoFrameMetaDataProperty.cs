/*
 * Exposes per-frame video metadata: a timestamp, a flags word and four reserved words, each read
 * from the proxy when its getter runs.
 */
using System;
using TorvaDor.Interfaces.Vision.Property;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
// ReSharper disable CheckNamespace
namespace CaptureParameters
{
    internal class VideoFrameMetaDataProperty : ImagingPropertyBase, IVideoFrameMetaData
    {
        public VideoFrameMetaDataProperty( IImagingPropertyProxy proxy )
            :base( proxy )
        {
        }

        public long Timestamp
        {
            get
            {
                // Each getter fetches the metadata view again through the static accessor. Reading
                // all six fields therefore makes six separate proxy calls, and the values are not
                // taken as one snapshot.
                return IImagingPropertyProxy.getVideoFrameMetaData( ProxyObject ).getTimestamp();
            }
        }

        public uint Flags
        {
            get
            {
                return IImagingPropertyProxy.getVideoFrameMetaData( ProxyObject ).getFlags();
            }
        }

        public uint Reserved0
        {
            get
            {
                // Reserved values are returned unchanged; nothing here interprets them.
                return IImagingPropertyProxy.getVideoFrameMetaData( ProxyObject ).getReversed0();
            }
        }
        public uint Reserved1
        {
            get
            {
                return IImagingPropertyProxy.getVideoFrameMetaData( ProxyObject ).getReversed1();
            }
        }

        public uint Reserved2
        {
            get
            {
                return IImagingPropertyProxy.getVideoFrameMetaData( ProxyObject ).getReversed2();
            }
        }

        public uint Reserved3
        {
            get
            {
                return IImagingPropertyProxy.getVideoFrameMetaData( ProxyObject ).getReversed3();
            }
        }
    }
}
