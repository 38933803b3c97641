namespace Brimeto.Core.Supervisor
{
using System;
using System.IO;
using Brimeto.Types.Devices;

/// <summary>
/// TIC class to represent a message logged for a connected client
/// </summary>
[Brimeto.Types.Data]
internal class TrafficLogClient : Brimeto.Types.Devices.DeviceValueType
{
	/// <summary>
	/// client information
	/// </summary>
	private ClientInfo from;

	/// <summary>
	/// address of device to
	/// </summary>
	private DeviceInfo to;

	/// <summary>
	/// XNP header information
	/// </summary>
	private Brimeto.Core.XnpProtocol.XnpHeader xnpHead;

	/// <summary>
	/// fctn interface header information
	/// </summary>
	private Brimeto.Core.XnpProtocol.FiHeader fiHead;

	/// <summary>
	/// message data
	/// </summary>
	private Brimeto.Types.TBlob message;
	
	/// <summary>
	/// Brimeto.Core.Supervisor.TrafficLogClient type ID
	/// </summary>
	public const ushort TypeId = 21633;

	/// <summary>
	///  Initialises a new instance of the TrafficLogClient class.
	/// </summary>
	public TrafficLogClient()
	{
		// The default sender is a ClientInfo with Locked access, and every part is non-null, so
		// the record can be written straight away.
		this.from = new ClientInfo();
		this.to = new DeviceInfo();
		this.xnpHead = new Brimeto.Core.XnpProtocol.XnpHeader();
		this.fiHead = new Brimeto.Core.XnpProtocol.FiHeader();
		this.message = new Brimeto.Types.TBlob();
	}

	/// <summary>
	///  Initialises a new instance of the TrafficLogClient class.
	/// </summary>
	public TrafficLogClient(ClientInfo from, DeviceInfo to, Brimeto.Core.XnpProtocol.XnpHeader xnpHead, Brimeto.Core.XnpProtocol.FiHeader fiHead, Brimeto.Types.TBlob message)
	{
		// These references are stored without copying. Later changes to a passed-in ClientInfo or
		// header therefore show up in this record, and a null makes Equals and ToBinaryStream
		// throw.
		this.from = from;
		this.to = to;
		this.xnpHead = xnpHead;
		this.fiHead = fiHead;
		this.message = message;
	}
	
	#region Properties
	
	/// <summary>
	/// Gets or sets the From client information
	/// </summary>
	public ClientInfo From
	{
		get 
		{
			return this.from;
		}

		set 
		{
			this.from = value;
		}
	}

	/// <summary>
	/// Gets or sets the To address of device to
	/// </summary>
	public DeviceInfo To
	{
		get 
		{
			return this.to;
		}

		set 
		{
			this.to = value;
		}
	}

	/// <summary>
	/// Gets or sets the XnpHead XNP header information
	/// </summary>
	public Brimeto.Core.XnpProtocol.XnpHeader XnpHead
	{
		get 
		{
			return this.xnpHead;
		}

		set 
		{
			this.xnpHead = value;
		}
	}

	/// <summary>
	/// Gets or sets the FiHead fctn interface header information
	/// </summary>
	public Brimeto.Core.XnpProtocol.FiHeader FiHead
	{
		get 
		{
			return this.fiHead;
		}

		set 
		{
			this.fiHead = value;
		}
	}

	/// <summary>
	/// Gets or sets the Message message data
	/// </summary>
	public Brimeto.Types.TBlob Message
	{
		get 
		{
			return this.message;
		}

		set 
		{
			this.message = value;
		}
	}

	/// <summary>
	/// Gets the type ID of the Brimeto.Core.Supervisor.TrafficLogClient type
	/// </summary>
	public override ushort Type_Id
	{
		get 
		{
			return 21633;
		}
	}

	#endregion

	#region Methods

	/// <summary>
	/// Returns the hash code of the object.
	/// </summary>
	public override int GetHashCode()
	{
		// A constant hash code matches the value-based Equals even while fields change. The cost
		// is that hashed collections degrade to linear search.
		return 0;
	}

	/// <summary>
	/// Returns a value indicating if the Brimeto.Core.Supervisor.TrafficLogClient object 
	/// is equal to another object.
	/// </summary>
	public override bool Equals(object obj)
	{
		if ((obj == null))
		{
			return false;
		}

		// Only an exact TrafficLogClient is compared field by field. Any other type falls back to
		// the base Equals.
		if ((obj.GetType() != typeof(TrafficLogClient)))
		{
			return base.Equals(obj);
		}

		TrafficLogClient other = ((TrafficLogClient)(obj));
		// The comparison is by value down the tree: From uses ClientInfo.Equals, which checks
		// address, name, access level and the device list.
		if ((this.from.Equals(other.from) == false))
		{
			return false;
		}

		if ((this.to.Equals(other.to) == false))
		{
			return false;
		}

		if ((this.xnpHead.Equals(other.xnpHead) == false))
		{
			return false;
		}

		if ((this.fiHead.Equals(other.fiHead) == false))
		{
			return false;
		}

		if ((this.message.Equals(other.message) == false))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Compares two Brimeto.Core.Supervisor.TrafficLogClient objects for 
	/// equalness.
	/// </summary>
	public static bool operator== (TrafficLogClient a, TrafficLogClient b)
	{
		// Both operands null gives true. A null on only one side gives false.
		if (((object)(a) == null))
		{
			if (((object)(b) == null))
			{
				return true;
			}
		}

		if (((object)(a) != null))
		{
			return a.Equals(b);
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Compares two Brimeto.Core.Supervisor.TrafficLogClient objects for 
	/// unequalness.
	/// </summary>
	public static bool operator!= (TrafficLogClient a, TrafficLogClient b)
	{
		return (a == b) == false;
	}

	/// <summary>
	/// Serializes the object to a binary stream.
	/// </summary>
	public override void ToBinaryStream(System.IO.BinaryWriter writer)
	{
		try
		{
			// This order, client, target device, XNP header, function interface header and then
			// payload, is the stream layout. It must match the read order in ParseBinaryStream.
			this.from.ToBinaryStream(writer);
			this.to.ToBinaryStream(writer);
			this.xnpHead.ToBinaryStream(writer);
			this.fiHead.ToBinaryStream(writer);
			this.message.ToBinaryStream(writer);
		}
		catch (System.Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Parses data from a binary stream.
	/// </summary>
	public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
	{
		try
		{
			// Each nested object replaces the field with a newly unpacked instance in write order,
			// so objects shared through the constructor are no longer referenced after a parse.
			Brimeto.Types.Globals.UnPack<ClientInfo>(reader, out this.from);
			Brimeto.Types.Globals.UnPack<DeviceInfo>(reader, out this.to);
			Brimeto.Types.Globals.UnPack<Brimeto.Core.XnpProtocol.XnpHeader>(reader, out this.xnpHead);
			Brimeto.Types.Globals.UnPack<Brimeto.Core.XnpProtocol.FiHeader>(reader, out this.fiHead);
			Brimeto.Types.Globals.UnPack<Brimeto.Types.TBlob>(reader, out this.message);
			this.Parsed = Brimeto.Types.ParsedStatus.Complete;
		}
		catch (System.Exception)
		{
			// On any read error the status becomes Failed and the exception propagates. Fields
			// read before the error stay replaced.
			this.Parsed = Brimeto.Types.ParsedStatus.Failed;
			throw;
		}
	}

	#endregion
}
}
