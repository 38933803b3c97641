/*
 * Wraps a native update that pairs a set of 3D points with the point format that describes them.
 * The public constructor builds and owns the native object from a point vector and a format. The
 * two getters read each part back, and every native call is followed by a
 * ScannerNative.PendingExceptionStore check.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
using System;
using System.Runtime.InteropServices;
using ProductInfo;

public class ScanDataUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScanDataUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScanDataUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScanDataUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_ScanDataUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ScanDataUpdateProxy) {
      // Wrappers are equal when they hold the same native address, and a disposed wrapper holds
      // zero.
      equal = (((ScanDataUpdateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The format is passed as its int value. The new native object is owned, so Dispose or the
  /// finalizer deletes it.
  /// </summary>
  public ScanDataUpdateProxy(I3DPointVectorSCANNER pointSet, PointFormatTypeProxy pointFormateType) : this(ScannerNative.CSharp_new_ScanDataUpdateProxy(I3DPointVectorSCANNER.GetCPtr(pointSet), (int)pointFormateType), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public I3DPointVectorSCANNER getPointSet() {
    // Each call builds a new wrapper marked as owning the returned native point vector, so
    // disposing or finalizing that result deletes the vector it points to.
    I3DPointVectorSCANNER ret = new I3DPointVectorSCANNER(ScannerNative.CSharp_ScanDataUpdateProxy_getPointSet(swigCPtr), true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public PointFormatTypeProxy getPointFormatType() {
    int ret = ScannerNative.CSharp_ScanDataUpdateProxy_getPointFormatType(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    // The int is cast to the enum unchecked, so unknown values pass through.
    return (PointFormatTypeProxy)ret;
  }

}

}
