/*
 * Abstract joystick driver base. It keeps the turning state and raises TurningStateChanged
 * whenever a subclass sets it, and it answers support checks from the subclass's list of turn
 * types. It wraps the subclass's synchronous StartJoystick and StopJoystick in Begin/End pairs
 * through AsyncHelper. Subclasses also get a helper that turns a variable or preset turn into
 * horizontal and vertical speeds, with the vertical sign flipped when not on face 1.
 */
namespace TorvaDor.DriverCommon.Interfaces.Joystick
{
	public abstract class SsiJoystickBase : TorvaDor.Interfaces.Joystick.ISsiJoystick, TorvaDor.ISsiInterface
	{
		/// <summary>
		/// Starts as Stopped and is changed only through the protected TurningState setter, which
		/// also notifies listeners.
		/// </summary>
		private TorvaDor.Interfaces.Joystick.TurningState turningState;

		protected SsiJoystickBase()
		{
			turningState = TorvaDor.Interfaces.Joystick.TurningState.Stopped;
		}

		public  virtual event System.EventHandler<TorvaDor.Interfaces.Joystick.TurningStateChangedEventArgs> TurningStateChanged;

		public virtual TorvaDor.Interfaces.Joystick.TurningState TurningState
		{
			get { return turningState; }
			protected set
			{
				// The field is written before the event is raised, so handlers that read
				// TurningState see the new value. The event fires on every set, even when the
				// value is unchanged.
				turningState = value;
				OnTurningStateChanged(this, new TorvaDor.Interfaces.Joystick.TurningStateChangedEventArgs(value));
			}
		}

		private void OnTurningStateChanged(object sender, TorvaDor.Interfaces.Joystick.TurningStateChangedEventArgs e)
		{
			// Copying the delegate to a local keeps it from becoming null between the check and
			// the call if a handler is removed on another thread.
			System.EventHandler<TorvaDor.Interfaces.Joystick.TurningStateChangedEventArgs> handler = TurningStateChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	
		public  virtual bool IsSupported(TorvaDor.Interfaces.Joystick.JoystickTurnType type)
		{
			// ListSupportedTurnTypes is enumerated again on each call, so the answer follows
			// whatever the subclass lists at that moment.
			return System.Linq.Enumerable.Contains(ListSupportedTurnTypes(), type);
		}
	
		public abstract System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Joystick.JoystickTurnType> ListSupportedTurnTypes();
	
		public abstract TorvaDor.Interfaces.Joystick.IJoystickTurn CreateTurn(TorvaDor.Interfaces.Joystick.JoystickTurnType turnType);

		public virtual System.IAsyncResult BeginStartJoystick(TorvaDor.Interfaces.Joystick.IJoystickTurn turn, System.AsyncCallback callback, object state)
		{
			// StartJoystick and the turn are handed to AsyncHelper, and EndStartJoystick passes
			// the returned IAsyncResult back to AsyncHelper.EndMethod.
			return AsyncHelper.BeginMethod<TorvaDor.Interfaces.Joystick.IJoystickTurn>(StartJoystick, turn, callback, state);
		}
	
		public virtual System.IAsyncResult BeginStartJoystick(TorvaDor.Interfaces.Joystick.IJoystickTurn turn, System.AsyncCallback callback)
		{
			return BeginStartJoystick(turn, callback, null);
		}
	
		public virtual void EndStartJoystick(System.IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
	
		public abstract void StartJoystick(TorvaDor.Interfaces.Joystick.IJoystickTurn turn);
	
		public virtual System.IAsyncResult BeginStopJoystick(System.AsyncCallback callback, object state)
		{
			// StopJoystick takes no argument, so it is wrapped in an Action for the parameterless
			// BeginMethod overload.
			return AsyncHelper.BeginMethod(new System.Action(StopJoystick), callback, state);
		}
	
		public virtual System.IAsyncResult BeginStopJoystick(System.AsyncCallback callback)
		{
			return BeginStopJoystick(callback, null);
		}
	
		public virtual void EndStopJoystick(System.IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
	
		public abstract void StopJoystick();
	
		public TorvaDor.InterfaceType InterfaceType
		{
			get { return TorvaDor.InterfaceType.Joystick; }
		}

		/// <summary>
		/// Both outputs are always assigned. A variable turn passes its speeds straight through,
		/// and a preset turn gives a unit direction scaled by its Speed. For example, UpRight at
		/// speed 0.5 on face 1 gives hor 0.5 and ver -0.5.
		/// </summary>
		protected static void MapJoystickTurnToDirection(TorvaDor.Interfaces.Joystick.IJoystickTurn turn, bool isOnFace1, out double horSpeed, out double verSpeed)
		{
			switch (turn.Type)
			{
				case TorvaDor.Interfaces.Joystick.JoystickTurnType.VariableDirection:
				{
					// The cast relies on Type matching the turn's actual interface; a mismatch
					// throws InvalidCastException.
					TorvaDor.Interfaces.Joystick.IJoystickTurnVariableDirection variableTurn = (TorvaDor.Interfaces.Joystick.IJoystickTurnVariableDirection)turn;
					horSpeed = variableTurn.HorizontalSpeed;
					verSpeed = variableTurn.VerticalSpeed;
					break;
				}
				case TorvaDor.Interfaces.Joystick.JoystickTurnType.PresetDirection:
				{
					TorvaDor.Interfaces.Joystick.IJoystickTurnPresetDirection presetTurn = (TorvaDor.Interfaces.Joystick.IJoystickTurnPresetDirection)turn;
					MapPresetToDirection(presetTurn.Preset, isOnFace1, out horSpeed, out verSpeed);
					horSpeed = horSpeed * presetTurn.Speed;
					verSpeed = verSpeed * presetTurn.Speed;
					break;
				}
				// Any other turn type yields zero on both axes instead of throwing.
				default:
					horSpeed = 0d;
					verSpeed = 0d;
					break;
			}
		}

		/// <summary>
		/// Each of the eight presets maps to -1, 0 or 1 per axis, with Up as negative vertical.
		/// Diagonals are not normalised, so their combined magnitude exceeds that of a straight
		/// move. An unlisted preset throws.
		/// </summary>
		private static void MapPresetToDirection(TorvaDor.Interfaces.Joystick.DirectionPreset preset, bool isOnFace1, out double horDirection, out double verDirection)
		{
			switch (preset)
			{
				case TorvaDor.Interfaces.Joystick.DirectionPreset.Up:
					horDirection = 0d;
					verDirection = -1d;
					break;
				case TorvaDor.Interfaces.Joystick.DirectionPreset.UpRight:
					horDirection = 1d;
					verDirection = -1d;
					break;
				case TorvaDor.Interfaces.Joystick.DirectionPreset.Right:
					horDirection = 1d;
					verDirection = 0d;
					break;
				case TorvaDor.Interfaces.Joystick.DirectionPreset.DownRight:
					horDirection = 1d;
					verDirection = 1d;
					break;
				case TorvaDor.Interfaces.Joystick.DirectionPreset.Down:
					horDirection = 0d;
					verDirection = 1d;
					break;
				case TorvaDor.Interfaces.Joystick.DirectionPreset.DownLeft:
					horDirection = -1d;
					verDirection = 1d;
					break;
				case TorvaDor.Interfaces.Joystick.DirectionPreset.Left:
					horDirection = -1d;
					verDirection = 0d;
					break;
				case TorvaDor.Interfaces.Joystick.DirectionPreset.UpLeft:
					horDirection = -1d;
					verDirection = -1d;
					break;
				default:
					throw new System.ArgumentOutOfRangeException("preset");
			}

			// Off face 1 only the vertical sign flips, so Up gives vertical +1 while horizontal
			// stays as mapped.
			if (!isOnFace1)
			{
				verDirection = verDirection * -1d;
			}
		}
	}
}
