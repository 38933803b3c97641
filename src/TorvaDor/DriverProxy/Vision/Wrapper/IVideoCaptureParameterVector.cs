/*
 * Presents a native vector of video capture parameters as an enumerable collection. The size and
 * getitem methods each make one native call and then rethrow any pending native exception, and
 * Count and the indexer are thin views over them. The wrapper deletes the native vector on Dispose
 * or finalization only when it owns it. Elements come back as non-owning proxies, and the nested
 * enumerator reads them through the indexer one index at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
	public class IVideoCaptureParameterVector : IEnumerable<IVideoCaptureParameterProxy>, IEnumerable {
		/// <summary>
		/// Handle to the native vector; it becomes zero after Dispose, which turns later Dispose
		/// calls into no-ops apart from the finalizer suppression.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// Set by whichever constructor created this wrapper; the parameterless one always sets it
		/// to true.
		/// </summary>
		protected bool swigCMemOwn;

		internal IVideoCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// Passing null yields a zero handle instead of throwing, so native code receives a null
		/// pointer.
		/// </summary>
		internal static HandleRef GetCPtr(IVideoCaptureParameterVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~IVideoCaptureParameterVector() {
			Dispose();
		}

		public virtual void Dispose() {
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					// Ownership is dropped before the native delete, so only the first Dispose
					// deletes the vector.
					if (swigCMemOwn) {
						swigCMemOwn = false;
						VisionNativeMethods.CSharp_delete_IVideoCaptureParameterVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// After explicit disposal the finalizer would have nothing to release, so it is
				// suppressed.
				GC.SuppressFinalize(this);
			}
		}

		public IVideoCaptureParameterProxy this[int index] {
			get {
				return getitem(index);
			}
		}

		public int Count {
			get {
				// Each read makes a native size call; nothing is cached.
				return (int)size();
			}
		}

		IEnumerator<IVideoCaptureParameterProxy> IEnumerable<IVideoCaptureParameterProxy>.GetEnumerator() {
			return new IVideoCaptureParameterVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new IVideoCaptureParameterVectorEnumerator(this);
		}

		/// <summary>
		/// The public overload returns the concrete sealed enumerator and is the one foreach picks.
		/// </summary>
		public IVideoCaptureParameterVectorEnumerator GetEnumerator() {
			return new IVideoCaptureParameterVectorEnumerator(this);
		}

		public uint size() {
			uint ret = VisionNativeMethods.CSharp_IVideoCaptureParameterVector_size(swigCPtr);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public IVideoCaptureParameterProxy getitem(int index) {
			IntPtr cPtr = VisionNativeMethods.CSharp_IVideoCaptureParameterVector_getitem(swigCPtr, index);
			// The element is wrapped with ownership false, so its Dispose leaves the native
			// element alone.
			IVideoCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IVideoCaptureParameterProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		/// <summary>
		/// Allocates a new native vector and takes ownership of it.
		/// </summary>
		public IVideoCaptureParameterVector() : this(VisionNativeMethods.CSharp_new_IVideoCaptureParameterVector(), true) {
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
		}

		public sealed class IVideoCaptureParameterVectorEnumerator : IEnumerator<IVideoCaptureParameterProxy>, IDisposable, IEnumerator {
			private IVideoCaptureParameterVector collectionRef;
			private int currentIndex;
			private object currentObject;

			public IVideoCaptureParameterVectorEnumerator(IVideoCaptureParameterVector collection) {
				collectionRef = collection;
				// Enumeration starts before index 0.
				currentIndex = -1;
				currentObject = null;
			}

			public IVideoCaptureParameterProxy Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					// This throws only if the vector has shrunk below the current index, because a
					// failed MoveNext leaves the index on the last element.
					if (currentIndex > collectionRef.Count - 1)
						throw new InvalidOperationException("Enumeration finished.");
					return (IVideoCaptureParameterProxy)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				// Size is checked again on every step. For a vector of two, calls return true,
				// true, false, and the index stays at 1 after the third call.
				int size = collectionRef.Count;
				bool moveOkay = (currentIndex + 1) < size;
				if (moveOkay) {
					currentIndex++;
					// The element is cached here so that Current does not call into native code.
					currentObject = collectionRef[currentIndex];
				}
				return moveOkay;
			}

			public void Reset() {
				currentIndex = -1;
				currentObject = null;
			}

			/// <summary>
			/// Disposing only resets the enumerator; the vector and its elements are untouched.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}
	}
}
