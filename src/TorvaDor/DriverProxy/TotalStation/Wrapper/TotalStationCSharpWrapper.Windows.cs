/*
 * Wraps native total-station correction data in managed proxies. It covers a vector of correction
 * value types with enumeration, an instrument-error handle with static getters for specific error
 * kinds, and an SSI correction-values interface that returns an error for a given correction type.
 * Each proxy holds a HandleRef to a native object plus an ownership flag: public constructors pass
 * ownership true, while proxies returned by the getters here are built with ownership false. Every
 * native call goes through TotalStationCSharpPINVOKE and is followed by a SWIGPendingException
 * check that rethrows any error recorded during the call. A typical path is
 * getSsiCorrectionValues, then getError with a CorrectionValueTypeProxy, then a static getter on
 * IInstrumentErrorProxy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
/// <summary>
/// Read-only list view over a native vector; indexing and Count each make a native call, so nothing
/// is cached on the managed side.
/// </summary>
public class CorrectionValueTypeVector : IEnumerable<CorrectionValueTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vector; it is cleared before the delete so a second
  /// Dispose or the finalizer cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  internal CorrectionValueTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle so callers can pass a missing vector to native code
  /// without their own null check.
  /// </summary>
  internal static HandleRef getCPtr(CorrectionValueTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CorrectionValueTypeVector() {
    Dispose();
  }

  public virtual void Dispose()
  {
    // The lock serialises Dispose calls. The handle is reset to zero even when not owned, so later
    // calls on this wrapper pass a zero pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationCSharpPINVOKE.delete_CorrectionValueTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, so after an explicit Dispose the finalizer will not run Dispose again.
      GC.SuppressFinalize(this);
    }
  }

  public CorrectionValueTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<CorrectionValueTypeProxy> IEnumerable<CorrectionValueTypeProxy>.GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Returning the concrete enumerator type lets foreach bind to it directly instead of going
  /// through the interface methods.
  /// </summary>
  public CorrectionValueTypeVectorEnumerator GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  public uint size() {
    uint ret = TotalStationCSharpPINVOKE.CorrectionValueTypeVector_size(swigCPtr);
    // An error recorded during the native call is thrown here, after the call has returned.
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CorrectionValueTypeProxy getitem(int index) {
    // No managed bounds check is made on index before the native call.
    CorrectionValueTypeProxy ret = (CorrectionValueTypeProxy)TotalStationCSharpPINVOKE.CorrectionValueTypeVector_getitem(swigCPtr, index);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector that this wrapper owns.
  /// </summary>
  public CorrectionValueTypeVector() : this(TotalStationCSharpPINVOKE.new_CorrectionValueTypeVector(), true) {
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public sealed class CorrectionValueTypeVectorEnumerator : IEnumerator<CorrectionValueTypeProxy>, IDisposable, IEnumerator {
    private CorrectionValueTypeVector collectionRef;
    /// <summary>
    /// -1 means enumeration has not started; otherwise it is the position of currentObject.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the item read in MoveNext, so Current returns that snapshot without another native
    /// read.
    /// </summary>
    private object currentObject;

    public CorrectionValueTypeVectorEnumerator(CorrectionValueTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public CorrectionValueTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here, so if the vector has shrunk below the current position,
        // Current throws instead of returning the stale item.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CorrectionValueTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Example: with 2 items, the first two calls move the index from -1 to 0 and then to 1 and
      // return true; the third returns false and leaves the index at 1. On an empty vector the
      // first call returns false.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex + 1) < size;
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Only resets the position; the vector being walked is not disposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

}
}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
/// <summary>
/// Handle to a native instrument error. Each static getter asks native code for a more specific
/// view of the same error and returns null when native gives a zero pointer.
/// </summary>
public class IInstrumentErrorProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IInstrumentErrorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IInstrumentErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstrumentErrorProxy() {
    Dispose();
  }

  public virtual void Dispose()
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationCSharpPINVOKE.delete_IInstrumentErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so two wrappers around the same native object compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInstrumentErrorProxy)
      equal = (((IInstrumentErrorProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is cast to int, keeping only the low bits, so distinct addresses can
    // share a hash code; Equals still compares full addresses.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null iObj is passed as a zero handle. The result has ownership false, so disposing it only
  /// clears the wrapper's handle and never calls a native delete.
  /// </summary>
  public static ICollimationErrorProxy getICollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = TotalStationCSharpPINVOKE.IInstrumentErrorProxy_getICollimationError(IInstrumentErrorProxy.getCPtr(iObj));
    ICollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICollimationErrorProxy(cPtr, false);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IGreenHighPowerLaserCollimationErrorProxy getGreenHighPowerLaserCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = TotalStationCSharpPINVOKE.IInstrumentErrorProxy_getGreenHighPowerLaserCollimationError(IInstrumentErrorProxy.getCPtr(iObj));
    IGreenHighPowerLaserCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserCollimationErrorProxy(cPtr, false);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IOpticalCollimationErrorProxy getOpticalCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = TotalStationCSharpPINVOKE.IInstrumentErrorProxy_getOpticalCollimationError(IInstrumentErrorProxy.getCPtr(iObj));
    IOpticalCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IOpticalCollimationErrorProxy(cPtr, false);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ITiltOffsetProxy getTiltOffset(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = TotalStationCSharpPINVOKE.IInstrumentErrorProxy_getTiltOffset(IInstrumentErrorProxy.getCPtr(iObj));
    ITiltOffsetProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltOffsetProxy(cPtr, false);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ITrackerCollimationErrorProxy getTrackerCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = TotalStationCSharpPINVOKE.IInstrumentErrorProxy_getTrackerCollimationError(IInstrumentErrorProxy.getCPtr(iObj));
    ITrackerCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrackerCollimationErrorProxy(cPtr, false);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ITrunnionAxisErrorProxy getTrunnionAxisError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = TotalStationCSharpPINVOKE.IInstrumentErrorProxy_getTrunnionAxisError(IInstrumentErrorProxy.getCPtr(iObj));
    ITrunnionAxisErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrunnionAxisErrorProxy(cPtr, false);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native object that this wrapper owns and deletes on Dispose.
  /// </summary>
  public IInstrumentErrorProxy() : this(TotalStationCSharpPINVOKE.new_IInstrumentErrorProxy(), true) {
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
/// <summary>
/// Adds correction-value lookup to an SSI interface proxy; the ownership flag used here is the one
/// inherited from the base.
/// </summary>
public class ISsiCorrectionValuesProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the
  /// original, so the two fields may hold different addresses for the same object.
  /// </summary>
  internal ISsiCorrectionValuesProxy(IntPtr cPtr, bool cMemoryOwn) : base(TotalStationCSharpPINVOKE.ISsiCorrectionValuesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiCorrectionValuesProxy obj) {
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiCorrectionValuesProxy() {
    Dispose();
  }

  /// <summary>
  /// The derived handle is cleared and the ownership flag dropped before base.Dispose runs, so the
  /// native delete here happens once.
  /// </summary>
  public override void Dispose()
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TotalStationCSharpPINVOKE.delete_ISsiCorrectionValuesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Casting to object before the null test bypasses any == overload on the type.
    if ((object)(obj as ISsiCorrectionValuesProxy) != null)
      equal = (((ISsiCorrectionValuesProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual IInstrumentErrorProxy getError(CorrectionValueTypeProxy correctionValueType) {
    // The enum is sent as its number, so IT_TiltOffset passes 4. A zero pointer from native
    // becomes null, and a non-null result is not owned.
    IntPtr cPtr = TotalStationCSharpPINVOKE.ISsiCorrectionValuesProxy_getError(swigCPtr, (int)correctionValueType);
    IInstrumentErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorProxy(cPtr, false);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native gives a zero pointer for iObj.
  /// </summary>
  public static ISsiCorrectionValuesProxy getSsiCorrectionValues(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TotalStationCSharpPINVOKE.ISsiCorrectionValuesProxy_getSsiCorrectionValues(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiCorrectionValuesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiCorrectionValuesProxy(cPtr, false);
    if (TotalStationCSharpPINVOKE.SWIGPendingException.Pending) throw TotalStationCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
/// <summary>
/// getError sends these numbers to native code as ints, so changing a value changes what native
/// code receives.
/// </summary>
public enum CorrectionValueTypeProxy {
  IT_OpticalCollimation = 0,
  IT_TrunnionAxisError = 1,
  IT_TrackerCollimation = 2,
  IT_GreenHighPowerLaserCollimationError = 3,
  IT_TiltOffset = 4
}
}
