namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    using TorvaDor.DriverProxy.Common.Wrapper;
    using CorrectionSources;

    public class INumberOfChannelsPropertyProxy : IIntegerSensorProperty
    {
        private System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The upcast pointer goes to the boolean base class while this class keeps the original
        /// pointer for its own native calls.
        /// </summary>
        internal INumberOfChannelsPropertyProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.CSharp_INumberOfChannelsPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef GetCPtr(INumberOfChannelsPropertyProxy obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~INumberOfChannelsPropertyProxy()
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
                        // Runs only for owning wrappers; instances returned by the lookup method
                        // below never own, so disposing them leaves the native object alive.
                        NativeBridge.CSharp_delete_INumberOfChannelsPropertyProxy(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                // Base cleanup follows so its handle is released after this level's pointer is
                // cleared.
                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            bool equal = false;
            if (obj is INumberOfChannelsPropertyProxy)
                equal = (((INumberOfChannelsPropertyProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public static INumberOfChannelsPropertyProxy getNumberOfChannelsProperty(ISensorPropertyProxy iObj)
        {
            System.IntPtr cPtr = NativeBridge.CSharp_INumberOfChannelsPropertyProxy_getNumberOfChannelsProperty(ISensorPropertyProxy.getCPtr(iObj));
            // A zero pointer means the given property is not this kind and yields null; otherwise
            // the wrapper borrows the pointer and does not own it.
            INumberOfChannelsPropertyProxy ret = (cPtr == System.IntPtr.Zero) ? null : new INumberOfChannelsPropertyProxy(cPtr, false);
            // The pending-exception check runs after the wrapper is built, so a native error is
            // thrown even when a non-null result was produced.
            if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
            return ret;
        }
    }
}
