using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper
{
/// <summary>
/// Base of the instrument error wrappers. Wrappers handed out by getters do not own the native
/// error object, so disposing them leaves it in place.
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
          TorvaDorCommonPINVOKE.delete_IInstrumentErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they point at the same native object, even if they are distinct
  /// managed instances.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInstrumentErrorProxy)
      equal = (((IInstrumentErrorProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // On 64-bit this truncates the pointer to its low 32 bits. Equal handles still give equal
    // hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

}
}
