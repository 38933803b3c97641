using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

using TorvaDor.DriverProxy.Common.Wrapper;
using System.Collections;
using System.Collections.Generic;
 
/// <summary>
/// Managed view of a native vector of camera informations. Elements are read one at a time across the
/// native boundary, so each index or enumeration step costs a native call.
/// </summary>
public class CameraInformationVector : IEnumerable<CameraInformationProxy> {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is false, the native vector belongs to someone else and Dispose only drops the
  /// handle without deleting it.
  /// </summary>
  internal CameraInformationVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(CameraInformationVector obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
    // method throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CameraInformationVector() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: after the first call the handle is zero and the native delete is
  /// skipped.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so a second Dispose, for example from the
          // finalizer, can never free the same native vector twice.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_CameraInformationVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Once the native side is released the finalizer has nothing left to do, so it is suppressed
      // even when the handle was already zero.
      global::System.GC.SuppressFinalize(this);
    }
  }

    public CameraInformationProxy this[int index]  {
		get {
			return getitem(index);
		}
    }

	public int Count {
		get {
			// The native size is unsigned; a size above int.MaxValue would wrap to a negative
			// count here.
			return (int)size();
		}
	}

	System.Collections.Generic.IEnumerator<CameraInformationProxy> System.Collections.Generic.IEnumerable<CameraInformationProxy>.GetEnumerator() {
		return new CameraInformationVectorEnumerator(this);
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
		return new CameraInformationVectorEnumerator(this);
	}

	public CameraInformationVectorEnumerator GetEnumerator() {
		return new CameraInformationVectorEnumerator(this);
	}

	public sealed class CameraInformationVectorEnumerator : System.Collections.Generic.IEnumerator<CameraInformationProxy>, System.Collections.IEnumerator
	{
		private CameraInformationVector collectionRef;
		private int currentIndex;
		private object currentObject;

		public CameraInformationVectorEnumerator(CameraInformationVector collection)
		{
			collectionRef = collection;
			// -1 means "before the first element"; Current throws until MoveNext has succeeded
			// once.
			currentIndex = -1;
			currentObject = null;
		}

		// Type-safe version of IEnumerator.Current
		public CameraInformationProxy Current
		{
			get 
			{
				if (currentIndex == -1) {
					throw new System.InvalidOperationException("Enumeration not started.");
				}
				// Count is queried again here, so if the vector shrinks during enumeration Current
				// reports "finished" instead of returning a stale element.
				if (currentIndex > collectionRef.Count - 1) {
					throw new System.InvalidOperationException("Enumeration finished.");
				}
				return (CameraInformationProxy)currentObject;
			}
		}

		// Type-unsafe version of IEnumerator.Current
		object System.Collections.IEnumerator.Current
		{
			get { 
				return Current;
			}
		}

		public bool MoveNext() {
			// Size is read on every step rather than cached, so growth or shrinkage of the native
			// vector is seen while iterating.
			var size = collectionRef.Count;
			var moveOkay = (currentIndex+1 < size);
			if (moveOkay) {
				currentIndex++;
				// The element is copied at move time, so Current keeps the value fetched here even
				// if the vector changes afterwards.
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

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_CameraInformationVector_size(swigCPtr);
    // A native failure is recorded as a pending exception and only rethrown after the call
    // returns; the return value is not meaningful in that case.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public CameraInformationProxy getitem(int index) {
    int ret = VisionNativeMethods.CSharp_CameraInformationVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // The native int is cast straight to the enum, so a value the enum does not define comes
    // through unchecked.
    return (CameraInformationProxy)ret;
  }

  /// <summary>
  /// A vector created this way is owned by this wrapper and deleted on Dispose.
  /// </summary>
  public CameraInformationVector() : this(VisionNativeMethods.CSharp_new_CameraInformationVector(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}
}
