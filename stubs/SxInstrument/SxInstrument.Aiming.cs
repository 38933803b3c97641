// The SX-Series stand-in instrument's aiming: face change and joystick turns move the telescope.
using System;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		// The joystick's fastest turn (rad/s), the rates it turns at (horizontal, vertical) and
		// since when; null while it stands.
		private const double MaxTurnRate = 0.8;

		private double[] joystickRates;

		private DateTime joystickStart;

		private ValueWrapper Aiming(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case ChangeFaceRequest _:
				horizontal = Normalize(horizontal + Math.PI);
				vertical = Normalize(2 * Math.PI - vertical);
				client.Raised.Add(new ChangeFaceCompleteMessage());
				return new ChangeFaceResponse();
			case JoystickTurnRadPerSecCommand2 turn:
				StopJoystick(null);
				joystickRates = new[] { (double)turn.FirstTurnRate, (double)turn.SecondTurnRate };
				joystickStart = DateTime.UtcNow;
				return new JoystickTurnRadPerSecResponse();
			}
			return null;
		}

		// Stops a joystick turn: the telescope has turned at its rates since the turn began.
		private void StopJoystick(Client client)
		{
			if (joystickRates != null)
			{
				double seconds = (DateTime.UtcNow - joystickStart).TotalSeconds;
				horizontal = Normalize(horizontal + joystickRates[0] * seconds);
				vertical = Normalize(vertical + joystickRates[1] * seconds);
				joystickRates = null;
				client?.Raised.Add(new JoystickTurnCompleteMessage());
			}
		}
	}
}
