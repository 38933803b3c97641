namespace Brimeto.Core.Supervisor
{
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.CommonTypes;

/// <summary>
/// TIC class to represent the client connected for logging
/// </summary>
[Brimeto.Types.Data]
internal class ClientInfo : Brimeto.Types.Devices.DeviceValueType
{
	/// <summary>
	/// TWM address
	/// </summary>
	private Brimeto.Types.TU16 address;

	/// <summary>
	/// TWM Name string
	/// </summary>
	private Brimeto.Types.TStringA name;

	/// <summary>
	/// TWM accesslevel
	/// </summary>
	private Brimeto.Core.CommonTypes.InstrumentAccessLevel accessLevel;

	/// <summary>
	/// TWM registration list
	/// </summary>
	private Brimeto.Types.TArray<Brimeto.Types.TU16> registeredToDevices;

	/// <summary>
	/// Brimeto.Core.Supervisor.ClientInfo type ID
	/// </summary>
	public const ushort TypeId = 35969;

	/// <summary>
	///  Initialises a new instance of the ClientInfo class.
	/// </summary>
	public ClientInfo()
	{
		// A fresh record starts with the lowest access level, Locked, and empty value objects, so
		// it can be serialized before any field is set.
		this.address = new Brimeto.Types.TU16();
		this.name = new Brimeto.Types.TStringA();
		this.accessLevel = Brimeto.Core.CommonTypes.InstrumentAccessLevel.Locked;
		this.registeredToDevices = new Brimeto.Types.TArray<Brimeto.Types.TU16>();
	}

	/// <summary>
	///  Initialises a new instance of the ClientInfo class.
	/// </summary>
	public ClientInfo(Brimeto.Types.TU16 address, Brimeto.Types.TStringA name, Brimeto.Core.CommonTypes.InstrumentAccessLevel accessLevel, Brimeto.Types.TArray<Brimeto.Types.TU16> registeredToDevices)
	{
		// The arguments are stored as given, not copied, so the caller and this record share the
		// same objects. A null argument makes Equals and ToBinaryStream throw later.
		this.address = address;
		this.accessLevel = accessLevel;
		this.registeredToDevices = registeredToDevices;
		this.name = name;
	}

	#region Properties

	/// <summary>
	/// Gets or sets the Address TWM address
	/// </summary>
	public Brimeto.Types.TU16 Address
	{
		get 
		{
			return this.address;
		}

		set 
		{
			this.address = value;
		}
	}

	/// <summary>
	/// Gets or sets the Name TWM Name string
	/// </summary>
	public Brimeto.Types.TStringA Name
	{
		get 
		{
			return this.name;
		}

		set 
		{
			this.name = value;
		}
	}

	/// <summary>
	/// Gets or sets the AccessLevel TWM accesslevel
	/// </summary>
	public Brimeto.Core.CommonTypes.InstrumentAccessLevel AccessLevel
	{
		get 
		{
			return this.accessLevel;
		}

		set 
		{
			this.accessLevel = value;
		}
	}

	/// <summary>
	/// Gets or sets the RegisteredToDevices TWM registration list
	/// </summary>
	public Brimeto.Types.TU16[] RegisteredToDevices
	{
		get 
		{
			// The cast converts the wrapped array into a plain TU16 array. Whether the result
			// shares storage with the field depends on the TArray conversion.
			return ((Brimeto.Types.TU16[])(this.registeredToDevices));
		}

		set 
		{
			this.registeredToDevices = ((Brimeto.Types.TArray<Brimeto.Types.TU16>)value);
		}
	}

	/// <summary>
	/// Gets the type ID of the Brimeto.Core.Supervisor.ClientInfo type
	/// </summary>
	public override ushort Type_Id
	{
		get 
		{
			return 35969;
		}
	}

	#endregion

	#region Methods

	/// <summary>
	/// Returns the hash code of the object.
	/// </summary>
	public override int GetHashCode()
	{
		// Every instance hashes to zero. This keeps value equality consistent with hashing,
		// because fields can change after insertion, but all entries fall into one bucket.
		return 0;
	}

	/// <summary>
	/// Returns a value indicating if the Brimeto.Core.Supervisor.ClientInfo object 
	/// is equal to another object.
	/// </summary>
	public override bool Equals(object obj)
	{
		if ((obj == null))
		{
			return false;
		}

		// An object of another type, including a derived type, is not compared field by field. It
		// falls back to the base comparison instead.
		if ((obj.GetType() != typeof(ClientInfo)))
		{
			return base.Equals(obj);
		}

		ClientInfo other = ((ClientInfo)(obj));
		if ((this.address.Equals(other.address) == false))
		{
			return false;
		}

		if ((this.name.Equals(other.name) == false))
		{
			return false;
		}

		if ((this.accessLevel.Equals(other.accessLevel) == false))
		{
			return false;
		}

		if ((this.registeredToDevices.Equals(other.registeredToDevices) == false))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Compares two Brimeto.Core.Supervisor.ClientInfo objects for 
	/// equalness.
	/// </summary>
	public static bool operator== (ClientInfo a, ClientInfo b)
	{
		// Two nulls are equal. A null on the left against a non-null on the right is unequal. A
		// non-null left hands off to Equals, which returns false for a null right.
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
	/// Compares two Brimeto.Core.Supervisor.ClientInfo objects for 
	/// unequalness.
	/// </summary>
	public static bool operator!= (ClientInfo a, ClientInfo b)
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
			// The field order here is the wire layout. ParseBinaryStream reads the fields back in
			// exactly this order, so the two methods must change together.
			this.address.ToBinaryStream(writer);
			this.name.ToBinaryStream(writer);
			Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<Brimeto.Core.CommonTypes.InstrumentAccessLevel>(this.accessLevel, writer);
			this.registeredToDevices.ToBinaryStream(writer);
		}
		catch (System.Exception)
		{
			// Rethrowing keeps the original stack trace. A partial write may already be in the
			// stream.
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
			// Fields are read in the same order as ToBinaryStream writes them. The count argument
			// is not used, so the length is fixed by the content itself.
			Brimeto.Types.Globals.UnPack<Brimeto.Types.TU16>(reader, out this.address);
			Brimeto.Types.Globals.UnPack<Brimeto.Types.TStringA>(reader, out this.name);
			this.accessLevel = ((Brimeto.Core.CommonTypes.InstrumentAccessLevel)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Core.CommonTypes.InstrumentAccessLevel>(reader)));
			Brimeto.Types.Globals.UnPack<Brimeto.Types.TArray<Brimeto.Types.TU16>>(reader, out this.registeredToDevices);
			this.Parsed = Brimeto.Types.ParsedStatus.Complete;
		}
		catch (System.Exception)
		{
			// The record is marked Failed before the exception is rethrown. Fields read before the
			// failure keep their new values.
			this.Parsed = Brimeto.Types.ParsedStatus.Failed;
			throw;
		}
	}

	#endregion
}
}
