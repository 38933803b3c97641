/*
 * Exposes a native vector of faces as a read-only, enumerable sequence. Count and the indexer each
 * call CalibrationBridge.NativeBindings with the handle in swigCPtr and rethrow any exception left
 * in PendingExceptionState. Dispose and the finalizer release the native vector only when
 * swigCMemOwn is set. The nested enumerator walks indices against the live Count.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;
    public class InstrumentFaceVector : IEnumerable<InstrumentFaceProxy> {
        internal InstrumentFaceVector(nint cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef GetCPtr(InstrumentFaceVector obj) {
            if (obj != null) {
                return obj.swigCPtr;
            }
            return new HandleRef(null, IntPtr.Zero);
        }

        ~InstrumentFaceVector() {
            Dispose();
        }

        /// <summary>
        /// Uses the same once-only release as InstrumentErrorVector: take the lock, clear ownership
        /// before deleting, then zero the handle so later calls do nothing.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        global::CalibrationBridge.NativeBindings.CSharp_delete_InstrumentFaceVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// The indexer has no setter and does no bounds check of its own, leaving index validation
        /// to the native getitem.
        /// </summary>
        public InstrumentFaceProxy this[int index] {
            get {
                return getitem(index);
            }
        }

        /// <summary>
        /// Size is narrowed from uint to int, and the enumerator reads this on every step.
        /// </summary>
        public int Count {
            get {
                return (int)(Size());
            }
        }

        IEnumerator<InstrumentFaceProxy> System.Collections.Generic.IEnumerable<InstrumentFaceProxy>.GetEnumerator() {
            return new InstrumentFaceVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return new InstrumentFaceVectorEnumerator(this);
        }

        public InstrumentFaceVectorEnumerator GetEnumerator() {
            return new InstrumentFaceVectorEnumerator(this);
        }

        public uint Size() {
            uint result = global::CalibrationBridge.NativeBindings.CSharp_InstrumentFaceVector_size(swigCPtr);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        /// <summary>
        /// The native side returns each face as an int, which is converted to InstrumentFaceProxy
        /// by an explicit cast.
        /// </summary>
        public InstrumentFaceProxy getitem(int index) {
            int result = global::CalibrationBridge.NativeBindings.CSharp_InstrumentFaceVector_getitem(swigCPtr, index);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return (InstrumentFaceProxy)result;
        }

        /// <summary>
        /// Creates an empty native vector owned by this wrapper, and this class offers no member
        /// that adds elements.
        /// </summary>
        public InstrumentFaceVector(): this(global::CalibrationBridge.NativeBindings.CSharp_new_InstrumentFaceVector(), true) {
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        /// <summary>
        /// Keeps no size snapshot, so MoveNext and Current compare against the live Count and a
        /// change in size is never reported. When MoveNext returns false, it leaves currentIndex
        /// and currentObject on the last element.
        /// </summary>
        public sealed class InstrumentFaceVectorEnumerator : IEnumerator, IEnumerator<InstrumentFaceProxy>, IDisposable {
            public InstrumentFaceVectorEnumerator(InstrumentFaceVector collection) {
                this.collection = collection;
                currentIndex = -1;
                currentObject = null;
            }

            public InstrumentFaceProxy Current {
                get {
                    if (currentIndex == -1) {
                        throw new InvalidOperationException("Enumeration not started.");
                    }
                    // Reads Count on every access, costing one native size call per read. After
                    // the final MoveNext, Current still returns the last element, not throwing.
                    if (currentIndex > this.collection.Count - 1) {
                        throw new InvalidOperationException("Enumeration finished.");
                    }
                    return (InstrumentFaceProxy)currentObject;
                }
            }

            object IEnumerator.Current {
                get {
                    return Current;
                }
            }

            public bool MoveNext() {
                int size = this.collection.Count;
                bool isValid = currentIndex + 1 < size;
                if (isValid) {
                    currentIndex++;
                    currentObject = this.collection[currentIndex];
                }
                return isValid;
            }

            public void Reset() {
                currentIndex = -1;
                currentObject = null;
            }

            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }

            private InstrumentFaceVector collection;
            private int currentIndex;
            private object currentObject;
        }

        private HandleRef swigCPtr;

        protected bool swigCMemOwn;
    }
}
