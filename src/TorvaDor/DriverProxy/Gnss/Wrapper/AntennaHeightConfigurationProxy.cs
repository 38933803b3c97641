/*
 * Managed wrapper over a native antenna height configuration holding a double height and a
 * measurement method, read and written through NativeBridge. The enum crosses the native boundary
 * as an int and is cast back on read. Each call checks NativeBridge.PendingException afterwards
 * and rethrows what the native side recorded. Ownership decides whether Dispose or the finalizer
 * deletes the native object, and equality compares native addresses.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public class AntennaHeightConfigurationProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper created the native object. It is cleared just before deletion so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal AntennaHeightConfigurationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(AntennaHeightConfigurationProxy obj) {
    // Null maps to a zero handle rather than throwing, letting native code see a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AntennaHeightConfigurationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locked so the finalizer and an explicit Dispose cannot both delete. A zeroed handle makes
    // repeat calls no-ops apart from GC.SuppressFinalize.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_AntennaHeightConfigurationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    var other = obj as AntennaHeightConfigurationProxy;
    if (other == null)
      return false;
    // Compares only addresses, so two wrappers of one native object are equal whether or not
    // either owns it.
    return (((AntennaHeightConfigurationProxy)obj).swigCPtr).Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // The address is truncated to 32 bits. For example, 0x100000010 and 0x10 both hash to 16,
    // which is allowed because equal wrappers still hash alike.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The method is cast to int for the native constructor, and the resulting wrapper owns the
  /// native object.
  /// </summary>
  public AntennaHeightConfigurationProxy(double antennaHeight, MeasurementMethodProxy measurementMethod) : this(NativeBridge.new_AntennaHeightConfigurationProxy(antennaHeight, (int)measurementMethod), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public double getAntennaHeight() {
    double ret = NativeBridge.AntennaHeightConfigurationProxy_getAntennaHeight(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public void setAntennaHeight(double antennaHeight) {
    // No range check happens here, so any value the native side accepts is stored, and errors
    // surface only through the pending exception.
    NativeBridge.AntennaHeightConfigurationProxy_setAntennaHeight(swigCPtr, antennaHeight);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public MeasurementMethodProxy getMeasurementMethod() {
    // The native int is cast straight to the enum, so a value the enum does not define passes
    // through unchanged.
    MeasurementMethodProxy ret = (MeasurementMethodProxy)NativeBridge.AntennaHeightConfigurationProxy_getMeasurementMethod(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public void setMeasurementMethod(MeasurementMethodProxy measurementMethod) {
    NativeBridge.AntennaHeightConfigurationProxy_setMeasurementMethod(swigCPtr, (int)measurementMethod);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
