namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    using global::TorvaDor.Interfaces.Vision.Property;

    /// <summary>
    /// Per-frame info passed through as given; the reserved words are copied as given and nothing
    /// here reads them.
    /// </summary>
    public class VideoFrameMetaData : IVideoFrameMetaData
    {
        /// <summary>
        ///     Gets the type.
        /// </summary>
        /// <value>
        ///     The type.
        /// </value>
        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.VideoFrameMetaData;

        /// <summary>
        ///     Gets the timestamp.
        /// </summary>
        public long Timestamp { get; private set; }

        /// <summary>
        /// The flags of the frame info.
        /// </summary>
        public uint Flags { get; private set; }

        /// <summary>
        /// The first reserved member of the frame info.
        /// </summary>
        public uint Reserved0 { get; private set; }

        /// <summary>
        /// The second reserved member of the frame info.
        /// </summary>
        public uint Reserved1 { get; private set; }

        /// <summary>
        /// The third reserved member of the frame info.
        /// </summary>
        public uint Reserved2 { get; private set; }

        /// <summary>
        /// The fourth reserved member of the frame info.
        /// </summary>
        public uint Reserved3 { get; private set; }

        /// <summary>
        /// Every field is set only here, so an instance never changes after construction.
        /// </summary>
        public VideoFrameMetaData(long timestamp, uint flags, uint reserved0, uint reserved1, uint reserved2, uint reserved3)
        {
            this.Timestamp = timestamp;
            this.Flags = flags;
            this.Reserved0 = reserved0;
            this.Reserved1 = reserved1;
            this.Reserved2 = reserved2;
            this.Reserved3 = reserved3;
        }
    }
}
