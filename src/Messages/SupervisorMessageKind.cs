namespace Messages
{
	/// <summary>
	/// The kind of a message from the supervisor, given by the code of the message it carries.
	/// </summary>
	internal enum SupervisorMessageKind : byte
	{
		Response = NetworkMessage.KindCode,
		Status = ServerMessage.KindCode,
		StateChanged = StateChangeMessage.KindCode,
		Alert = SessionMessage.KindCode,
		Notification = DeviceStateChangeMessage.KindCode
	}
}
