using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RWCXWrapper; 


namespace Messages {
    internal abstract class SessionState4 {
        private TransferMode mode;
        private bool isEnabled;
        private MeasurementData data;
        private DoubleValue options;

        /// <summary>
        /// Constructor which defaults the mode to idle, enables the state and creates the measurement data.
        /// </summary>
        protected SessionState4() {
            // A new state starts Idle and enabled and always owns a MeasurementData instance;
            // Options is left null until set.
            this.Mode = TransferMode.Idle;
            this.IsEnabled = true;
            // Data has a private setter, so this instance stays the same for the object's lifetime
            // and callers update its fields in place.
            this.Data = new MeasurementData();
        }

        #region accessors
        /// <summary>
        /// The transfer mode.
        /// </summary>
        public TransferMode Mode {
            get {
                return this.mode;
            }
            set {
                this.mode = value;
            }
        }
        /// <summary>
        /// A flag which determines if the state is enabled or not.
        /// </summary>
        public bool IsEnabled {
            get {
                return this.isEnabled;
            }
            set {
                this.isEnabled = value;
            }
        }
        /// <summary>
        /// The measurement data.
        /// </summary>
        public MeasurementData Data {
            get {
                return this.data;
            }
            private set {
                this.data = value;
            }
        }
        /// <summary>
        /// The options value.
        /// </summary>
        public DoubleValue Options {
            get {
                return this.options;
            }
            set {
                this.options = value;
            }
        }
        #endregion
    } // SessionState4 class

    /// <summary>
    /// Adds nothing to the base; it exists so the abstract state can be created with its defaults.
    /// </summary>
    internal class DefaultSessionState : SessionState4 {
        public DefaultSessionState() {
        }
    } // DefaultSessionState class

    /// <summary>
    /// Holds a single measurement.
    /// </summary>
    internal class MeasurementData {
        private float distance;
        private uint timestamp;
        private AngleTriple reading;
        private bool isValid;

        public float Distance {
            get {
                return this.distance;
            }
            set {
                this.distance = value;
            }
        }
        public uint Timestamp {
            get {
                return this.timestamp;
            }
            set {
                this.timestamp = value;
            }
        }
        public AngleTriple Reading {
            get {
                return this.reading;
            }
            set {
                this.reading = value;
            }
        }
        public bool IsValid {
            get {
                return this.isValid;
            }
            set {
                this.isValid = value;
            }
        }
        public MeasurementData() {
        }
    } // MeasurementData class

    /// <summary>
    /// Contains the tracker settings.
    /// </summary>
    internal class TrackerSettings {
        /// <summary>
        /// A field which holds the brightness setting.
        /// </summary>
        private Int16Value brightness;
        /// <summary>
        /// A field which holds Sharpness value
        /// </summary>
        private UInt16Value sharpness;
        private SingleValue scale;
        private bool isLocked;
        private AngleTriple target;
        private UInt32Value threshold;
        private TransferMode source;
        private RequestKind gravity;

        /// <summary>
        /// The source mode is the only required input; every other setting gets a fixed default.
        /// </summary>
        public TrackerSettings(TransferMode source) {
            this.Source = source;
            // The fields are set directly here to bypass the range-checking setters; 0 is inside
            // both ranges anyway.
            this.brightness = (Int16Value)0;
            this.sharpness = (UInt16Value)0;
            // Defaults: threshold 100, scale 0.01, locked, Gravity set to Query, and each target
            // component set to 1.
            this.Threshold = (UInt32Value)100u;
            this.Scale = (SingleValue)0.01f;
            this.IsLocked = true;
            this.Gravity = RequestKind.Query;
            // Target must exist before its components are assigned below, or the next line would
            // dereference null.
            this.Target = new AngleTriple();
            this.Target.First = (SingleValue)1f;
            this.Target.Second = (SingleValue)1f;
            this.Target.Third = (SingleValue)1f;
        }
        public SingleValue Scale {
            get {
                return this.scale;
            }
            set {
                this.scale = value;
            }
        }
        public bool IsLocked {
            get {
                return this.isLocked;
            }
            set {
                this.isLocked = value;
            }
        }
        public AngleTriple Target {
            get {
                return this.target;
            }
            set {
                this.target = value;
            }
        }
        public UInt32Value Threshold {
            get {
                return this.threshold;
            }
            set {
                this.threshold = value;
            }
        }
        public TransferMode Source {
            get {
                return this.source;
            }
            set {
                this.source = value;
            }
        }
        /// <summary>
        /// Range -10 to 10.
        /// </summary>
        public Int16Value Brightness {
            get {
                return this.brightness;
            }
            set {
                // Bounds are inclusive; for example -10 and 10 are accepted and 11 throws, leaving
                // the stored value unchanged.
                if (((short)value) < -10 || ((short)value) > 10)
                    throw new ArgumentOutOfRangeException("value", "Brightness must be between -10 and 10");
                this.brightness = value;
            }
        }
        /// <summary>
        /// Range 0 to 5.
        /// </summary>
        public UInt16Value Sharpness {
            get {
                return this.sharpness;
            }
            set {
                // The lower test can never be true for an unsigned value, so only values above 5
                // are rejected; 5 is accepted and 6 throws.
                if (((ushort)value) < 0 || ((ushort)value) > 5)
                    throw new ArgumentOutOfRangeException("value", "Sharpness must be between 0 and 5");
                this.sharpness = value;
            }
        }
        public RequestKind Gravity {
            get {
                return this.gravity;
            }
            set {
                this.gravity = value;
            }
        }
    } // TrackerSettings

    /// <summary>
    /// Class that serves a lockable queue that is used in the communications.
    /// </summary>
    internal class SynchronizedQueue : Queue {
        /// <summary>
        /// A private object to syncronize the queue operations.
        /// </summary>
        private readonly object syncRoot;
        /// <summary>
        /// The wrapped queue.
        /// </summary>
        private readonly Queue notificationQueue;
        /// <summary>
        /// Constructor which takes in the instance of the queue to create Syncronized access
        /// </summary>
        /// <param name="q"></param>
        public SynchronizedQueue(Queue q) {
            // The lock object is the wrapped queue's own SyncRoot, so code that locks q.SyncRoot
            // directly serialises with these overrides.
            this.syncRoot = q.SyncRoot;
            // All operations go to the wrapped queue, not to the base Queue this class inherits;
            // base members that are not overridden see an empty base queue.
            this.notificationQueue = q;
        }
        /// <summary>
        /// Gets the count of the items in the queue.
        /// </summary>
        public override int Count {
            get {
                // Count is a snapshot; another thread may enqueue or dequeue right after the lock
                // is released.
                lock (this.syncRoot) {
                    return this.notificationQueue.Count;
                }
            }
        }
        /// <summary>
        /// Enqueue one item in the queue.
        /// </summary>
        /// <param name="item"><see cref="System.Object"/></param>
        public override void Enqueue(object item) {
            lock (this.syncRoot) {
                this.notificationQueue.Enqueue(item);
            }
        }
        /// <summary>
        /// Dequeue one item in the queue.
        /// </summary>
        /// <returns><see cref="System.Object"/></returns>
        public override object Dequeue() {
            // Dequeue on an empty queue throws InvalidOperationException from Queue; check Count
            // and Dequeue under the same outer lock if both must agree.
            lock (this.syncRoot) {
                return this.notificationQueue.Dequeue();
            }
        }
    } // SynchronizedQueue class

    /// <summary>
    /// A class to store the measure event arguments.
    /// </summary>
    internal class MeasureEventArgs : System.EventArgs {
        private TransferMode mode;
        private bool isActive;
        private DocumentRecord location;
        private SessionState reference;
        private byte[] payload;
        private ViewKind status;

        /// <summary>
        /// Constructor to initialize the arguments.
        /// </summary>
        public MeasureEventArgs(TransferMode mode,
                                bool isActive,
                                byte[] payload,
                                DocumentRecord location,
                                ViewKind status,
                                SessionState reference) {
            this.Mode = mode;
            this.IsActive = isActive;
            this.Payload = payload;
            this.Location = location;
            this.Status = status;
            this.Reference = reference;
        } // MeasureEventArgs
        public TransferMode Mode {
            get {
                return this.mode;
            }
            private set {
                this.mode = value;
            }
        }
        public bool IsActive {
            get {
                return this.isActive;
            }
            private set {
                this.isActive = value;
            }
        }
        public DocumentRecord Location {
            get {
                return this.location;
            }
            private set {
                this.location = value;
            }
        }
        public SessionState Reference {
            get {
                return this.reference;
            }
            private set {
                this.reference = value;
            }
        }
        public byte[] Payload {
            get {
                return this.payload;
            }
            private set {
                this.payload = value;
            }
        }
        public ViewKind Status {
            get {
                return this.status;
            }
            private set {
                this.status = value;
            }
        }
    } // MeasureEventArgs class

    /// <summary>
    /// Handle Laser Error Command
    /// </summary>
    [ElementAttribute()]
    internal class LaserErrorMessage : ValueKindTwo<LaserErrorMessage> {
        /// <summary>
        /// The command type ID for Laser Error.
        /// </summary>
        public const byte TypeCode = 1;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public LaserErrorMessage() {
        } // constructor

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "LaserError"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try  
            {
                // This message has no payload, so reading only marks it Loaded and consumes
                // nothing from the stream; totalLength is not checked.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception) {
                // Unreachable in practice since nothing above can throw, but it keeps the same
                // Faulted-then-rethrow pattern as the messages that do read fields.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method

    } // LaserErrorMessage class

    /// <summary>
    /// Handle Start Measure Command
    /// </summary>
    [SequenceAttribute()]
    internal class StartMeasureCommand : ValueRecord<StartMeasureCommand> {
        /// <summary>
        /// The command type ID for StartMeasure.
        /// </summary>
        public const byte TypeCode = 1;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public StartMeasureCommand() {
        } // constructor

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "StartMeasure"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // No payload; the reader is left where it was and the message counts as Loaded.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // StartMeasureCommand class

    /// <summary>
    /// Handle Start Measure Command response
    /// </summary>
    [MappingAttribute()]
    internal class StartMeasureResponse : ReadableValue<StartMeasureResponse> {
        /// <summary>
        /// The command type ID for StartMeasure response.
        /// </summary>
        public const byte TypeCode = 1;
        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public StartMeasureResponse() {
        } // constructor

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "StartMeasure"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // The response carries no payload, so reading just marks it Loaded.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // StartMeasureResponse class

    /// <summary>
    /// Handle Set Target Mode Command
    /// </summary>
    [SequenceAttribute()]
    internal class TargetModeCommand : ValueRecord<TargetModeCommand> {
        /// <summary>
        /// A member to store the Target Type.
        /// </summary>
        private SwitchState targetType;
        /// <summary>
        /// The command type ID for TargetModeCommand.
        /// </summary>
        public const byte TypeCode2 = 2;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode2; }
        } // Port property 

        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public TargetModeCommand() {
            // Without an argument the target type starts as Off.
            this.targetType = SwitchState.Off;
        } // constructor

        /// <summary>
        /// Constructor that accepts parameters to initialize the values.
        /// </summary>
        /// <param name="nType"></param>
        public TargetModeCommand(SwitchState nType) {
            this.targetType = nType;
        } // constructor

        /// <summary>
        /// Accessor property for Target Type
        /// </summary>
        public SwitchState Mode {
            get { return targetType; }
            set { targetType = value; }
        } // Mode accessor property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "SetTargetMode"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
            try {
                // The target type is the whole payload; Read must read exactly this one value.
                SerializableObject.WriteObject<SwitchState>(this.targetType, messageWriter);
            } catch (Exception) {
                throw;
            }
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // The target type is the only payload field; Loaded is set after it, so a failed
                // read leaves Kind as Faulted.
                this.targetType = (SwitchState)SerializableObject.ReadObject<SwitchState>(messageReader);
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                // Faulted is recorded before the rethrow so the state survives even if the caller
                // swallows the exception.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // TargetModeCommand class

    /// <summary>
    /// Handle Set Target Mode Command response
    /// </summary>
    [MappingAttribute()]
    internal class TargetModeResponse : ReadableValue<TargetModeResponse> {
        /// <summary>
        /// The command type ID for TargetModeCommand response.
        /// </summary>
        public const byte TypeCode = 2;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "SetTargetMode"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // The response carries no payload, so only the Kind changes.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // TargetModeResponse class

    /// <summary>
    /// Handle Tracker command
    /// </summary>
    [SequenceAttribute()]
    internal class StartTrackerCommand : ValueRecord<StartTrackerCommand> {
        /// <summary>
        /// A member to store the tracker mode.
        /// </summary>
        private SingleMode erosSpotMode;
        /// <summary>
        /// The command type ID for StartTrackerCommand.
        /// </summary>
        public const byte TypeCode = 3;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public StartTrackerCommand() {
            // Without an argument the tracker mode starts as NONE.
            this.erosSpotMode = SingleMode.NONE;
        } // constructor

        /// <summary>
        /// Constructor that accepts parameters to initialize the values.
        /// </summary>
        /// <param name="erosMode"></param>
        public StartTrackerCommand(SingleMode erosMode) {
            this.erosSpotMode = erosMode;
        }

        /// <summary>
        /// Accessor for the tracker mode.
        /// </summary>
        public SingleMode Mode2 {
            get { return this.erosSpotMode; }
            set { this.erosSpotMode = value; }
        } // Mode2 accessor

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "StartTracker"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
            try {
                // The tracker mode is the whole payload; Read must read exactly this one value.
                SerializableObject.WriteObject<SingleMode>(this.erosSpotMode, messageWriter);
            } catch (Exception) {
                throw;
            }
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // The tracker mode is the only payload field, read with the same serializer Write
                // uses.
                this.erosSpotMode = (SingleMode)SerializableObject.ReadObject<SingleMode>(messageReader);
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                // Faulted is recorded before the rethrow so the failure is visible on the object
                // as well as through the exception.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // StartTrackerCommand class

    /// <summary>
    /// Handle Start Tracker Command response.
    /// </summary>
    [MappingAttribute()]
    internal class StartTrackerResponse : ReadableValue<StartTrackerResponse> {
        /// <summary>
        /// The command type ID for StartTrackerResponse.
        /// </summary>
        public const byte TypeCode = 3;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "StartTracker"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property


        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // No payload; only Kind changes.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // StartTrackerResponse class

    /// <summary>
    /// Handle Stop Tracker 
    /// </summary>
    [SequenceAttribute()]
    internal class StopTrackerCommand : ValueRecord<StopTrackerCommand> {
        /// <summary>
        /// The command type ID for StopTrackerCommand.
        /// </summary>
        public const byte TypeCode = 4;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public StopTrackerCommand() {
        } // constructor


        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "StopTracker"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // No payload; only Kind changes.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // StopTrackerCommand class

    /// <summary>
    /// Handle Stop Tracker response
    /// </summary>
    [MappingAttribute()]
    internal class StopTrackerResponse : ReadableValue<StopTrackerResponse> {
        /// <summary>
        /// The command type ID for StopTrackerCommand response.
        /// </summary>
        public const byte TypeCode = 4;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "StopTracker"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Read the data from a stream regarding the Stop Tracker command response.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // No payload; only Kind changes.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // StopTrackerResponse class

    /// <summary>
    /// Handle Stop Measure command.
    /// </summary>
    [SequenceAttribute()]
    internal class StopMeasureCommand : ValueRecord<StopMeasureCommand> {
        /// <summary>
        /// The command type ID for StopMeasureCommand.
        /// </summary>
        public const byte TypeCode = 5;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 
 
        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public StopMeasureCommand() {
        } // constructor

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "StopMeasure"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // No payload; only Kind changes.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // StopMeasureCommand class

    /// <summary>
    /// Handle Stop Measure command response.
    /// </summary>
    [MappingAttribute()]
    internal class StopMeasureResponse : ReadableValue<StopMeasureResponse> {
        /// <summary>
        /// The command type ID for StopMeasureCommand response.
        /// </summary>
        public const byte TypeCode = 5;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 
      
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "StopMeasure"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method
        
        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // No payload; only Kind changes.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // StopMeasureResponse class

    /// <summary>
    /// Handle Set False Target Rejection command.
    /// </summary>
    [SequenceAttribute()]
    internal class FalseTargetRejectionCommand : ValueRecord<FalseTargetRejectionCommand> {
        /// <summary>
        /// A member to store the mode flag.
        /// </summary>
        BoolValue mode;
        /// <summary>
        /// A member to store the threshold.
        /// </summary>
        UInt32Value threshold;
        /// <summary>
        /// A member to store the limit.
        /// </summary>
        UInt32Value limit;
        /// <summary>
        /// A member to store the rejection size.
        /// </summary>
        ByteValue rejection;
        /// <summary>
        /// A member to store the target flag.
        /// </summary>
        BoolValue target;
        /// <summary>
        /// The command type ID for FalseTargetRejectionCommand.
        /// </summary>
        public const byte TypeCode = 6;


        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public FalseTargetRejectionCommand() {
            this.mode = new BoolValue();
            // The default constructor fills every field so Write never meets a null; threshold,
            // limit and rejection start at 10, and both flags start at their default.
            this.threshold = new UInt32Value(10u);
            this.limit = new UInt32Value(10u);
            this.rejection = new ByteValue(10);
            this.target = new BoolValue();
        } // Constructor
        public FalseTargetRejectionCommand(BoolValue mode, UInt32Value threshold, UInt32Value limit, ByteValue rejection, BoolValue target) {
            // No null checks are made here, so a null argument only fails later in Write.
            this.mode = mode;
            this.threshold = threshold;
            this.limit = limit;
            this.rejection = rejection;
            this.target = target;
        } // Constructor

        public BoolValue Mode {
            get { return mode; }
            set { mode = value; }
        } // Mode accessor

        public UInt32Value Threshold {
            get { return threshold; }
            set { threshold = value; }
        } // Threshold accessor

        public UInt32Value Limit {
            get { return limit; }
            set { limit = value; }
        } // Limit accessor

        public ByteValue Rejection {
            get { return rejection; }
            set { rejection = value; }
        } // Rejection accessor

        public BoolValue Target {
            get { return target; }
            set { target = value; }
        } // Target accessor

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "SetFalseTargetRejection"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
            try {
                // Wire order is mode, threshold, limit, rejection, target and must match Read
                // exactly; the receiver has no field tags to realign on.
                this.mode.Write(messageWriter);
                this.threshold.Write(messageWriter);
                this.limit.Write(messageWriter);
                this.rejection.Write(messageWriter);
                this.target.Write(messageWriter);
            } catch (Exception) {
                throw;
            }
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // Fields are read back in the same order Write emits them (mode, threshold, limit,
                // rejection, target); reordering either side shifts every later field on the wire.
                TypeCodes.ReadInto<BoolValue>(messageReader, out this.mode);
                TypeCodes.ReadInto<UInt32Value>(messageReader, out this.threshold);
                TypeCodes.ReadInto<UInt32Value>(messageReader, out this.limit);
                TypeCodes.ReadInto<ByteValue>(messageReader, out this.rejection);
                TypeCodes.ReadInto<BoolValue>(messageReader, out this.target);
                // Loaded is set only after all five fields are read, so Loaded means the whole
                // payload was consumed.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                // Kind is set to Faulted before rethrowing, so a caller that catches the exception
                // can still see the message failed to load; fields already read before the failure
                // keep their new values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // FalseTargetRejectionCommand class

    /// <summary>
    /// Handle Set False Target Rejection command response.
    /// </summary>
    [MappingAttribute()]
    internal class FalseTargetRejectionResponse : ReadableValue<FalseTargetRejectionResponse> {
        /// <summary>
        /// The command type ID for FalseTargetRejectionResponse.
        /// </summary>
        public const byte TypeCode = 6;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "SetFalseTargetRejection"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Read the data from a stream regarding the SetFalseTargetRejection command response.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // The response carries no fields back, so only Kind changes.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // FalseTargetRejectionResponse class

    /// <summary>
    /// Handle Set Center Of Gravity Method Command
    /// </summary>
    [SequenceAttribute()]
    internal class CenterOfGravityCommand : ValueRecord<CenterOfGravityCommand> {
        /// <summary>
        /// A member to store the center of gravity.
        /// </summary>
        private StageKind centerOfGravity;
        /// <summary>
        /// A member to store the threshold.
        /// </summary>
        private UInt32Value threshold;
        /// <summary>
        /// The command type ID for CenterOfGravityCommand.
        /// </summary>
        public const byte TypeCode = 7;

        /// <summary>
        /// Default (parameterless) constructor.
        /// </summary>
        public CenterOfGravityCommand() {
            // Both fields get non-null defaults so the message can be written without further
            // setup.
            this.centerOfGravity = default(StageKind);
            this.threshold = new UInt32Value();
        } // constructor

        /// <summary>
        /// Constructor that accepts the parameters to initialize.
        /// </summary>
        /// <param name="centerOfGravity"></param>
        /// <param name="threshold"></param>
        public CenterOfGravityCommand(StageKind centerOfGravity, UInt32Value threshold) {
            // The threshold is stored as given; a null one only fails when Write runs.
            this.centerOfGravity = centerOfGravity;
            this.threshold = threshold;
        } // Constructor

        /// <summary>
        /// Accessor for Center Of Gravity.
        /// </summary>
        public StageKind Center {
            get { return centerOfGravity; }
            set { centerOfGravity = value; }
        } // Center accessor

        /// <summary>
        /// Accessor for Threshold.
        /// </summary>
        public UInt32Value ReadPayload {
            // The property named ReadPayload holds the threshold, the same field Write sends
            // second.
            get { return threshold; }
            set { this.threshold = value; }
        } // ReadPayload accessor

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "SetCenterOfGravityMethod"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
            try {
                // The stage kind is written first and the threshold second, the same order Read
                // expects.
                SerializableObject.WriteObject<StageKind>(this.centerOfGravity, messageWriter);
                // Throws if threshold was set to null through the constructor or ReadPayload,
                // since nothing here checks for null.
                this.threshold.Write(messageWriter);
            } catch (Exception) {
                throw;
            }
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // The stage kind is read before the threshold, mirroring Write; swapping the two
                // lines would misread both values.
                this.centerOfGravity = (StageKind)SerializableObject.ReadObject<StageKind>(messageReader);
                TypeCodes.ReadInto<UInt32Value>(messageReader, out this.threshold);
                // Set only after both fields are read, so Loaded implies a complete payload.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                // Marks the message Faulted and rethrows, so the caller both sees the exception
                // and can inspect Kind.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // CenterOfGravityCommand class

    /// <summary>
    /// Handle Set Center Of Gravity Method Command response
    /// </summary>
    [MappingAttribute()]
    internal class CenterOfGravityResponse : ReadableValue<CenterOfGravityResponse> {
        /// <summary>
        /// The command type ID for CenterOfGravityResponse.
        /// </summary>
        public const byte TypeCode = 7;
        /// <summary>
        /// satisfying abstract member
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault {
            get { return false; }
        } // IsDefault member

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Port {
            get { return TypeCode; }
        } // Port property 

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override byte Level {
            get { return 5; }
        } // Level property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override string Label {
            get { return "SetCenterOfGravityMethod"; }
        } // Label property

        /// <summary>
        /// satisfying abstract member
        /// </summary>
        public override UInt16Value Descriptor {
            get { return (UInt16Value)0; }
        } // Descriptor property

        /// <summary>
        /// Method to write the data to stream.
        /// </summary>
        /// <param name="messageWriter"></param>
        public override void Write(System.IO.BinaryWriter messageWriter) {
        } // Write method

        /// <summary>
        /// Method to read the data from a stream.
        /// </summary>
        /// <param name="messageReader"></param>
        /// <param name="totalLength"></param>
        public override void Read(System.IO.BinaryReader messageReader, Int32 totalLength) {
            try {
                // The response carries no fields back, so only Kind changes.
                this.Kind = PacketKind.Loaded;
            } catch (Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // Read method
    } // CenterOfGravityResponse class
} // Messages namespace
