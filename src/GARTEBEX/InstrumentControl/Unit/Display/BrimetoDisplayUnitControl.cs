/*
 * Drives one controller's instrument display through the TorvaDor `ISsiDisplayBeta` interface.
 * `DrawDisplay` and `ClearDisplay` only store what to show and raise an invalidate flag. A
 * background `OnDraw` loop, started in the constructor, polls that flag, waits until the target
 * unit is no longer searching, takes the controller's `SimpleMutex` and pushes the elements to the
 * hardware. The display size and illumination state are read from the hardware once, lazily, and
 * then cached. Illumination changes made through `SetDisplayState` are passed to registered
 * handlers. `Dispose` turns the display off, drops the handlers and unregisters the unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.InstrumentControl.Unit.Target;
using GARTEBEX.Model.Geometry;
using TorvaDor;
using TorvaDor.Interfaces.Display;

namespace GARTEBEX.InstrumentControl.Unit.Display
{
    public sealed class BrimetoDisplayUnitControl : BaseBrimetoInterfaceUnitControl, IDisplayUnitControl
    {
        // ------------
        // Private      
        private static readonly Dictionary<string, bool> RequestDrawMap = new Dictionary<string, bool>();

        private static readonly Dictionary<string, List<TorvaDor.Interfaces.Display.IDisplayElement>> RequestDataMap =
            new Dictionary<string, List<TorvaDor.Interfaces.Display.IDisplayElement>>();

        /// <summary>
        /// Holds the latest request from `DrawDisplay`, or null after `ClearDisplay`. `OnDraw`
        /// enumerates it only when it draws. So if `DrawDisplay` is called twice within one 100 ms
        /// poll, only the second set is drawn.
        /// </summary>
        private IEnumerable<IDisplayElement> _displayElements;
        
        /// <summary>
        /// Lazy-read flags. Each stays true until a hardware read succeeds. The state flag is
        /// cleared by `GetCurrentDisplayState` or `SetDisplayState`, and the size flag by the
        /// `DisplaySize` getter.
        /// </summary>
        private bool _isFirstDisplayState = true;
        private bool _isFirstDisplaySize = true;       
        
        /// <summary>
        /// False while the draw loop should run. `Dispose` sets it to stop the loop, and `OnDraw`
        /// sets it on every exit, which tells `DrawDisplay` that a new loop must be started.
        /// </summary>
        private bool _isTaskStop = false;
        
        /// <summary>
        /// Set by `DrawDisplay` and `ClearDisplay`, and cleared by `OnDraw` when it takes the
        /// request.
        /// </summary>
        private bool _invalidate = false;
        
        /// <summary>
        /// Guards the check-and-start of the draw loop in the constructor and in `DrawDisplay`.
        /// </summary>
        private readonly object _lock = new object();

        private DisplayState _displayState;
        private ISsiDisplayBeta _ssiDisplay;
        private Size2 _displaySize;

        //==========
        // Constant
        //==========
        // Exceptions
        private const string AlreadyDisposed = @"'Display' unit is already disposed.";

        private const string InstrumentIsNotActive = @"Instrument is not active. (@ 'Display' unit)";
        private const string NaNParameter = @"The parameter is not allowed NaN.";
        private const string NullParameter = @"The parameter is not allowed NULL.";
        private const string OutOfRangeParameter = @"The parameter is greater than maximum display size or less than minimum display size.";


        //============
        // Properties
        //============
        // Interface(IDisplayUnitControl)
        public string ControllerId { get; }
        public UnitType UnitType => UnitType.Display;

        public Size2 DisplaySize
        {
            get
            {
                if (_isFirstDisplaySize)
                {
                    _displaySize = GetDisplaySize();
                    _isFirstDisplaySize = false;
                    // The size is cached only when it is two-dimensional with a nonzero width and
                    // height. A default or zero result sets the flag again, so every later read
                    // calls `GetDisplaySize` until the hardware answers.
                    if (_displaySize.Has2D == false || _displaySize.Width == 0 || _displaySize.Height == 0)
                    {
                        _isFirstDisplaySize = true;
                    }
                }
                return _displaySize;
            }
        }

        public DisplayState DisplayState
        {
            get
            {
                if (_isFirstDisplayState)
                {
                    // A failed or refused read keeps the flag set, so the next read tries again.
                    _displayState = GetCurrentDisplayState();
                }
                return _displayState;
            }
        }

        public bool Disposed { get; private set; }

        private BrimetoDisplayUnitControl() { }

        /// <summary>
        /// Registers this controller in the static maps, takes the display interface from the
        /// sensor, then starts `OnDraw` on a task. The loop idles until the first invalidate.
        /// </summary>
        internal BrimetoDisplayUnitControl(ISensor sensor, string controllerId)
        {
            this.ControllerId = controllerId;

            lock (RequestDrawMap)
            {
                RequestDrawMap[ControllerId] = false;
                RequestDataMap[ControllerId] = null;
            }


            _ssiDisplay = sensor.GetInterface<ISsiDisplayBeta>();

            lock (_lock)
            {
                _isTaskStop = false;
                Task.Factory.StartNew(OnDraw);
            }
        }
        
        //=======
        // Event
        //=======
        private readonly List<Action<DisplayState>> _displayStateEvents = new List<Action<DisplayState>>();


        /// <summary>
        /// Schedules `Dispose(false)`, which does nothing in this class; only the disposing path
        /// releases anything.
        /// </summary>
        ~BrimetoDisplayUnitControl()
        {
            TaskPool.Run(() =>
            {
                Dispose(false);
            });
        }

        /// <summary>
        /// Returns at once because disposal runs on `TaskPool`, so `Disposed` may still read false
        /// right after this call.
        /// </summary>
        public void Dispose()
        {
            TaskPool.Run(() =>
            {
                Dispose(true);
            });
        }

        /// <summary>
        /// `Disposed` is set first, so repeated calls return and `DisposedCheck` refuses further
        /// public calls. `SetDisplayState` is then called with `disposing` true so it is not
        /// refused.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposed)
                {
                    return; // return if already disposed.
                }

                Disposed = true;

                // Stops the draw loop at its next check of this flag or of `DisposedCheck`.
                _isTaskStop = true;

                // A state never read is read by SetDisplayState itself, as the getter's read would
                // now be refused.
                if (_isFirstDisplayState || DisplayState == DisplayState.On)
                {
                    SetDisplayState(DisplayState.Off, true);
                }

                lock (_displayStateEvents)
                {
                    _displayStateEvents.Clear();
                }

                // Cleared only after the display has been switched off, because `SetDisplayState`
                // still uses the interface.
                _ssiDisplay = null;

                BrimetoInstrumentControl.RemoveUnit(this);

                lock (RequestDrawMap)
                {                    
                    RequestDrawMap.Remove(ControllerId);
                    RequestDataMap.Remove(ControllerId);
                }
                Log.Write(LogLevel.Trace, @"Display's unit control disposed.");
            }
        }

        /// <summary>
        /// Returns true only when the unit is not disposed and the instrument is active; each
        /// refusal logs a warning. Every hardware read and write here is gated by it.
        /// </summary>
        private bool DisposedCheck()
        {
            if (Disposed)
            {
                Log.Write(LogLevel.Warning, AlreadyDisposed);
                return false;
            }

            if (IsActive == false)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);
                return false;
            }

            return true;
        }

        //=================
        // Interface(IDisplayUnitControl)
        public async void OnDraw()
        {
            // Exits on stop, disposal, inactivity or a missing controller or target unit; on any
            // exit it sets _isTaskStop so the next DrawDisplay restarts it.
            while (_isTaskStop == false)
            {
                // A refusal breaks out of the loop, which leaves `_isTaskStop` set.
                if (DisposedCheck() == false)
                {
                    break;
                }

                // Polls every 100 ms, so a request is picked up within about one poll.
                while (_invalidate == false)
                {
                    await Task.Delay(100);
                }

                // Cleared before the elements are read, so an invalidate set while this draw runs
                // draws again.
                _invalidate = false;

                // `Dispose` may have stopped the loop while it was waiting for a request.
                if (_isTaskStop)
                {
                    break;
                }

                // `!= true` covers both a controller missing from `ManagedControllers` (null) and
                // a controller without a target unit (false); either ends the loop.
                if (InstrumentManagement.ManagedControllers.Find(x => x.Id == ControllerId)
                        ?.GetUnitControl(UnitType.Target, out BrimetoTargetUnitControl targetUnit) != true)
                {
                    break;
                }

                // --------------------------------------
                // Guard code for ExceptionProcessing
                // The ExceptionProcessing acquires display.
                // --------------------------------------
                while (targetUnit.SearchState == SearchState.Searching)
                {
                    await Task.Delay(100);
                }

                //================
                // Update display
                //================
                SimpleMutex.Wait(ControllerId);

                // From here the controller's `SimpleMutex` is held, and the `finally` always
                // releases it once.
                try
                {
                    // A null list means `ClearDisplay` was the last request, so the hardware
                    // display is cleared.
                    if (_displayElements == null)
                    {
                        _ssiDisplay.ClearDisplay();
                    }
                    else
                    {
                        var system = new List<TorvaDor.Interfaces.Display.IDisplayElement>();
                        // A single snapshot, so both passes below see the same elements.
                        var displayElements = _displayElements.ToList();

                        // This first pass only checks that each bitmap stream decodes as BMP. A
                        // failure is logged, and the element is still sent in the second pass.
                        foreach (var element in displayElements)
                        {
                            if (element is BitmapDisplayElement bmpElement)
                            {
                                try
                                {
                                    if (System.Drawing.Image.FromStream(bmpElement.Bitmap).RawFormat.Guid != System.Drawing.Imaging.ImageFormat.Bmp.Guid)
                                    {
                                        throw new Exception();
                                    }
                                }
                                catch(Exception exception)
                                {
                                    Log.Write(LogLevel.Error, @"IDisplayUnitControl::OnDraw() 'Bitmap format error.'", exception);                                    
                                }
                            }
                        }

                        // Converts each element in order. Positions are truncated to int, e.g.
                        // (12.7, 40.2) becomes (12, 40). Elements of other types are logged and
                        // left out.
                        foreach (var element in displayElements)
                        {
                            // Compatible
                            if (element is TextDisplayElement textElement)
                            {
                                var text = _ssiDisplay.CreateDisplayElement<IDisplayElementText>(DisplayElementType.Text);
                                text.Text = textElement.Text;
                                text.Start = new TorvaDor.Interfaces.Display.Point((int)textElement.Position.X, (int)textElement.Position.Y);
                                system.Add(text);
                            }
                            else if (element is BitmapDisplayElement bmpElement)
                            {
                                var bitmap = _ssiDisplay
                                    .CreateDisplayElement<IDisplayElementBitmap>(DisplayElementType.Bitmap);
                                bitmap.Bitmap = bmpElement.Bitmap;
                                bitmap.Start = new TorvaDor.Interfaces.Display.Point((int)bmpElement.Position.X, (int)bmpElement.Position.Y);
                                system.Add(bitmap);
                            }
                            else
                            {
                                Log.Write(LogLevel.Warning, @"IDisplayUnitControl::OnDraw()  'Unknown element.'");
                            }
                        }

                        // Sends the update asynchronously; the callback ends it, ignores its error
                        // and releases the mutex. The `Wait` after this call blocks until that
                        // release, so the loop does not take the next request before the update
                        // completes, and the `finally` then releases that second acquisition.
                        _ssiDisplay.BeginUpdateDisplay(system, ar =>
                        {
                            try
                            {
                                _ssiDisplay.EndUpdateDisplay(ar);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                // --------------------------------------
                                // Guard code for ExceptionProcessing
                                // The ExceptionProcessing acquires display.
                                // --------------------------------------
                                SimpleMutex.Release(ControllerId, 10);
                            }
                        }, null);

                        // --------------------------------------
                        // Guard code for ExceptionProcessing
                        // The ExceptionProcessing acquires display.
                        // --------------------------------------
                        SimpleMutex.Wait(ControllerId);
                    }
                }
                catch (Exception exception)
                {
                    // Errors while building or sending are logged, and the loop goes on to the
                    // next request.
                    Log.Write(LogLevel.Error, exception.Message, exception);
                }
                finally
                {
                    // --------------------------------------
                    // Guard code for ExceptionProcessing
                    // The ExceptionProcessing acquires display.
                    // --------------------------------------
                    SimpleMutex.Release(ControllerId, 10);
                }
            }

            // Reached on every exit from the loop, so a later `DrawDisplay` starts a new one.
            _isTaskStop = true;
        }

        public void DrawDisplay(IEnumerable<IDisplayElement> displayElements, bool force = false)
        {
            // Every element is validated before anything is stored, so a throw leaves the previous
            // request in place.
            if (displayElements.Any(x => x.Position.Has2D == false))
            {
                throw new ArgumentNullException(nameof(IDisplayElement.Position), NaNParameter);
            }

            // Bounds are inclusive: with a width of 320, X = 320 is accepted and X = 320.5 is
            // rejected. Reading `DisplaySize` may query the hardware if the size is not cached
            // yet.
            if (displayElements.Any(x => x.Position.X < 0 || 
                                         x.Position.X > this.DisplaySize.Width || 
                                         x.Position.Y < 0 || 
                                         x.Position.Y > this.DisplaySize.Height))
            {
                throw new ArgumentOutOfRangeException(nameof(IDisplayElement.Position), OutOfRangeParameter);
            }

            if (displayElements.Any(x => x is BitmapDisplayElement bmpElement && bmpElement.Bitmap == null))
            {
                throw new ArgumentNullException(nameof(BitmapDisplayElement.Bitmap), NullParameter);
            }

            // Restarts the loop if it has exited, e.g. after the instrument was inactive or the
            // target unit was missing.
            lock (_lock)
            {
                if (_isTaskStop)
                {
                    _isTaskStop = false;
                    Task.Factory.StartNew(OnDraw);
                }
            }

            // Drawing happens later on the loop, so this call returns before the display changes.
            _displayElements = displayElements;
            _invalidate = true;
        }       

        /// <summary>
        /// Queues a clear the same way. It does not validate anything or restart a stopped loop.
        /// </summary>
        public void ClearDisplay()
        {            
            _displayElements = null;
            
            _invalidate = true;
        }

        public bool SetDisplayState(DisplayState displayState)
        {
            return SetDisplayState(displayState, false);
        }

        /// <summary>
        /// Takes the controller semaphore and returns false if it cannot. It also returns false
        /// when `DisposedCheck` refuses (unless disposing) or when the hardware throws. A request
        /// that matches the current state returns true without touching the hardware or notifying.
        /// </summary>
        private bool SetDisplayState(DisplayState displayState, bool disposing)
        {
            if (!ControllerId.Wait())
            {
                return false;
            }

            try
            {
                if (disposing == false && 
                    DisposedCheck() == false)
                {
                    return false;                   
                }

                Log.Write(LogLevel.Debug, $@"IDisplayUnitControl::SetDisplayState() state='{displayState}'");

                // On first use the state is read here rather than through the property, so this
                // also works while disposing.
                if (_isFirstDisplayState)
                {
                    _displayState = _ssiDisplay.GetIllumination() ? DisplayState.On : DisplayState.Off;                    
                    _isFirstDisplayState = false;
                }

                // E.g. with a cached Off, a request for Off returns true at the second check; only
                // a real change reaches `SetIllumination`.
                if (DisplayState == DisplayState.On && displayState == DisplayState.On)
                {
                    Log.Write(LogLevel.Debug, $@"Set display state successfully. (already on.)");
                    return true;
                }
                if (DisplayState == DisplayState.Off && displayState == DisplayState.Off)
                {
                    Log.Write(LogLevel.Debug, $@"Set display state successfully. (already off.)");
                    return true;
                }

                _ssiDisplay.SetIllumination(displayState == DisplayState.On);

                // Cached and notified only after `SetIllumination` returns; if it throws, the
                // cache keeps the old state.
                _displayState = displayState;
                NotifyDisplayState();
                Log.Write(LogLevel.Debug, $@"Set display state successfully.");

                return true;
            }
            catch (Exception exception)
            {
                Log.Write(LogLevel.Error, @"Failed to set display state.", exception);
            }
            finally
            {
                ControllerId.Release();
            }
            return false;
        }

        /// <summary>
        /// The size is the maximum bitmap size reported by a bitmap element created just for this
        /// query. Any refusal or error returns `default(Size2)`, which the `DisplaySize` getter
        /// treats as unread.
        /// </summary>
        private Size2 GetDisplaySize()
        {
            if (!ControllerId.Wait())
            {
                return default(Size2);
            }

            try
            {
                if (DisposedCheck())
                {
                    var bitmap = _ssiDisplay.CreateDisplayElement<IDisplayElementBitmap>(
                        DisplayElementType.Bitmap);
                    return new Size2(bitmap.MaxBitmapWidth, bitmap.MaxBitmapHeight);
                }
            }
            catch
            {
            }
            finally
            {
                ControllerId.Release();
            }
            return default(Size2);
        }

        /// <summary>
        /// On failure this returns default and leaves the first-read flag set; only a real read
        /// clears it.
        /// </summary>
        private DisplayState GetCurrentDisplayState()
        {
            if (!ControllerId.Wait())
            {
                return default(DisplayState);
            }

            try
            {
                if (DisposedCheck())
                {
                    var displayState = _ssiDisplay.GetIllumination() ? DisplayState.On : DisplayState.Off;
                    _isFirstDisplayState = false;
                    return displayState;
                }
            }
            catch
            {
            }
            finally
            {
                ControllerId.Release();
            }
            return default(DisplayState);
        }

        private void NotifyDisplayState()
        {
            // Handlers receive the cached state. The list lock is held while `ParallelForEach`
            // runs, so registering and unregistering wait for it.
            Log.Write(LogLevel.Debug, $@"State changed : Display = {DisplayState}.");
            
            lock (_displayStateEvents)
            {
                _displayStateEvents.ParallelForEach(DisplayState);
            }
        }

        /// <summary>
        /// Ignored after disposal. A handler that is already registered is not added twice and gets
        /// no initial call. A new handler gets the current state on a task, which may read the
        /// hardware if the state is not cached yet.
        /// </summary>
        public void RegisterEvent(Action<DisplayState> eventAction, bool doInitNotify = true)
        {
            if (Disposed)
            {
                return;
            }

            lock (_displayStateEvents)
            {
                if (_displayStateEvents.Contains(eventAction) == false)
                {
                    _displayStateEvents.Add(eventAction);
                }
                else
                {
                    doInitNotify = false;
                }
            }

            if (doInitNotify)
            {
                Task.Run(() => eventAction?.Invoke(DisplayState));
            }
        }

        /// <summary>
        /// Ignored after disposal, by which time the list has been cleared; removing an unknown
        /// handler does nothing.
        /// </summary>
        public void UnregisterEvent(Action<DisplayState> eventAction)
        {
            if (Disposed)
            {
                return;
            }

            lock (_displayStateEvents)
            {
                if (_displayStateEvents.Contains(eventAction))
                {
                    _displayStateEvents.Remove(eventAction);
                }
            }
        }
    }
}
