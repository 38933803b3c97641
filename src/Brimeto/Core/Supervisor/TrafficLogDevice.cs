using System;
using System.IO;
using System.Linq;

using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.Models;

namespace Brimeto.Core.Supervisor
{
   /// <summary>
   /// TrafficLogDevice is used by the TrafficLog supervisor command to send traffic log data for a device to the
   /// supervisor for logging.
   /// </summary>
	[Data]
   internal class TrafficLogDevice : DeviceValueType
   {
      #region Type_Id Marker

      /// <summary>
      /// Hides the base TypeId so this record carries its own tag, which Type_Id returns; it must
      /// stay unique among the DeviceValueType types.
      /// </summary>
      public new const UInt16 TypeId = 0x24DE;

      #endregion

      private DeviceInfo from;
      private ClientInfo to;
      private XnpHeader xnpHead;
      private FiHeader fiHead;
      private TBlob message;

      #region Constructor
		/// <summary>
		/// A simple default constructor.  Fields are constructed, but not assigned values
		/// </summary>
		public TrafficLogDevice()
      {
         // Every field starts as an empty instance so ToBinaryStream and Equals can dereference
         // them without null checks on a default-built record.
         from = new DeviceInfo();
         to = new ClientInfo();
         xnpHead = new XnpHeader();
         fiHead = new FiHeader();
         message = new TBlob();
      }

		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="from">All packets come from a device so this is the device that sourced the packet.</param>
		/// <param name="to">All packets are destined to go to a certain client.  Using a ClientHandle
		/// saves bandwidth but complicates the parse process. Normally this field would be thought of as
		/// a client that exists on the device, however in the case of supervisor devices the packet is 
		/// destined for the local client.  There are two ways to acheive that and that is to use a 
		/// ClientHandle at what would be index 15 or to put a ClientInfo with the devices backlink and the
		/// supervisor in the device field.  Both have their advantages but at this point in the protocol 
		/// design it does not matter what the destination client is since it always has to be the supervisor
		/// even when the packet is coming from the supervisor and going back again.</param>
		/// <param name="xnpHead">The Xnp header has the sizes of the fields in the packet the last field being
		/// the transaction.  If the transaction is a response then the command the response is in respond to
		/// </param>
		/// <param name="fiHead">The FI header represents the group of commands and the 'sub function' that
		/// represents a command identifier.</param>
		/// <param name="message">The message represents the specific command variables.  Commands can have
		/// different numbers of fields and each field can be a different value type.</param>
		public TrafficLogDevice(DeviceInfo from, ClientInfo to, XnpHeader xnpHead, FiHeader fiHead, TBlob message)
      {
         // The arguments are stored as given, so a null passed here makes ToBinaryStream and
         // Equals throw later.
         this.from = from;
         this.xnpHead = xnpHead;
         this.fiHead = fiHead;
         this.message = message;
         this.to = to;
      }

      #endregion Constructor

      #region Properties

      /// <summary>
      /// All data is sent from a device to the supervisor.  This field is the device of the sender
      /// </summary>
      public DeviceInfo From
      {
         get { return from; }
         set { from = value; }
      }
      /// <summary>
      /// The client that the packet is destined for.  In the case of supervisor devices it is destined
      /// for only the supervisor client.  The device to supervisor back link is not the reason for
      /// this field, rather that it is a snapshot of data as to what client responded to the packet.
      /// If the client has been disconnected, the device and/or client identifiers would have changed
      /// to something other than what is contained here.  Therefore any tracing program can still
      /// identify with relative certainty the traffic to and from this particular client.
      /// </summary>
      public ClientInfo To
      {
         get { return to; }
         set { to = value; }
      }
      /// <summary>
      /// The Xnp header has the sizes of the fields in the packet the last field being
      /// the transaction. If the transaction is a response then the transaction number 
      /// represents the original transaction number and not a new number.  So this number is 
      /// used for response correlation.  If the final field of the packet is a response
      /// it represents the 'command' that this packet is a response for.
      /// </summary>
      public XnpHeader XnpHead
      {
         get { return xnpHead; }
         set { xnpHead = value; }
      }
      /// <summary>
      /// The FI header represents the group of commands and the 'sub function' that
      /// represents a command identifier.
      /// </summary>
      public FiHeader FiHead
      {
         get { return fiHead; }
         set { fiHead = value; }
      }
      /// <summary>
      /// The message represents the specific command variables.  Commands can have
      /// different numbers of fields and each field can be a different value type.
      /// </summary>
      public TBlob Message
      {
         get { return message; }
         set { message = value; }
      }

      public override UInt16 Type_Id
      {
         get { return TypeId; }
      }
      #endregion

      #region Specialized Functions
      /// <summary>
      /// A constant hash keeps equal records on equal hashes whatever the field values are, but
      /// every instance lands in the same bucket of a hash set or dictionary.
      /// </summary>
      public override int GetHashCode()
      {
         return 0;
      }

      public override bool Equals(object obj)
      {
         if (obj == null)
            return false;

         // An object of any other type, including a subclass, is handed to the base comparison
         // instead of being compared field by field.
         if (obj.GetType() != typeof(TrafficLogDevice))
            return base.Equals(obj);

         var b = (TrafficLogDevice)obj;

         // Fields are compared in the same order they are serialized; the first mismatch ends the
         // comparison.
         if (from.Equals(b.from) == false)
            return false;

         if (to.Equals(b.to) == false)
            return false;

         if (xnpHead.Equals(b.xnpHead) == false)
            return false;

         if (fiHead.Equals(b.fiHead) == false)
            return false;

         if (message.Equals(b.message) == false)
            return false;

         return true;
      }

      public static bool operator ==(TrafficLogDevice a, TrafficLogDevice b)
      {
         // The casts to object keep these null checks from calling this operator again.
         if (((object)a == null) && ((object)b == null))
            return true;

         if ((object)a == null)
            return false;

         // When a is not null but b is, Equals returns false.
         return a.Equals(b);
      }

      public static bool operator !=(TrafficLogDevice a, TrafficLogDevice b)
      {
         // Defined through == so the two operators cannot disagree.
         return (a == b) == false;
      }

      public override void ToBinaryStream(BinaryWriter writer)
      {
         try
         {
            // The write order is the wire format: sender, destination client, XNP header, FI
            // header, payload. ParseBinaryStream reads in the same order, so the two methods must
            // change together.
            from.ToBinaryStream(writer);
            to.ToBinaryStream(writer);
            xnpHead.ToBinaryStream(writer);
            fiHead.ToBinaryStream(writer);
            message.ToBinaryStream(writer);
         }
         catch (Exception)
         {
            // The exception is rethrown unchanged, and any bytes already written stay in the
            // stream.
            throw;
         }
      }

      /// <summary>
      /// The count argument is not used; each field reads its own length from the stream.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count)
      {
         try
         {
            Globals.UnPack(reader, out from);
            Globals.UnPack(reader, out to);
            Globals.UnPack(reader, out xnpHead);
            Globals.UnPack(reader, out fiHead);
            Globals.UnPack(reader, out message);

            // Set only after all five fields have unpacked, so Complete means the whole record was
            // read.
            Parsed = ParsedStatus.Complete;
         }
         catch (Exception)
         {
            // A field that failed to unpack leaves the earlier fields already replaced. The status
            // is set before rethrowing so callers can tell that the record is partial.
            Parsed = ParsedStatus.Failed;
            throw;
         }
      }
      #endregion
   }
}
