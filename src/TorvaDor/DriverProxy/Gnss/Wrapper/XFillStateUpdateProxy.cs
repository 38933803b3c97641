/*
 * Owning wrapper around a native state-update object. The public constructor creates it from an
 * XFillStateProxy value, getState reads that value back, and Dispose or the finalizer deletes it
 * at most once. After each native call, the thread's pending exception in NativeBridge is checked
 * and thrown, so native errors surface as managed exceptions at the call site.
 */
using System; 
using System.Runtime.InteropServices; 

namespace TorvaDor.DriverProxy.Gnss.Wrapper { 

public class XFillStateUpdateProxy : IDisposable { 
  private HandleRef swigCPtr; 

  protected bool swigCMemOwn;

  internal XFillStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) 
  {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  } 

		internal static HandleRef GetHandle(XFillStateUpdateProxy obj) 
		{ 
			if (obj != null) {
				return obj.swigCPtr;
			}

			return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
		} 
   
  ~XFillStateUpdateProxy() { 
    Dispose(); 
  } 

  public virtual void Dispose() { 
    lock(this) {
      // A zero handle means the wrapper is already disposed or was never set. Only an owning
      // wrapper deletes, and it drops ownership first so a repeated call cannot delete twice.
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::CorrectionSources.NativeBridge.delete_XFillStateUpdateProxy(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  } 
 
  public override bool Equals(object obj) { 
    bool returnValue = false; 

    XFillStateUpdateProxy o = obj as XFillStateUpdateProxy;

    if (o != null) {
      // Equality is by native address, matching GetHashCode below.
      returnValue = swigCPtr.Handle.ToInt64() == o.swigCPtr.Handle.ToInt64(); 
    }
    return returnValue; 
  } 
 
  public override int GetHashCode() { 
    return (int)swigCPtr.Handle.ToInt64(); 
  } 
 
  public XFillStateUpdateProxy(XFillStateProxy state) : this(global::CorrectionSources.NativeBridge.new_XFillStateUpdateProxy__SWIG_1((int)state), true) 
  { 
    // Throws the exception a native callback left pending during creation. Ownership of the
    // returned pointer was already recorded by the chained constructor, so the finalizer can still
    // release it.
    if (global::CorrectionSources.NativeBridge.PendingException.HasPendingException) throw global::CorrectionSources.NativeBridge.PendingException.TakePendingException(); 
  } 
 
	public XFillStateProxy getState() 
	{ 
		// The native int result is cast to XFillStateProxy before the pending check. When an
		// exception is pending, the cast value is discarded.
		XFillStateProxy returnObject = (XFillStateProxy)global::CorrectionSources.NativeBridge.XFillStateUpdateProxy_getState(swigCPtr); 
		if (global::CorrectionSources.NativeBridge.PendingException.HasPendingException) throw global::CorrectionSources.NativeBridge.PendingException.TakePendingException(); 

		return returnObject; 
	} 
 }
} 
