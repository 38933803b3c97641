/*
 * Carries a request status, an optional snapshot message and an attempt count, and reports success
 * only when the status is Ok.
 */
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	internal class StatusResponse : IOperationResult
	{
		private RequestStatus requestStatus;

		private SnapshotMessage outcome;

		private byte attempts;

		public RequestStatus Status
		{
			get
			{
				return requestStatus;
			}
			protected set
			{
				requestStatus = value;
			}
		}

		public SnapshotMessage Outcome
		{
			get
			{
				return outcome;
			}
			protected set
			{
				outcome = value;
			}
		}

		public byte Attempts
		{
			get
			{
				return attempts;
			}
			set
			{
				attempts = value;
			}
		}

		public bool Succeeded => Status == RequestStatus.Ok;

		/// <summary>
		/// Uses the zero value of RequestStatus, with no outcome and zero attempts.
		/// </summary>
		public StatusResponse()
			: this(default(RequestStatus), null, 0)
		{
		}

		/// <summary>
		/// Takes the attempt count from record.Extra narrowed to byte; a null record throws before
		/// any field is set.
		/// </summary>
		public StatusResponse(SessionRecord record)
			: this(record.Status, null, (byte)record.Extra)
		{
		}

		public StatusResponse(RequestStatus code)
			: this(code, null, 0)
		{
		}

		public StatusResponse(RequestStatus code, SnapshotMessage outcome)
			: this(code, outcome, 0)
		{
		}

		public StatusResponse(RequestStatus code, SnapshotMessage outcome, byte attempts)
		{
			Status = code;
			Outcome = outcome;
			Attempts = attempts;
		}

		/// <summary>
		/// Shows the outcome header and body only when an outcome exists, for example "[2] [Ok]"
		/// without one.
		/// </summary>
		public override string ToString()
		{
			if (Outcome != null)
			{
				return $"[{Attempts}] [{Status}, {Outcome.Header}, {Outcome.Body}]";
			}
			return $"[{Attempts}] [{Status}]";
		}
	}
}
