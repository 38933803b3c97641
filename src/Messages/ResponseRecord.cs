using Brimeto.Core.XnpProtocol;

namespace Messages
{
	/// <summary>
	/// Wraps a session record with an optional snapshot; IsDefault is always false.
	/// </summary>
	internal class ResponseRecord : ValueWrapper, ITypedItem, IValueMarker
	{
		private SessionRecord sessionRecord;

		private SnapshotMessage snapshot;

		public SessionRecord Value
		{
			get
			{
				return sessionRecord;
			}
			protected set
			{
				sessionRecord = value;
			}
		}

		public SnapshotMessage Detail
		{
			get
			{
				return snapshot;
			}
			protected set
			{
				snapshot = value;
			}
		}

		/// <summary>
		/// Throws when built with the parameterless constructor, since Value is then null.
		/// </summary>
		public bool IsOk => Value.Status == RequestStatus.Ok;

		public override bool IsDefault => false;

		public override SelectionMode Address => SelectionMode.Three;

		/// <summary>
		/// An error event is told by its record's status, not by a function of its own, so it
		/// has no port, label or level.
		/// </summary>
		public override byte Port => 0;

		public override string Label => string.Empty;

		public override byte Level => 0;

		public ResponseRecord()
			: this(null, null)
		{
		}

		public ResponseRecord(SessionRecord record)
			: this(record, null)
		{
		}

		public ResponseRecord(SessionRecord record, SnapshotMessage detail)
		{
			Value = record;
			Detail = detail;
		}

		/// <summary>
		/// The header is printed as its numeric byte value, and the no-detail branch still
		/// dereferences Value.
		/// </summary>
		public override string ToString()
		{
			if (Detail != null)
			{
				return $"[{Value.Status}, {(byte)Detail.Header}] {Detail.Body}";
			}
			return $"[{Value.Status}] No additional info.";
		}
	}
}
