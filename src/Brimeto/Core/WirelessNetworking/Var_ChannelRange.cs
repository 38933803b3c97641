/*
 * Holds a set of TU16 channel values for one radio frequency, together with a single server
 * channel, as device variable 0xFD02 in category 16. ParseBinaryStream decodes it from a device
 * stream in a fixed order: the frequency enum, then the channel array, then the server channel.
 * Equality compares all three fields, and the == and != operators handle nulls before routing
 * through Equals.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.Xml.Serialization;

namespace Brimeto.Core.WirelessNetworking
{
    [Variable]
    partial class Var_ChannelRange : VariableType
    {
        #region private members
        /// <summary>
        /// Starts as Invalid, with an empty-constructed channel array, until parsing or a setter
        /// fills the fields in.
        /// </summary>
        private RadioFrequency _Frequency = RadioFrequency.Invalid;
        private TArray<TU16> _Channels = new TArray<TU16>();
        private TU16 _ServerChannel = new TU16();
        #endregion private members
        #region public members
        /// <summary>
        /// 64770 is 0xFD02, the value Variable_Id returns; its high byte 0xFD equals the interface
        /// id 253.
        /// </summary>
        public const ushort VariableId = 64770;
        #endregion public members

        #region constructors

        public Var_ChannelRange() // empty constructor
        {
        }
        
        public Var_ChannelRange( 
            RadioFrequency frequency
            , TArray<TU16> channels
            , TU16 serverChannel
            )
        {
            this._Frequency = frequency;
            this._Channels = channels;
            this._ServerChannel = serverChannel;
        }
        #endregion constructors

        #region public properties
        public RadioFrequency Frequency
        {
            get { return this._Frequency; }
            set { this._Frequency = value; }
        }


        /// <summary>
        /// Converts between the stored TArray and a plain TU16 array in both directions, using the
        /// conversions that TArray defines.
        /// </summary>
        public TU16[] Channels
        {
            get { return (TU16[])this._Channels; }
            set { this._Channels = (TArray<TU16>)value; }
        }


        public TU16 ServerChannel
        {
            get { return this._ServerChannel; }
            set { this._ServerChannel = value; }
        }


        #endregion public properties
        #region Core Overrides
        public override ushort Variable_Id
        {
            get { return 0xFD02; }
        }

        public override ushort Category
        {
            get { return 16; }
        }
        
        public override byte Func_InterfaceId
        {
            get { return 253; }
        }

        #endregion Core Overrides

        #region Serialization Methods
        /// <summary>
        /// Returns a constant, so instances that Equals calls equal always share a hash code,
        /// whatever their field values.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }        

        public override Boolean Equals(object obj) 
        {
            if (obj == null)
                return false;

            // An object of any other type, derived types included, is judged by the base Equals
            // rather than field by field.
            if (!(obj.GetType() == typeof(Var_ChannelRange)))
                return base.Equals(obj);

            var rhs = (Var_ChannelRange)obj;

            return this._Frequency.Equals( (RadioFrequency)rhs._Frequency) 
            && this._Channels.Equals( rhs._Channels) 
            && this._ServerChannel.Equals( (object)rhs._ServerChannel)
;
        }

        /// <summary>
        /// The casts to object stop this operator from calling itself. Two nulls are equal, and a
        /// null on the left alone is not. Otherwise Equals decides, and it returns false when the
        /// right side is null.
        /// </summary>
        public static Boolean operator==(Var_ChannelRange a, Var_ChannelRange b)
        {
            if ((object)a == null)
            {
                if ((object)b == null)
                    return true;

                return false;
            }
            else
                return a.Equals((object)b);
        }

        public static Boolean operator!=(Var_ChannelRange a, Var_ChannelRange b)
        {
            return !(a == b);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _Frequency = (RadioFrequency)CalrivoSerializeRoot.ReadEnum<RadioFrequency>(reader);
                

                Globals.UnPack<TArray<TU16>>(reader, out _Channels);
                
                
                Globals.UnPack<TU16>(reader, out _ServerChannel);
                

                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // A failure partway through leaves earlier fields replaced, for example a new
                // _Frequency beside the old channel array, while Parsed records Failed and the
                // exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization Methods
    }
}
