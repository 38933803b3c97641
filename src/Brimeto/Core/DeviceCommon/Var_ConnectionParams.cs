/*
 * Carries a single TStringA TCP/IP address as variable 517 in category 16, using the same
 * serialize, parse and equality pattern as the other variables here. The address writes itself
 * through its own ToBinaryStream and is read back with Globals.UnPack. ParseBinaryStream marks
 * Parsed Complete only once that read returns. On an exception it marks Failed and rethrows.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core.Exceptions;

namespace Brimeto.Core.DeviceCommon
{
    [VariableAttribute()]
	internal class Var_ConnectionParams : VariableType
	{

        #region Constructors ...

        public Var_ConnectionParams()
        {
            // Defaults to the loopback address, so a new instance has an address to serialize
            // without any setup.
            tcpIpAddr = new TStringA("127.0.0.1");
        }

        public Var_ConnectionParams(TStringA tcpIpAddr)
        {
            this.tcpIpAddr = tcpIpAddr;
        }

        #endregion

        #region Public data types ...

        TStringA tcpIpAddr;
        public TStringA TcpIpAddr
        {
            get { return tcpIpAddr; }
            set { tcpIpAddr = value; }
        }

        #endregion

        #region VariableType methods and data types ...
        
        public override ushort Variable_Id
        {
            get { return VariableId; }
        }

        public const ushort VariableId = 517;

        public override ushort Category
        {
            get { return 16; }     // From XNP spec : Category.
        }

        public override byte Func_InterfaceId
        {
            get { return 2; }    // From Var_VersionInfo.  It originates from XNP spec: Function.
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(Var_ConnectionParams))
            {
                Var_ConnectionParams cmp = (Var_ConnectionParams)obj;
                // Equals is called on this instance's address, so this instance must hold a
                // non-null address; the other one's field is only passed as the argument.
                if (!tcpIpAddr.Equals(cmp.tcpIpAddr))
                    return false;
               return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(Var_ConnectionParams a, Var_ConnectionParams b)
        {
            // Two nulls are equal and exactly one null is unequal; only two non-null operands
            // reach Equals.
            if ((object)a == null || (object)b == null) if(((object)a == null) && ((object)b == null)) return true; else return false;
            return a.Equals(b);
        }
        public static bool operator !=(Var_ConnectionParams a, Var_ConnectionParams b)
        {
            return !(a == b);
        }
        #endregion

        #region ToBinaryStream and ParseBinaryStream ...

        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				tcpIpAddr.ToBinaryStream(writer);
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
				// This reads back exactly what ToBinaryStream wrote, so the address's encoding
				// must match on both sides.
				Globals.UnPack(reader, out tcpIpAddr);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
