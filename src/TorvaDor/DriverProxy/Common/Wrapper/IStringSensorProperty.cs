/*
 * Wraps a native string-valued sensor property, extending ISensorPropertyProxy with getValue. As
 * with the other derived wrappers, it keeps its own pointer alongside the upcast pointer given to
 * the base. Dispose deletes the native object only when owned and then lets the base clean up.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IStringSensorProperty : ISensorPropertyProxy {

    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    public IStringSensorProperty(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IStringSensorProperty_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(IStringSensorProperty obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~IStringSensorProperty() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        // A zero handle means this level is already released, so only the flag reset and the base
        // Dispose still run.
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            TorvaDorCommonPINVOKE.delete_IStringSensorProperty(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
        bool ret = false;
        if (obj is IStringSensorProperty)
        {
            // Compares native addresses only, so separate wrappers around one property are equal.
            ret = ((IStringSensorProperty)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        }
        return ret;
    }
    public override int GetHashCode()
    {
        return (int) this.swigCPtr.Handle.ToInt64();
    }
    public virtual string getValue() {
      // If the native call left an exception pending, it is thrown next and ret is discarded.
      string ret = TorvaDorCommonPINVOKE.IStringSensorProperty_getValue(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
