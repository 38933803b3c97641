/*
 * Defines the opcode 18 exchange that queries active tracking: the command has an empty body and
 * the reply returns three values. The reply writes a BoolValue, then a TrackingModeKind enum, then
 * a TierKind enum, and Read consumes them in that order. Both classes share Port, Label, Level and
 * Descriptor so the pair carries matching values; Read marks Kind Loaded on success, or Faulted
 * before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// <para>description: Gets the current active tracking information for this total station.</para> 
    /// </summary>
    [Sequence]
    internal class GetActiveTrackingCommand : ValueRecord<GetActiveTrackingCommand>
    {
        public const byte OpCode = 18;

        public GetActiveTrackingCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "GetActiveTracking"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(BinaryWriter writeStream)
        {
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // Nothing is read for the request; the instance is marked loaded immediately.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class GetActiveTrackingReply : ReadableValue<GetActiveTrackingReply>
    {
        /// <summary>
        /// Reply payload fields, kept in the same order as Write and Read handle them.
        /// </summary>
        private BoolValue trackingData;
        private TrackingModeKind trackingMode;
        private TierKind trackingSource;

        public const byte OpCode = 18;

        /// <summary>
        /// Defaults are an empty BoolValue, the zero value of TrackingModeKind, and TierKind.None
        /// set explicitly for the source.
        /// </summary>
        public GetActiveTrackingReply()
        {
            // set default values
            this.trackingData = new BoolValue();
            this.trackingMode = default(TrackingModeKind);
            this.trackingSource = TierKind.None;
        }

        public GetActiveTrackingReply(BoolValue trackingData, TrackingModeKind trackingMode, TierKind trackingSource)
        {
            this.trackingData = trackingData;
            this.trackingMode = trackingMode;
            this.trackingSource = trackingSource;
        }

        public BoolValue TrackingData
        {
            get { return this.trackingData; }
            set { this.trackingData = value; }
        }

        public TrackingModeKind TrackingMode
        {
            get { return this.trackingMode; }
            set { this.trackingMode = value; }
        }

        public TierKind TrackingSource
        {
            get { return this.trackingSource; }
            set { this.trackingSource = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "GetActiveTracking"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(BinaryWriter writeStream)
        {
            try
            {
                // Mixes a value object written through its own Write with enums written by
                // SerializableObject; the sequence must mirror Read field for field.
                this.trackingData.Write(writeStream);
                SerializableObject.WriteEnum<TrackingModeKind>(this.trackingMode, writeStream);
                SerializableObject.WriteEnum<TierKind>(this.trackingSource, writeStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // Unlike the enums, the BoolValue field is replaced through an out parameter; if a
                // later enum read throws, trackingData already holds the new value while Kind ends
                // as Faulted.
                TypeCodes.ReadInstance<BoolValue>(readStream, out this.trackingData);
                // The ReadEnum result is cast to the field's enum type; size is not used to bound
                // these reads.
                this.trackingMode = (TrackingModeKind)SerializableObject.ReadEnum<TrackingModeKind>(readStream);
                this.trackingSource = (TierKind)SerializableObject.ReadEnum<TierKind>(readStream);

                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
