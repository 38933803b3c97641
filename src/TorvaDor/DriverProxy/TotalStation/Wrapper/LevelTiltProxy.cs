/*
 * Wraps one native tilt-level record in a managed object. Each public constructor asks the native
 * bindings to allocate a record, stores the returned address in swigCPtr, and marks this wrapper
 * as its owner so that Dispose or the finalizer frees it once. The getters and setters forward to
 * native calls keyed by that address and convert TiltStateProxy to and from int at the boundary.
 * After every native call the shared PendingExceptionState is checked, and any error recorded on
 * the native side is rethrown here as a managed exception.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  
  public class LevelTiltProxy : IDisposable {
    /// <summary>
    /// Native address paired with this wrapper. HandleRef keeps the wrapper from being collected
    /// while a native call that uses it is still running. A zero address means the wrapper is
    /// disposed or was never allocated.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must free the native record. Passing false to the internal
    /// constructor wraps an address that something else frees.
    /// </summary>
    protected bool swigCMemOwn;
    
    internal LevelTiltProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }
    
    internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(LevelTiltProxy obj) {
      // A null wrapper maps to a zero handle, so the native call receives a null address and no
      // NullReferenceException is thrown here.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Calls Dispose when the caller never did, so an owned native record is still freed.
    /// </summary>
    ~LevelTiltProxy() {
      Dispose();
    }
    
    public virtual void Dispose() {
        // Locking on the instance stops Dispose, when it races the finalizer or another thread,
        // from deleting the native record twice.
        lock(this) {
          int handleCheck;
          if ((swigCPtr.Handle != global::System.IntPtr.Zero)) {
            handleCheck=0;
          }
          else {
            handleCheck=1;
          }
          if ((handleCheck==0)) {
                        int ownCheck;
            if (swigCMemOwn) {
              ownCheck=0;
            }
            else {
              ownCheck=1;
            }
            if ((ownCheck==0)) {
              // Ownership is cleared before the native delete, so a repeated call cannot reach the
              // delete again.
              swigCMemOwn = false;
              global::CalibrationBridge.NativeBindings.CSharp_delete_LevelTiltProxy(swigCPtr);
            }
            // The handle is zeroed whether or not this wrapper owned it, which turns later Dispose
            // calls into no-ops.
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          // Runs on every path, including one where the wrapper is already disposed, because
          // nothing is left for the finalizer to do.
          global::System.GC.SuppressFinalize(this);
        }
    }
    
    public override bool Equals(object obj) {
      bool equal = false;
            int typeCheck;
      if ((obj is LevelTiltProxy)) {
        typeCheck=0;
      }
      else {
        typeCheck=1;
      }
      if ((typeCheck==0)) {
        // Equality is by native address. Two wrappers around the same record are equal, and so are
        // any two disposed wrappers, because both handles are zero.
        equal = (((LevelTiltProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
      }
      return equal;
    }
    
    public override int GetHashCode() {
      // Truncates the address to 32 bits. Equal addresses still give equal hashes, which is what
      // Equals needs.
      return (int)swigCPtr.Handle.ToInt64();
    }
    
    /// <summary>
    /// The enum crosses the boundary as its int value. The chained call allocates first, then the
    /// pending-exception check runs. If that check throws, the caller gets no reference and the
    /// finalizer handles whatever handle was stored.
    /// </summary>
    public LevelTiltProxy(TiltStateProxy state, double trunnion, double sighting) : this(global::CalibrationBridge.NativeBindings.CSharp_new_LevelTiltProxy__SWIG_0((int)state, trunnion, sighting), true) {
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
    }
    
    /// <summary>
    /// The native int is cast back to TiltStateProxy with no range check, so a value with no named
    /// member is returned as it is.
    /// </summary>
    public TiltStateProxy getTiltState() {
      int ret = global::CalibrationBridge.NativeBindings.CSharp_LevelTiltProxy_getTiltState(swigCPtr);
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
      return (TiltStateProxy)ret;
    }
    
    /// <summary>
    /// The setters write straight to the native record. No managed copy of the fields is kept, so
    /// every getter rereads native state.
    /// </summary>
    public void setTiltState(TiltStateProxy tiltState) {
      global::CalibrationBridge.NativeBindings.CSharp_LevelTiltProxy_setTiltState(swigCPtr, (int)tiltState);
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
    }
    
    public double getTrunnion() {
      double ret = global::CalibrationBridge.NativeBindings.CSharp_LevelTiltProxy_getTrunnion(swigCPtr);
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
      return ret;
    }
    
    public void setTrunnion(double trunnion) {
      global::CalibrationBridge.NativeBindings.CSharp_LevelTiltProxy_setTrunnion(swigCPtr, trunnion);
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
    }
    
    public double getSighting() {
      double ret = global::CalibrationBridge.NativeBindings.CSharp_LevelTiltProxy_getSighting(swigCPtr);
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
      return ret;
    }
    
    public void setSighting(double sighting) {
      global::CalibrationBridge.NativeBindings.CSharp_LevelTiltProxy_setSighting(swigCPtr, sighting);
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
    }
    
    /// <summary>
    /// The native side supplies the initial tilt state, trunnion and sighting values.
    /// </summary>
    public LevelTiltProxy() : this(global::CalibrationBridge.NativeBindings.CSharp_new_LevelTiltProxy__SWIG_1(), true) {
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
    }
    
    /// <summary>
    /// The native side builds the record from copyMe's address, and the new wrapper owns whatever
    /// address comes back. A null copyMe is passed as a zero handle.
    /// </summary>
    public LevelTiltProxy(LevelTiltProxy copyMe) : this(global::CalibrationBridge.NativeBindings.CSharp_new_LevelTiltProxy__SWIG_2(LevelTiltProxy.GetCPtr(copyMe)), true) {
            int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
    }
    
  }

}
