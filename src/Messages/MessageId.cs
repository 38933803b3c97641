using System;

namespace Messages
{
	/// <summary>
	/// A protocol specification, a name and its version. An assembly carries at most one to tell
	/// which protocol version it is built for.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	internal class MessageId : Attribute
	{
		public string Name { get; }

		public int Version { get; }

		public MessageId(string name, int version)
		{
			Name = name;
			Version = version;
		}
	}
}
