/*
 * Simulates an instrument's pointing angles for tests. The constructor picks a random start angle,
 * distance and small offsets, then starts a thread. On each pass the thread sleeps for the timer
 * interval and, unless suspended, raises InstrumentTimerTicks and TiltChanged and moves the angle
 * by noise plus the joystick speed. TurnTo and the joystick methods write the same angle and speed
 * fields from the caller's thread, and IsBusy with busyWaitHandle lets other callers wait for a
 * move to end. Dispose sets m_IsDisposed so the loop exits, then blocks on m_DisposingEvent until
 * the thread signals that it has stopped.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Driver.MockBase.Features;
using TorvaDor.Interfaces.Tilt;

namespace TorvaDor.Driver.MockBase
{
  public abstract partial class MockSimulatorBase : IDisposable
  {
    /// <summary>
    /// Set by the timer thread after its loop ends; Dispose waits on it, so Dispose returns only
    /// once ticking has stopped.
    /// </summary>
    private readonly ManualResetEvent m_DisposingEvent = new ManualResetEvent(false);

    private readonly double m_ConstantDistance;

    private readonly double initialHorizontalAngleAdjustment;

    private readonly double m_InitialVerticalAngleCollimation;

    private double m_HorizontalAngleAdjustment;

    private SphericalAngles m_IdleAngle;

    /// <summary>
    /// The loop reads this before every sleep, so a value from SetInstrumentTimer takes effect from
    /// the next pass.
    /// </summary>
    private int m_InstrumentTimerWaitInMilliseconds = 500;

    /// <summary>
    /// Radians added to the vertical idle angle on every tick; zero leaves only the random noise.
    /// </summary>
    private double m_JoystickVerticalSpeed;

    private double m_JoystickHorizontalSpeed;

    private bool m_IsDisposed = false;

    /// <summary>
    /// Volatile because the timer thread reads it while other threads write it.
    /// </summary>
    private volatile bool m_IsSuspended;

    private volatile bool m_IsBusy;

    private readonly Random m_Rnd = new Random();

    public event EventHandler InstrumentTimerTicks;

    public event EventHandler<TiltChangedEventArgs> TiltChanged;

    public static void WaitTimeOut(int milliseconds)
    {
      Thread.Sleep(milliseconds);
    }

    protected MockSimulatorBase()
    {
      // Starts near 0 degrees horizontal and 90 degrees vertical, each moved by up to ±2.5
      // degrees, then converted to radians.
      m_IdleAngle = new SphericalAngles(
        (0 + (Rnd.NextDouble() - 0.5) * 5) / 180 * Math.PI,
        (90 + (Rnd.NextDouble() - 0.5) * 5) / 180 * Math.PI);

      // Lies between 7.5 and 12.5.
      m_ConstantDistance = 10 + (Rnd.NextDouble() - 0.5) * 5;
      // Offset within ±0.15 degrees, held in radians.
      initialHorizontalAngleAdjustment = (Rnd.NextDouble() - 0.5) * 0.3 / 180 * Math.PI;
      m_InitialVerticalAngleCollimation = (Rnd.NextDouble() - 0.5) * 0.3 / 180 * Math.PI;

      // A new Thread is a foreground thread by default, so this loop keeps the process running
      // until Dispose ends it.
      var threadHandle = new Thread(OnInstrumentTimerTicksHandler);
      threadHandle.Start();
    }

    public bool IsBusy
    {
      set
      {
        // The handle is set before the flag is cleared, so a WaitOnNoLongerBusy call that is
        // already waiting is released.
        if (!value) busyWaitHandle.Set();
        m_IsBusy = value;
      }
      get { return m_IsBusy; }
    }

    public SphericalAngles IdleAngles
    {
      get { return m_IdleAngle; }
      protected set { m_IdleAngle = value; }
    }

    protected Random Rnd
    {
      get { return m_Rnd; }
    }

    private readonly ManualResetEvent busyWaitHandle = new ManualResetEvent(false);

    public void WaitOnNoLongerBusy()
    {
      // return early if not busy
      if (!m_IsBusy) return;

      // reset wait handle and wait until released (max 20 seconds)
      busyWaitHandle.Reset();
      var isReleased = busyWaitHandle.WaitOne(20*1000);
      if (!isReleased) throw new InvalidOperationException("Mock simulator base is still blocked waiting to be released.");
    }

    protected void SuspendInstrumentTimer()
    {
      m_IsSuspended = true;
    }

    protected void ResumeInstrumentTimer()
    {
      m_IsSuspended = false;
    }

    public void TurnTo(SphericalAngles targetedAngles, System.Func<bool> cancelHandle = null)
    {
      IsBusy = true;
      do
      {
        // Wraps a difference once into the range -π to π, so the turn takes the shorter way. For
        // example, a target of 350° from 10° gives 340°, which becomes -20°.
        System.Func<double, double> normalizeAngle = angle =>
        {
          if (angle > Math.PI) angle -= 2 * Math.PI;
          else if (angle < -Math.PI) angle += 2 * Math.PI;
          return angle;
        };
        var hzDelta = normalizeAngle(targetedAngles.HorizontalAngle - m_IdleAngle.HorizontalAngle);
        var vertDelta = normalizeAngle(targetedAngles.VerticalAngle - m_IdleAngle.VerticalAngle);

        // Uses 8 steps per π of the larger delta, rounded. A 90° turn takes 4 steps of 22.5°, 200
        // ms apart. Any delta under 11.25° rounds to 0 steps.
        var maxNumberOfSteps = Math.Max(
          (int) Math.Round(Math.Abs(hzDelta) / Math.PI * 8),
          (int) Math.Round(Math.Abs(vertDelta) / Math.PI * 8));


        var isCancelled = false;

        for (var i = 0; i < maxNumberOfSteps; i++)
        {
          m_IdleAngle = SphericalAngles.Add(m_IdleAngle, hzDelta/maxNumberOfSteps, vertDelta/maxNumberOfSteps);
          WaitTimeOut(200);

          if (cancelHandle != null && (cancelHandle()))
          {
            isCancelled = true;
            break;
          }
        }

        // Even a move with no steps costs 200 ms.
        if (maxNumberOfSteps == 0) WaitTimeOut(200);

        if (isCancelled)
        {
          // IsBusy is cleared before throwing so that waiters are released.
          IsBusy = false;
          throw new OperationCanceledException("Operation has been canceled.");
        }

        // Snaps to the exact target and drops any rounding left from the summed steps.
        m_IdleAngle = targetedAngles;
      } while (false);

      IsBusy = false;
    }

    public bool IsInstrumentOnFace1()
    {
      // The instrument is on face 1 when the whole part of vertical/π is even. For example, 90°
      // gives 0 (face 1) and 200° gives 1 (face 2).
      return ((int) (m_IdleAngle.VerticalAngle/Math.PI))%2 == 0;
    }

    public void SetInstrumentTimer(int ms)
    {
      m_InstrumentTimerWaitInMilliseconds = ms;
    }

    public virtual void StartJoystick(DirectionPreset turn, int speed)
    {
      IsBusy = true;

      var isFace1 = IsInstrumentOnFace1();

      // Speed 33 or below gives 3° per tick, 66 or above gives 10°, and anything else gives 5°.
      double degreeOfMaxSpeed = 5.0;
      if (speed <= 33)
      {
        degreeOfMaxSpeed = 3.0;
      }
      else if (speed >= 66)
      {
        degreeOfMaxSpeed = 10.0;
      }
      degreeOfMaxSpeed = degreeOfMaxSpeed/180.0*Math.PI;

      int xMultiplier, yMultiplier;
      if (turn == DirectionPreset.South)
      {
        xMultiplier = 0;
        // On face 2 the vertical sign flips, so a given direction still moves the same way on
        // screen.
        yMultiplier = isFace1 ? 1 : -1;
      }
      else if (turn == DirectionPreset.SouthWest)
      {
        xMultiplier = -1;
        yMultiplier = isFace1 ? 1 : -1;
      }
      else if (turn == DirectionPreset.SouthEast)
      {
        xMultiplier = 1;
        yMultiplier = isFace1 ? 1 : -1;
      }
      else if (turn == DirectionPreset.West)
      {
        xMultiplier = -1;
        yMultiplier = 0;
      }
      else if (turn == DirectionPreset.East)
      {
        xMultiplier = 1;
        yMultiplier = 0;
      }
      else if (turn == DirectionPreset.North)
      {
        xMultiplier = 0;
        yMultiplier = isFace1 ? -1 : 1;
      }
      else if (turn == DirectionPreset.NorthWest)
      {
        xMultiplier = -1;
        yMultiplier = isFace1 ? -1 : 1;
      }
      else if (turn == DirectionPreset.NorthEast)
      {
        xMultiplier = 1;
        yMultiplier = isFace1 ? -1 : 1;
      }
      else
      {
        throw new ArgumentException("Unknown joystick turn found.");
      }
      // For example, NorthEast on face 1 at speed 50 gives +5° horizontal and -5° vertical per
      // tick.
      StartJoystick(degreeOfMaxSpeed * xMultiplier, degreeOfMaxSpeed * yMultiplier);
      IsBusy = false;
    }

    public virtual void StartJoystick(double horizontalSpeed, double verticalSpeed)
    {
      // The new speeds take effect only after this delay.
      WaitTimeOut(500);
      m_JoystickVerticalSpeed = verticalSpeed;
      m_JoystickHorizontalSpeed = horizontalSpeed;
    }

    public void StopJoystick()
    {
      IsBusy = true;
      // With both speeds at zero, the angle moves only by noise. IsBusy stays true through the
      // following wait.
      m_JoystickVerticalSpeed = m_JoystickHorizontalSpeed = 0;
      WaitTimeOut(500);
      IsBusy = false;
    }

    public void SetHorizontalAngleAdjustment(double value)
    {
      m_HorizontalAngleAdjustment = value;
    }

    public double GetHorizontalAngleAdjustment()
    {
      return m_HorizontalAngleAdjustment;
    }

    public virtual void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected SphericalAngles GetRandomizedIdleAngles()
    {
      // Adds noise of up to ±0.00005 degrees on each axis.
      return new SphericalAngles(
        m_IdleAngle.HorizontalAngle + (Rnd.NextDouble() - 0.5)*0.0001/180*Math.PI,
        m_IdleAngle.VerticalAngle + (Rnd.NextDouble() - 0.5)*0.0001/180*Math.PI);
    }

    protected double GetRandomizedDistance()
    {
      // Adds noise of up to ±0.0005 to the distance.
      return m_ConstantDistance + (Rnd.NextDouble() - 0.5)*0.001;
    }

    private void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (!m_IsDisposed)
        {
          if (IsBusy)
          {
            // Waits up to 20 seconds for a move in progress to clear IsBusy.
            var isObjectSet = busyWaitHandle.WaitOne(20*1000);
            if (!isObjectSet) throw new InvalidOperationException("MockSimulatorBase is still blocked waiting to be released.");
          }
          // The event is reset before the flag is set, so the Set that the thread makes after
          // leaving its loop cannot be lost.
          m_DisposingEvent.Reset();
          m_IsDisposed = true;

          m_DisposingEvent.WaitOne();
        }
      }
    }

    private void OnInstrumentTimerTicksHandler()
    {
      // The flag is checked only after each sleep, so shutdown can take up to one timer interval.
      while (!m_IsDisposed)
      {
        WaitTimeOut(m_InstrumentTimerWaitInMilliseconds);
        
        // If Instrument is OFF, do not raise VerticalAngleChanged Event and increment the angle.
        if (!m_IsSuspended)
        {
          OnInstrumentTimerTicks();
        }
      }

      m_DisposingEvent.Set();
    }

    protected virtual void OnInstrumentTimerTicks()
    {
      if (InstrumentTimerTicks != null)
      {
        InstrumentTimerTicks(this, EventArgs.Empty);
      }

      // calculate new angle aswell
      m_IdleAngle = SphericalAngles.Add(
        GetRandomizedIdleAngles(), m_JoystickHorizontalSpeed, m_JoystickVerticalSpeed);

      if (TiltChanged != null)
        TiltChanged(this, new TiltChangedEventArgs(GetTilt()));
    }

    /// <summary>
    /// Returns the offset picked by the constructor plus tiny noise.
    /// </summary>
    private double GetHzDev90()
    {
      return initialHorizontalAngleAdjustment + (Rnd.NextDouble() - 0.5) * 0.0001 / 180 * Math.PI;
    }

    private double GetVertDev90()
    {
      return m_InitialVerticalAngleCollimation + (Rnd.NextDouble() - 0.5) * 0.0001 / 180 * Math.PI;
    }
  }
}
