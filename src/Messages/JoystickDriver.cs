/*
 * Exposes joystick turning through the driver: it lists two turn types, builds turn objects for
 * them, and starts or stops a device joystick turn. StartJoystick and StopJoystick each run their
 * device calls after driver.BeginOperation, and call ExitBusyState in finally so it runs on every
 * exit. Both move the inherited TurningState through Busy, AcquireCancelRequested, Idle or Error.
 * UpdateTurningState sets Idle or Error from a success flag.
 */
using System;
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Joystick;
using TorvaDor.Interfaces.Joystick;

namespace Messages
{
	internal class JoystickDriver : SsiJoystickBase
	{
		private readonly VisionDriver driver;

		public JoystickDriver(VisionDriver driver)
		{
			this.driver = driver;
		}

		public override IEnumerable<JoystickTurnType> ListSupportedTurnTypes()
		{
			yield return JoystickTurnType.Turn;
			yield return JoystickTurnType.Direction;
		}

		public override IJoystickTurn CreateTurn(JoystickTurnType turnType)
		{
			// Any type rejected by IsSupported gives ArgumentException before the device is
			// touched.
			if (!this.IsSupported(turnType))
			{
				throw new ArgumentException("Unsupported turn type. Use ListAllTurnTypes() to get supported types.", "turnType");
			}
			// Direction gives a variable-direction turn and Turn gives a preset-direction turn.
			// Both are built from the same device value BoresightY.
			if (turnType != JoystickTurnType.Direction)
			{
				if (turnType == JoystickTurnType.Turn)
				{
					return new JoystickTurnPresetDirection(this.driver.Device.BoresightY);
				}
				// Reached only for a type that IsSupported accepts but that is neither Turn nor
				// Direction.
				throw new ArgumentOutOfRangeException(turnType.ToString());
			}
			else
			{
				return new JoystickTurnVariableDirection(this.driver.Device.BoresightY);
			}
		}

		public override void StartJoystick(IJoystickTurn turn)
		{
			if (turn == null)
			{
				throw new ArgumentNullException("turn");
			}
			if (!this.IsSupported(turn.Type))
			{
				throw new ArgumentException("Unsupported turn parameter", "turn");
			}
			// Paired with ExitBusyState in finally, so the busy state is left even when a catch
			// block runs.
			this.driver.BeginOperation("StartJoystick");
			try
			{
				double num;
				double num2;
				// The mapping depends on the current reading from IsOnFace1, so it is done inside the
				// operation.
				SsiJoystickBase.MapJoystickTurnToDirection(turn, this.driver.Device.IsOnFace1(), out num, out num2);
				// The state is Busy only while StartJoystickTurn runs and returns to Idle once the
				// call returns.
				this.TurningState = TurningState.Busy;
				this.driver.Device.StartJoystickTurn(num, num2);
				this.TurningState = TurningState.Idle;
			}
			catch (NotConnectedException e)
			{
				// A lost connection resets the state to Idle, while any other exception below sets
				// Error.
				this.TurningState = TurningState.Idle;
				this.driver.LogAndThrowException(Logger.GetMethodName("StartJoystick"), e, "", "");
			}
			catch (Exception e2)
			{
				this.TurningState = TurningState.Error;
				this.driver.LogAndThrowException(Logger.GetMethodName("StartJoystick"), e2, "", "");
			}
			finally
			{
				this.driver.ExitBusyState();
			}
		}

		/// <summary>
		/// Sets Idle on success and Error on failure, writing only when the state differs. For
		/// example, succeeded=false while Busy gives Error.
		/// </summary>
		internal void UpdateTurningState(bool succeeded)
		{
			if (succeeded && this.TurningState != TurningState.Idle)
			{
				this.TurningState = TurningState.Idle;
			}
			if (!succeeded && this.TurningState != TurningState.Error)
			{
				this.TurningState = TurningState.Error;
			}
		}

		public override void StopJoystick()
		{
			this.driver.BeginOperation("StopJoystick");
			try
			{
				// Captured before the state is overwritten: an earlier Error selects
				// CancelJoystickTurn, and any other state selects StopJoystickTurn.
				bool flag = this.TurningState != TurningState.Error;
				this.TurningState = TurningState.AcquireCancelRequested;
				if (flag)
				{
					this.driver.Device.StopJoystickTurn();
				}
				else
				{
					this.driver.Device.CancelJoystickTurn();
				}
				this.TurningState = TurningState.Idle;
			}
			catch (NotConnectedException e)
			{
				// A lost connection while stopping sets Error, whereas any other exception below
				// sets Idle.
				this.TurningState = TurningState.Error;
				this.driver.LogAndThrowException(Logger.GetMethodName("StopJoystick"), e, "", "");
			}
			catch (Exception e2)
			{
				this.TurningState = TurningState.Idle;
				this.driver.LogAndThrowException(Logger.GetMethodName("StopJoystick"), e2, "", "");
			}
			finally
			{
				this.driver.ExitBusyState();
			}
		}
	}
}
