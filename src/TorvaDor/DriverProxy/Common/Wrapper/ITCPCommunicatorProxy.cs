/*
 * Wraps a native communicator object so managed code can call it (setTarget, setUseSSL) and so
 * managed subclasses can override its virtual methods and have native calls land in C#. The public
 * constructor creates the native object, then SwigDirectorConnect records a weak handle to the
 * proxy in a static table for each method the runtime type overrides, keyed by the native pointer,
 * and passes eleven static delegates to native code. When native code invokes one of those
 * delegates, the matching SwigDirector* method looks the proxy up by pointer and makes the virtual
 * call, which dispatches to the override. Dispose must run while swigCPtr still holds the pointer,
 * so it can remove the table entries and delete an owned native object. The tables and delegates
 * are static and shared by every instance, and each table is guarded by locking the table itself.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds two views of the same native object: the base class is given the pointer converted to
    /// its own type, and this class keeps the original pointer for calls that need the derived
    /// type.
    /// </summary>
    public class ITCPCommunicatorProxy : ICommunicatorProxy
    {
        /// <summary>
        /// Native pointer typed as this class. HandleRef keeps this proxy reachable for the length
        /// of each P/Invoke call that passes it. It becomes zero after Dispose.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Weak, so entries in the static tables do not keep the proxy alive; once the proxy is
        /// collected, the handle's Target reads null.
        /// </summary>
        private GCHandle swigWeakGCHandle;

        /// <summary>
        /// cMemoryOwn says whether Dispose deletes the native object. Wrappers built with false,
        /// such as the listener proxies made in the callbacks below, only clear their pointer when
        /// disposed.
        /// </summary>
        public ITCPCommunicatorProxy(IntPtr cPtr, bool cMemoryOwn)
            : base(TorvaDorCommonPINVOKE.ITCPCommunicatorProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            // The HandleRef wrapper is tied to this proxy, so the proxy stays reachable during any
            // native call that uses swigCPtr.
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Static so it can accept a null reference. This lets callers pass "no object" to native
        /// code without checking for null first.
        /// </summary>
        public static HandleRef getCPtr(ITCPCommunicatorProxy obj)
        {
            if (obj != null)
            {
                return obj.swigCPtr;
            }
            // A null proxy maps to a zero native pointer, wrapped in a HandleRef with no managed
            // owner.
            return new HandleRef(null, IntPtr.Zero);
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose calls GC.SuppressFinalize.
        /// </summary>
        ~ITCPCommunicatorProxy()
        {
            this.Dispose();
        }

        /// <summary>
        /// Safe to call more than once. The first call does the native cleanup, and later calls
        /// find a zero handle and skip to SuppressFinalize and base.Dispose.
        /// </summary>
        public override void Dispose()
        {
            lock (this)
            {
                // A zero handle means this proxy was already disposed, or never had a native
                // object, so there is nothing to remove or delete.
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    // Ownership is cleared before the delete, so a second Dispose that somehow saw
                    // a non-zero handle could not delete the same native object twice.
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        // The director entries are removed first and the native object is deleted
                        // after, while swigCPtr still holds the old pointer. The removal is keyed by
                        // that pointer, so swigCPtr must not be zeroed before this.
                        // Only owned objects were registered through SwigDirectorConnect, so only
                        // they are unregistered here.
                        this.SwigDirectorDisconnect();
                        TorvaDorCommonPINVOKE.delete_ITCPCommunicatorProxy(this.swigCPtr);
                    }
                    // Zeroing the handle makes later calls through swigCPtr pass a null native pointer
                    // instead of a freed one.
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Stops the finalizer from running Dispose again once cleanup has happened here.
                GC.SuppressFinalize(this);
                // Called on every pass, including passes where this class's handle was already
                // zero. The base releases its own part of the wrapper.
                base.Dispose();
            }
        }

        /// <summary>
        /// Equality is by native address, not by managed identity. Two different proxies that wrap
        /// the same native pointer are equal. Anything that is not an ITCPCommunicatorProxy, null
        /// included, is not equal. Two disposed proxies both hold zero, so they compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool flag = false;
            if (obj is ITCPCommunicatorProxy)
            {
                // Comparing ToInt64 values works the same for 32-bit and 64-bit pointers.
                flag = ((ITCPCommunicatorProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
            }
            return flag;
        }

        public override int GetHashCode()
        {
            // Keeps only the low 32 bits of the address in unchecked context. For example,
            // 0x100000010 hashes to 16. Equal pointers always give equal hashes, which is all
            // Equals requires.
            return (int)swigCPtr.Handle.ToInt64();
        }

        /// <summary>
        /// Passes the address and port straight to the native object. If the native side recorded
        /// an exception during the call, it is rethrown here and the returned flag is discarded.
        /// </summary>
        public virtual bool setTarget(string ipAddress, int port)
        {
            bool flag = TorvaDorCommonPINVOKE.ITCPCommunicatorProxy_setTarget(this.swigCPtr, ipAddress, port);
            // The native layer cannot throw across the P/Invoke boundary. It records a pending
            // exception instead, and this check turns it into a managed throw.
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }
            return flag;
        }

        /// <summary>
        /// Same pattern as setTarget: forward the flag to native code, then rethrow any exception
        /// the native side recorded before returning its result.
        /// </summary>
        public virtual bool setUseSSL(bool on)
        {
            bool flag = TorvaDorCommonPINVOKE.ITCPCommunicatorProxy_setUseSSL(this.swigCPtr, on);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }
            return flag;
        }

        /// <summary>
        /// Creates a new native object that this proxy owns, so Dispose will delete it.
        /// </summary>
        public ITCPCommunicatorProxy()
            : this(TorvaDorCommonPINVOKE.new_ITCPCommunicatorProxy(), true)
        {
            // The native constructor can fail and record an exception. Throwing here happens
            // before SwigDirectorConnect, so no table entry is added for a failed construction.
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }
            // Registration happens after the native object exists, because swigCPtr.Handle is the key
            // every callback is looked up by.
            this.SwigDirectorConnect();
        }

        /// <summary>
        /// Order matters. The weak handle is allocated first, then each table gets an entry keyed
        /// by the current native pointer, and only then are the delegates handed to native code. A
        /// callback arriving after that can therefore find its entry. Dictionary.Add throws if the
        /// same pointer is already registered in a table.
        /// </summary>
        private void SwigDirectorConnect()
        {
            // One weak handle is shared by every table entry for this proxy.
            this.swigWeakGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            // An entry is added only when the runtime type declares its own override with the
            // exact signature. A plain ITCPCommunicatorProxy adds nothing to any table.
            if (SwigDerivedClassHasMethod("connect", swigMethodTypes0))
            {
                lock (SwigDelegateITCPCommunicatorProxy_0_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_0_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            if (SwigDerivedClassHasMethod("cancelConnect", swigMethodTypes1))
            {
                lock (SwigDelegateITCPCommunicatorProxy_1_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_1_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            if (SwigDerivedClassHasMethod("disconnect", swigMethodTypes2))
            {
                lock (SwigDelegateITCPCommunicatorProxy_2_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_2_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            if (SwigDerivedClassHasMethod("addConnectionStateChangedListener", swigMethodTypes3))
            {
                lock (SwigDelegateITCPCommunicatorProxy_3_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_3_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            if (SwigDerivedClassHasMethod("removeConnectionStateChangedListener", swigMethodTypes4))
            {
                lock (SwigDelegateITCPCommunicatorProxy_4_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_4_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            if (SwigDerivedClassHasMethod("getConnectionState", swigMethodTypes5))
            {
                lock (SwigDelegateITCPCommunicatorProxy_5_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_5_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            if (SwigDerivedClassHasMethod("pushMessage", swigMethodTypes6))
            {
                lock (SwigDelegateITCPCommunicatorProxy_6_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_6_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            if (SwigDerivedClassHasMethod("setMessageReceivedListener", swigMethodTypes7))
            {
                lock (SwigDelegateITCPCommunicatorProxy_7_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_7_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            // onNewMessageReceived is registered like the others. A subclass that overrides
            // onNewMessageReceived(byte[]) receives the copied message bytes from
            // SwigDirectoronNewMessageReceived.
            if (SwigDerivedClassHasMethod("onNewMessageReceived", swigMethodTypes8))
            {
                lock (SwigDelegateITCPCommunicatorProxy_8_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_8_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            // setTarget and setUseSSL can be overridden too. Their overrides get an entry here,
            // and the callbacks for them call the virtual method, which dispatches to the
            // override.
            if (SwigDerivedClassHasMethod("setTarget", swigMethodTypes9))
            {
                lock (SwigDelegateITCPCommunicatorProxy_9_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_9_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            if (SwigDerivedClassHasMethod("setUseSSL", swigMethodTypes10))
            {
                lock (SwigDelegateITCPCommunicatorProxy_10_director_connections)
                {
                    SwigDelegateITCPCommunicatorProxy_10_director_connections.Add(this.swigCPtr.Handle, this.swigWeakGCHandle);
                }
            }
            // All eleven static delegates are passed whether or not their table received an entry
            // for this proxy. The pointer argument identifies which native object the callbacks
            // belong to.
            TorvaDorCommonPINVOKE.ITCPCommunicatorProxy_director_connect(this.swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
        }

        /// <summary>
        /// Removes this proxy's pointer from all eleven tables without checking which ones it was
        /// added to. Dictionary.Remove on a missing key returns false and does not throw, so tables
        /// that never got an entry are left unchanged.
        /// </summary>
        private void SwigDirectorDisconnect()
        {
            // Each table is locked on its own, so a callback running on another thread holds up
            // only the table it is using, and only until its override returns.
            lock (SwigDelegateITCPCommunicatorProxy_0_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_0_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_1_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_1_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_2_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_2_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_3_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_3_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_4_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_4_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_5_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_5_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_6_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_6_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_7_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_7_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_8_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_8_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_9_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_9_director_connections.Remove(this.swigCPtr.Handle);
            }
            lock (SwigDelegateITCPCommunicatorProxy_10_director_connections)
            {
                SwigDelegateITCPCommunicatorProxy_10_director_connections.Remove(this.swigCPtr.Handle);
            }
        }

        /// <summary>
        /// Finds the first method, among the runtime type's public and non-public instance methods
        /// including inherited ones, whose name matches and whose parameter types equal methodTypes
        /// one by one and in order.
        /// </summary>
        private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes)
        {
            System.Reflection.MethodInfo methodInfo = null;
            // GetType() returns the most-derived runtime type, so subclass overrides appear in
            // this list with the subclass as their DeclaringType.
            System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            for (int i = 0; i < methods.Length; i++)
            {
                if (methods[i].Name == methodName)
                {
                    System.Reflection.ParameterInfo[] parameters = methods[i].GetParameters();
                    // Arity must match exactly. For example, a pushMessage overload taking two
                    // parameters is skipped when methodTypes holds only byte[].
                    if ((parameters != null) && (parameters.Length == methodTypes.Length))
                    {
                        bool flag = true;
                        for (int j = 0; j < parameters.Length; j++)
                        {
                            // Types must be identical, with no conversions allowed.
                            // setTarget(string, long) does not match { string, int }, so it would
                            // not be registered.
                            if (parameters[j].ParameterType != methodTypes[j])
                            {
                                flag = false;
                            }
                            if (!flag)
                            {
                                break;
                            }
                        }
                        if (flag)
                        {
                            // The scan stops at the first full match, and only that method's
                            // DeclaringType is checked below.
                            methodInfo = methods[i];
                            break;
                        }
                    }
                }
            }
            // The matching method must be declared on a subclass of this class. A same-named method
            // found only on this class, a base type or an unrelated type does not count as an override.
            return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(ITCPCommunicatorProxy));
        }

        /// <summary>
        /// Runs when native code calls connect on a registered object. It looks up the proxy by
        /// intPtr and returns the override's result to native code. A pointer with no entry makes
        /// the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        [ObjCRuntime.MonoPInvokeCallback(typeof(ConnectDelegate))]
        private static bool SwigDirectorconnect(IntPtr intPtr)
        {
            bool result = false;
            // The table lock is held across the override call. Because of that, a Dispose removing
            // this table's entry on another thread waits until the override returns.
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_0_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_0_director_connections[intPtr];
                // The virtual call dispatches to the subclass override. That override was the
                // reason the entry was registered.
                result = ((ITCPCommunicatorProxy)handle.Target).connect();
            }
            return result;
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(CancelConnectDelegate))]
        private static bool SwigDirectorcancelConnect(IntPtr intPtr)
        {
            bool result = false;
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_1_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_1_director_connections[intPtr];
                result = ((ITCPCommunicatorProxy)handle.Target).cancelConnect();
            }
            return result;
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(DisconnectDelegate))]
        private static bool SwigDirectordisconnect(IntPtr intPtr)
        {
            bool result = false;
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_2_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_2_director_connections[intPtr];
                result = ((ITCPCommunicatorProxy)handle.Target).disconnect();
            }
            return result;
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(AddConnectionStateChangedListenerDelegate))]
        private static void SwigDirectoraddConnectionStateChangedListener(IntPtr intPtr, IntPtr listener)
        {
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_3_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_3_director_connections[intPtr];
                ((ITCPCommunicatorProxy)handle.Target).addConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(listener, false));
            }
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(RemoveConnectionStateChangedListenerDelegate))]
        private static void SwigDirectorremoveConnectionStateChangedListener(IntPtr intPtr, IntPtr listener)
        {
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_4_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_4_director_connections[intPtr];
                ((ITCPCommunicatorProxy)handle.Target).removeConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(listener, false));
            }
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(GetConnectionStateDelegate))]
        private static int SwigDirectorgetConnectionState(IntPtr intPtr)
        {
            int result = 0;
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_5_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_5_director_connections[intPtr];
                result = (int)((ITCPCommunicatorProxy)handle.Target).getConnectionState();
            }
            return result;
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(PushMessageDelegate))]
        private static void SwigDirectorpushMessage(IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle message)
        {
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_6_director_connections)
            {
                byte[] messageOut;
                // The array length equals the byte count. For example, _size 5 gives a 5-byte
                // array that receives bytes 0 through 4 from _array.
                messageOut = new byte[(int)message._size];
                System.Runtime.InteropServices.Marshal.Copy(message._array, messageOut, 0, (int)message._size);
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_6_director_connections[intPtr];
                ((ITCPCommunicatorProxy)handle.Target).pushMessage(messageOut);
            }
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(SetMessageReceivedListenerDelegate))]
        private static void SwigDirectorsetMessageReceivedListener(IntPtr intPtr, IntPtr listener)
        {
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_7_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_7_director_connections[intPtr];
                ((ITCPCommunicatorProxy)handle.Target).setMessageReceivedListener(new IMessageReceivedListenerProxy(listener, false));
            }
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(NewMessageReceivedDelegate))]
        private static void SwigDirectoronNewMessageReceived(IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle receivedMessage)
        {
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_8_director_connections)
            {
                byte[] receivedMessageOut;
                receivedMessageOut = new byte[(int)receivedMessage._size];
                System.Runtime.InteropServices.Marshal.Copy(receivedMessage._array, receivedMessageOut, 0, (int)receivedMessage._size);
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_8_director_connections[intPtr];
                ((ITCPCommunicatorProxy)handle.Target).onNewMessageReceived(receivedMessageOut);
            }
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(SetTargetDelegate))]
        private static bool SwigDirectorsetTarget(IntPtr intPtr, string ipAddress, int port)
        {
            bool result = false;
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_9_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_9_director_connections[intPtr];
                result = ((ITCPCommunicatorProxy)handle.Target).setTarget(ipAddress, port);
            }
            return result;
        }

        [ObjCRuntime.MonoPInvokeCallback(typeof(SetUseSslDelegate))]
        private static bool SwigDirectorsetUseSSL(IntPtr intPtr, bool on)
        {
            bool result = false;
            lock (ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_10_director_connections)
            {
                GCHandle handle = default(GCHandle);
                handle = ITCPCommunicatorProxy.SwigDelegateITCPCommunicatorProxy_10_director_connections[intPtr];
                result = ((ITCPCommunicatorProxy)handle.Target).setUseSSL(on);
            }
            return result;
        }

        /// <summary>
        /// Declared inside this class, so the callback and wrapper attributes below resolve to
        /// these types and not to any platform definitions.
        /// </summary>
        public class ObjCRuntime
        {
            public ObjCRuntime()
            {
            }
            /// <summary>
            /// Stores the delegate type it is given in a private field. It marks each SwigDirector*
            /// method with the delegate type that method is exposed through.
            /// </summary>
            public class MonoPInvokeCallbackAttribute : System.Attribute
            {
                private System.Type type;
                public MonoPInvokeCallbackAttribute(System.Type t)
                {
                    type = t;
                }
            }
            /// <summary>
            /// Takes no arguments. It tags each callback delegate type declared below.
            /// </summary>
            public class MonoNativeFunctionWrapperAttribute : System.Attribute
            {
                public MonoNativeFunctionWrapperAttribute()
                {
                }
            }
        }
        /// <summary>
        /// In each of these delegate signatures, the first parameter is the native object's
        /// pointer, which the callbacks use as the table key. The remaining parameters mirror the
        /// overridable method.
        /// </summary>
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate bool ConnectDelegate(IntPtr intPtr);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate bool CancelConnectDelegate(IntPtr intPtr);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate bool DisconnectDelegate(IntPtr intPtr);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate void AddConnectionStateChangedListenerDelegate(IntPtr intPtr, IntPtr listener);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate void RemoveConnectionStateChangedListenerDelegate(IntPtr intPtr, IntPtr listener);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate int GetConnectionStateDelegate(IntPtr intPtr);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate void PushMessageDelegate(IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle message);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate void SetMessageReceivedListenerDelegate(IntPtr intPtr, IntPtr listener);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate void NewMessageReceivedDelegate(IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle receivedMessage);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate bool SetTargetDelegate(IntPtr intPtr, string ipAddress, int port);
        [TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate bool SetUseSslDelegate(IntPtr intPtr, bool on);

        /// <summary>
        /// Static fields keep these delegates reachable for the life of the process. A delegate
        /// handed to native code must not be garbage-collected while native code can still call it.
        /// </summary>
        private static ConnectDelegate swigDelegate0 = new ConnectDelegate(SwigDirectorconnect);
        private static CancelConnectDelegate swigDelegate1 = new CancelConnectDelegate(SwigDirectorcancelConnect);
        private static DisconnectDelegate swigDelegate2 = new DisconnectDelegate(SwigDirectordisconnect);
        private static AddConnectionStateChangedListenerDelegate swigDelegate3 = new AddConnectionStateChangedListenerDelegate(SwigDirectoraddConnectionStateChangedListener);
        private static RemoveConnectionStateChangedListenerDelegate swigDelegate4 = new RemoveConnectionStateChangedListenerDelegate(SwigDirectorremoveConnectionStateChangedListener);
        private static GetConnectionStateDelegate swigDelegate5 = new GetConnectionStateDelegate(SwigDirectorgetConnectionState);
        private static PushMessageDelegate swigDelegate6 = new PushMessageDelegate(SwigDirectorpushMessage);
        private static SetMessageReceivedListenerDelegate swigDelegate7 = new SetMessageReceivedListenerDelegate(SwigDirectorsetMessageReceivedListener);
        private static NewMessageReceivedDelegate swigDelegate8 = new NewMessageReceivedDelegate(SwigDirectoronNewMessageReceived);
        private static SetTargetDelegate swigDelegate9 = new SetTargetDelegate(SwigDirectorsetTarget);
        private static SetUseSslDelegate swigDelegate10 = new SetUseSslDelegate(SwigDirectorsetUseSSL);

        /// <summary>
        /// Parameter lists used by SwigDerivedClassHasMethod. An empty array matches only
        /// parameterless overrides such as connect().
        /// </summary>
        private static System.Type[] swigMethodTypes0 = new System.Type[] { };
        /// <summary>
        /// Maps a native object pointer to a weak handle on its proxy. There is one table per
        /// overridable method, and each table is locked on itself.
        /// </summary>
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_0_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        private static System.Type[] swigMethodTypes1 = new System.Type[] { };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_1_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        private static System.Type[] swigMethodTypes2 = new System.Type[] { };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_2_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        /// <summary>
        /// Both listener methods expect the listener proxy type exactly. A subclass parameter typed
        /// as a base or interface of it would not match.
        /// </summary>
        private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(IConnectionStateChangedListenerProxy) };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_3_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(IConnectionStateChangedListenerProxy) };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_4_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        private static System.Type[] swigMethodTypes5 = new System.Type[] { };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_5_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        /// <summary>
        /// pushMessage and onNewMessageReceived are matched on a single byte[] parameter, the same
        /// array type the callbacks build.
        /// </summary>
        private static System.Type[] swigMethodTypes6 = new System.Type[] { typeof(byte[]) };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_6_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(IMessageReceivedListenerProxy) };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_7_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(byte[]) };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_8_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        /// <summary>
        /// Order matters here: setTarget must take string first and int second to be registered.
        /// </summary>
        private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(string), typeof(int) };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_9_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
        /// <summary>
        /// setUseSSL is matched on a single bool parameter.
        /// </summary>
        private static System.Type[] swigMethodTypes10 = new System.Type[] { typeof(bool) };
        private static System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> SwigDelegateITCPCommunicatorProxy_10_director_connections = new System.Collections.Generic.Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();
    }
}
