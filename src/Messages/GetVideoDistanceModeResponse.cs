/*
 * Reply to opcode 40 carrying a single LinkKind enum value as the distance mode. Write and Read go
 * through SerializableObject's generic enum helpers, so the value's encoding on the wire follows
 * those helpers rather than this class.
 */
namespace Messages
{
    [Mapping]
    internal class GetVideoDistanceModeResponse : ReadableValue<GetVideoDistanceModeResponse>
    {
        private LinkKind distanceMode;

        public const byte OpCode = 40;

        public GetVideoDistanceModeResponse()
        {
            // default(LinkKind) is the enum's zero value, which need not be one of its named
            // members.
            this.distanceMode = default(LinkKind);
        }

        public GetVideoDistanceModeResponse(LinkKind distanceMode)
        {
            this.distanceMode = distanceMode;
        }

        public LinkKind DistanceMode
        {
            get
            {
                return this.distanceMode;
            }
            set
            {
                this.distanceMode = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "GetVideoDistanceMode";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<LinkKind>(this.distanceMode, writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        public override void Read(global::System.IO.BinaryReader reader, int length)
        {
            try
            {
                // The cast turns ReadEnum's result back into LinkKind. A numeric value with no
                // matching member would still be stored, since nothing in this method checks it.
                this.distanceMode = (LinkKind)SerializableObject.ReadEnum<LinkKind>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (global::System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
