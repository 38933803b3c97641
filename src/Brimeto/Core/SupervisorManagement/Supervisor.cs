using System;
using System.IO;
using System.Linq;
using Globals = Brimeto.Types.Globals;

namespace Brimeto.Core.SupervisorManagement
{
    /// <summary>
    /// The SetPin function is used to issue a Supervisor SetPin command to the specified device.
    /// </summary>
    [Brimeto.Types.Request()]
    class SetPin_Request : Brimeto.Types.Devices.DeviceRequest<SetPin_Request>
    {
        /// <summary>
        /// The SetPin function's ID.
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// The code is the only payload of this request.
        /// </summary>
        private Brimeto.Types.TStringA code_;

        /// <summary>
        /// Constructor
        /// </summary>
        public SetPin_Request()
        {
            // The default constructor starts from an empty string object rather than null, so
            // serialising a default request does not throw.
            code_ = new Brimeto.Types.TStringA();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="code">The new device Watomic code.</param>
        public SetPin_Request(Brimeto.Types.TStringA code)
        {
            // The given instance is stored as it is. A null here throws when the request is
            // written.
            code_ = code;
        }

        /// <summary>
        /// The new device Watomic code.
        /// </summary>
        public Brimeto.Types.TStringA Code
        {
            get
            {
                return code_;
            }
            set
            {
                code_ = value;
            }
        }

        /// <summary>
        /// Is this communication internal.  Only used for registered functions.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SetPin";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                // All supervisor functions in this file share interface id 248. Func_Id (1 to 3)
                // tells them apart within that interface.
                return ((byte)(248));
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Every function here uses the same default timeout of 2. The unit is whatever the
                // caller of DefaultTimeOut applies.
                return ((Brimeto.Types.TU16)(((ushort)(2))));
            }
        }

        /// <summary>
        /// The stream holds just the encoded string, with no function id or header. Those are taken
        /// from Func_Id and Func_InterfaceId outside this method.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                code_.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The count argument is ignored. The string encoding decides how much is read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<Brimeto.Types.TStringA>(reader, out code_);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The status is set to Failed before rethrowing, so partial parsing can be seen
                // after the exception.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The SetPin function is used to issue a Supervisor SetPin command to the specified device.
    /// </summary>
    [Brimeto.Types.Response()]
    class SetPin_Response : Brimeto.Types.Devices.DeviceResponse<SetPin_Response>
    {
        /// <summary>
        /// The SetPin function's ID.
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// Constructor
        /// </summary>
        public SetPin_Response()
        {
        }

        /// <summary>
        /// Is this communication internal.  Only used for registered functions.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SetPin";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return ((byte)(248));
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(((ushort)(2))));
            }
        }

        /// <summary>
        /// Writes nothing, because the response has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parsing reads nothing and always marks the message Complete, whatever bytes follow in
        /// the stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The GetPinPukStatus function is used to request status of the pin/puk from a supervisor.
    /// </summary>
    [Brimeto.Types.Request()]
    class GetPinPukStatus_Request : Brimeto.Types.Devices.DeviceRequest<GetPinPukStatus_Request>
    {
        /// <summary>
        /// The GetPinPukStatus function's ID.
        /// </summary>
        public const byte Id = 2;

        /// <summary>
        /// Constructor
        /// </summary>
        public GetPinPukStatus_Request()
        {
        }

        /// <summary>
        /// Is this communication internal.  Only used for registered functions.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetPinPukStatus";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return ((byte)(248));
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(((ushort)(2))));
            }
        }

        /// <summary>
        /// An empty body, because there are no fields to send.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and marks the message Complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The GetPinPukStatus function is used to request status of the pin/puk from a supervisor.
    /// </summary>
    [Brimeto.Types.Response()]
    class GetPinPukStatus_Response : Brimeto.Types.Devices.DeviceResponse<GetPinPukStatus_Response>
    {
        /// <summary>
        /// The GetPinPukStatus function's ID.
        /// </summary>
        public const byte Id = 2;

        /// <summary>
        /// A default instance reports Invalid with a fresh counter until a reply is parsed.
        /// </summary>
        private PinPukStatus status_;

        private Brimeto.Types.TU8 triesRemaining_;

        /// <summary>
        /// Constructor
        /// </summary>
        public GetPinPukStatus_Response()
        {
            status_ = PinPukStatus.Invalid;
            triesRemaining_ = new Brimeto.Types.TU8();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="status">The Pin/Puk Status</param>
        /// <param name="triesRemaining">Number of tries remaining</param>
        public GetPinPukStatus_Response(PinPukStatus status, Brimeto.Types.TU8 triesRemaining)
        {
            status_ = status;
            triesRemaining_ = triesRemaining;
        }

        /// <summary>
        /// The Pin/Puk Status
        /// </summary>
        public PinPukStatus Status
        {
            get
            {
                return status_;
            }
            set
            {
                status_ = value;
            }
        }

        /// <summary>
        /// Number of tries remaining
        /// </summary>
        public Brimeto.Types.TU8 TriesRemaining
        {
            get
            {
                return triesRemaining_;
            }
            set
            {
                triesRemaining_ = value;
            }
        }

        /// <summary>
        /// Is this communication internal.  Only used for registered functions.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetPinPukStatus";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return ((byte)(248));
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(((ushort)(2))));
            }
        }

        /// <summary>
        /// The order is fixed: the status enum first, then the tries counter. ParseBinaryStream
        /// reads them in the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum goes through the shared enum helper, so its width on the wire is set
                // there and not by PinPukStatus's underlying type here.
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<PinPukStatus>(status_, writer);
                triesRemaining_.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The cast is needed because ReadEnum's result is converted to PinPukStatus before
                // assignment. A wire value with no named member still gets stored, since a cast to
                // an enum does not check the value.
                status_ = ((PinPukStatus)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<PinPukStatus>(reader)));
                // The counter is a single unsigned byte field, so it holds 0 to 255.
                Globals.UnPack<Brimeto.Types.TU8>(reader, out triesRemaining_);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failure partway through can leave the status updated while the counter keeps
                // its old value. The Failed status marks that state.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The GetPinPuk function retrieves the PIN and PUK codes for a device.
    /// </summary>
    [Brimeto.Types.Request()]
    class GetPinPuk_Request : Brimeto.Types.Devices.DeviceRequest<GetPinPuk_Request>
    {
        /// <summary>
        /// The GetPinPuk function's ID.
        /// </summary>
        public const byte Id = 3;

        /// <summary>
        /// Constructor
        /// </summary>
        public GetPinPuk_Request()
        {
        }

        /// <summary>
        /// Is this communication internal.  Only used for registered functions.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetPinPuk";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return ((byte)(248));
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(((ushort)(2))));
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and marks the message Complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The GetPinPuk function retrieves the PIN and PUK codes for a device.
    /// </summary>
    [Brimeto.Types.Response()]
    class GetPinPuk_Response : Brimeto.Types.Devices.DeviceResponse<GetPinPuk_Response>
    {
        /// <summary>
        /// The GetPinPuk function's ID.
        /// </summary>
        public const byte Id = 3;

        /// <summary>
        /// PIN and PUK are separate strings, written PIN first and then PUK.
        /// </summary>
        private Brimeto.Types.TStringA pin_;

        private Brimeto.Types.TStringA puk_;

        /// <summary>
        /// Constructor
        /// </summary>
        public GetPinPuk_Response()
        {
            // Both start from empty string objects rather than null, so a default response can be
            // written without throwing.
            pin_ = new Brimeto.Types.TStringA();
            puk_ = new Brimeto.Types.TStringA();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pin">Device pin.</param>
        /// <param name="puk">Device puk.</param>
        public GetPinPuk_Response(Brimeto.Types.TStringA pin, Brimeto.Types.TStringA puk)
        {
            // The given instances are stored as they are. A null throws when the response is
            // written.
            pin_ = pin;
            puk_ = puk;
        }

        /// <summary>
        /// Device pin.
        /// </summary>
        public Brimeto.Types.TStringA Pin
        {
            get
            {
                return pin_;
            }
            set
            {
                pin_ = value;
            }
        }

        /// <summary>
        /// Device puk.
        /// </summary>
        public Brimeto.Types.TStringA Puk
        {
            get
            {
                return puk_;
            }
            set
            {
                puk_ = value;
            }
        }

        /// <summary>
        /// Is this communication internal.  Only used for registered functions.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetPinPuk";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return ((byte)(248));
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return ((Brimeto.Types.TU16)(((ushort)(2))));
            }
        }

        /// <summary>
        /// The order is PIN and then PUK, with each string's own encoding marking where it ends. A
        /// reader must take them in the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                pin_.ToBinaryStream(writer);
                puk_.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
