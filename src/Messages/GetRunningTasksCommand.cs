/*
 * Defines the opcode 17 request and reply that list running tasks: the command has no body, and
 * the reply carries an ItemList of TaggedPreferences. The list serializes itself in Write and is
 * rebuilt by TypeCodes.ReadInstance in Read, so the list type alone decides the wire format of the
 * reply. Read marks Kind Loaded or, on an exception, Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// <para>description: Gets the types and status for all long-running tasks.</para>
    /// </summary>
    [Sequence]
    internal class GetRunningTasksCommand : ValueRecord<GetRunningTasksCommand>
    {
        public const byte OpCode = 17;

        public GetRunningTasksCommand()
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
            get { return "GetRunningTasks"; }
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
                // The request body is empty, so only the state changes here.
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
    internal class GetRunningTasksReply : ReadableValue<GetRunningTasksReply>
    {
        private ItemList<TaggedPreferences> tasks;

        public const byte OpCode = 17;

        /// <summary>
        /// Starts with an empty list so that Write has an instance to serialize even if no tasks
        /// are assigned.
        /// </summary>
        public GetRunningTasksReply()
        {
            // set default values
            this.tasks = new ItemList<TaggedPreferences>();
        }

        public GetRunningTasksReply(ItemList<TaggedPreferences> tasks)
        {
            this.tasks = tasks;
        }

        /// <summary>
        /// Presents the list as an array by casting in each direction, so callers handle
        /// TaggedPreferences[] while the field stays an ItemList for serialization.
        /// </summary>
        public TaggedPreferences[] Tasks
        {
            get { return (TaggedPreferences[])this.tasks; }
            set { this.tasks = (ItemList<TaggedPreferences>)value; }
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
            get { return "GetRunningTasks"; }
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
                // The whole reply body is the list's own encoding; nothing precedes or follows it.
                this.tasks.Write(writeStream);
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
                // The out parameter replaces the field with a newly read list; any list assigned
                // earlier is dropped.
                TypeCodes.ReadInstance<ItemList<TaggedPreferences>>(readStream, out this.tasks);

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
