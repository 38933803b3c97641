/*
 * Wraps a native integer sensor property, reading its value through getValue and tying the native
 * object's lifetime to the wrapper. The constructor passes the base class the address produced by
 * the native upcast function and keeps the original address for calls specific to this type.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    using TorvaDor.DriverProxy.Common.Wrapper;
    using CorrectionSources;

    public class IIntegerSensorProperty : ISensorPropertyProxy
    {
        private System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The base wrapper holds the upcast address and this class holds the derived one; both
        /// refer to the same native object.
        /// </summary>
        internal IIntegerSensorProperty(System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.CSharp_IIntegerSensorProperty_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef GetCPtr(IIntegerSensorProperty obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IIntegerSensorProperty()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        // Releases the object through the derived type's delete function, and only
                        // when this wrapper owns it.
                        NativeBridge.CSharp_delete_IIntegerSensorProperty(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                // Runs inside the same lock, after this class has cleared the inherited ownership
                // flag and zeroed its own address.
                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            bool equal = false;
            if (obj is IIntegerSensorProperty)
                equal = (((IIntegerSensorProperty)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual int getValue()
        {
            // A native failure is recorded and rethrown on the next line, so the returned value
            // reaches the caller only when no exception is pending.
            int ret = NativeBridge.CSharp_IIntegerSensorProperty_getValue(this.swigCPtr);
            if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
            return ret;
        }
    }
}
