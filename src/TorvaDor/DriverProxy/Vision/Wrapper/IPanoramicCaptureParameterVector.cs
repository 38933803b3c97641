/*
 * Exposes a native vector of panoramic capture parameters as a read-only .NET sequence. Count and
 * the indexer forward to size and getitem, and each of those makes one VisionNativeMethods call
 * and then rethrows any exception the native side left pending. The instance keeps a native handle
 * and an ownership flag, and Dispose or the finalizer deletes the native vector only while that
 * flag is set. The nested enumerator walks indices through the same indexer, so each element is
 * fetched from native code once per MoveNext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
	public class IPanoramicCaptureParameterVector : IEnumerable<IPanoramicCaptureParameterProxy>, IEnumerable {
		/// <summary>
		/// Native pointer to the vector; it is reset to zero on Dispose, after which a later
		/// Dispose skips all native work.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True only while this instance must delete the native vector: the public constructor
		/// passes true, and the internal one takes the caller's value.
		/// </summary>
		protected bool swigCMemOwn;

		internal IPanoramicCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper maps to a zero handle, so native calls get a null pointer instead of the
		/// method failing on a managed null.
		/// </summary>
		internal static HandleRef GetCPtr(IPanoramicCaptureParameterVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~IPanoramicCaptureParameterVector() {
			Dispose();
		}

		public virtual void Dispose() {
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					// The flag is cleared before the delete call, so a repeated Dispose can never
					// delete the same native vector twice.
					if (swigCMemOwn) {
						swigCMemOwn = false;
						VisionNativeMethods.CSharp_delete_IPanoramicCaptureParameterVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}

		public IPanoramicCaptureParameterProxy this[int index] {
			get {
				return getitem(index);
			}
		}

		public int Count {
			get {
				return (int)size();
			}
		}

		IEnumerator<IPanoramicCaptureParameterProxy> IEnumerable<IPanoramicCaptureParameterProxy>.GetEnumerator() {
			return new IPanoramicCaptureParameterVectorEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return new IPanoramicCaptureParameterVectorEnumerator(this);
		}

		/// <summary>
		/// foreach binds to this public method and gets the sealed enumerator type directly; the
		/// two explicit versions serve callers that go through the interfaces.
		/// </summary>
		public IPanoramicCaptureParameterVectorEnumerator GetEnumerator() {
			return new IPanoramicCaptureParameterVectorEnumerator(this);
		}

		public uint size() {
			uint ret = VisionNativeMethods.CSharp_IPanoramicCaptureParameterVector_size(swigCPtr);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		public IPanoramicCaptureParameterProxy getitem(int index) {
			IntPtr cPtr = VisionNativeMethods.CSharp_IPanoramicCaptureParameterVector_getitem(swigCPtr, index);
			// Element proxies are built without ownership, so disposing or finalizing one never
			// deletes the native element.
			IPanoramicCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IPanoramicCaptureParameterProxy(cPtr, false);
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
			return ret;
		}

		/// <summary>
		/// Creates a new native vector that this instance owns; the pending-exception check runs
		/// only after the handle has been stored.
		/// </summary>
		public IPanoramicCaptureParameterVector() : this(VisionNativeMethods.CSharp_new_IPanoramicCaptureParameterVector(), true) {
			if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
		}

		public sealed class IPanoramicCaptureParameterVectorEnumerator : IEnumerator<IPanoramicCaptureParameterProxy>, IDisposable, IEnumerator {
			private IPanoramicCaptureParameterVector collectionRef;
			private int currentIndex;
			private object currentObject;

			public IPanoramicCaptureParameterVectorEnumerator(IPanoramicCaptureParameterVector collection) {
				collectionRef = collection;
				// An index of -1 means enumeration has not started, and Current throws until the
				// first MoveNext succeeds.
				currentIndex = -1;
				currentObject = null;
			}

			public IPanoramicCaptureParameterProxy Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > collectionRef.Count - 1)
						throw new InvalidOperationException("Enumeration finished.");
					// Returns the element cached by MoveNext, so reading Current makes no native
					// call.
					return (IPanoramicCaptureParameterProxy)currentObject;
				}
			}

			object IEnumerator.Current {
				get {
					return Current;
				}
			}

			public bool MoveNext() {
				// Count is read again on every call, so a vector that changes size during
				// enumeration changes where it stops. With three elements the index goes 0, 1, 2,
				// and the fourth call returns false while leaving the index at 2, so Current still
				// returns the last element.
				int size = collectionRef.Count;
				bool moveOkay = (currentIndex + 1) < size;
				if (moveOkay) {
					currentIndex++;
					currentObject = collectionRef[currentIndex];
				}
				return moveOkay;
			}

			public void Reset() {
				currentIndex = -1;
				currentObject = null;
			}

			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}
	}
}
