/*
 * Wraps a native vector of button-type entries as a read-only C# sequence. The object holds a
 * handle to native memory and a flag saying whether it owns that memory, and only an owning
 * wrapper deletes the native vector in Dispose or the finalizer. Count and the indexer go through
 * size and getitem, which call NativeBindings and then rethrow any pending native exception. The
 * nested enumerator steps through indices 0 to Count-1 via the indexer, so each element is fetched
 * from native memory as it is reached.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using CalibrationBridge;

public class ButtonTypeVector : global::System.Collections.Generic.IEnumerable<ButtonTypeProxy> {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Passing cMemoryOwn as false makes Dispose drop the handle without deleting the native vector.
  /// </summary>
  internal ButtonTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandleRef(ButtonTypeVector obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of throwing
    // a NullReferenceException here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ButtonTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops two threads from both seeing a nonzero handle, and clearing the flag before
    // the delete and zeroing the handle after it make a second Dispose, or a later finalizer run,
    // do nothing.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ButtonTypeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public ButtonTypeProxy this[int index]  {
    get {
		return getitem(index);
	}
  }

  /// <summary>
  /// The native unsigned size is cast down to int here.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  public sealed class ButtonTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<ButtonTypeProxy>, global::System.Collections.IEnumerator {
        /// <summary>
        /// -1 marks the spot before the first element, so MoveNext must run before Current is read.
        /// </summary>
        private int position = -1;
        private object current = null;

        private ButtonTypeVector collection;
        

        public ButtonTypeVectorEnumerator(ButtonTypeVector collection)
		{
			this.collection = collection;
		}

		public ButtonTypeProxy Current
		{
			get {
			    if (position == -1)
			    {
			        throw new global::System.InvalidOperationException("Enumeration not started.");
			    }

			    // Count is read from native memory on each access, so this bound is checked
			    // against the vector's size at that moment.
			    if (position > (collection.Count - 1))
			    {
			        throw new global::System.InvalidOperationException("Enumeration finished.");
			    }

			    return (ButtonTypeProxy)current;
			 }
		}

		object global::System.Collections.IEnumerator.Current
		{
			get { return Current; }
		}

		public bool MoveNext()
		{
		    var size = collection.Count;

		    // With Count 2, position goes -1 to 0 and 0 to 1, then 1+1<2 fails, so position stays
		    // at 1 and false is returned.
		    bool isOkay = ((position + 1) < size);

			if (isOkay)
			{
			    position++;
			    current = collection[position];
			}
        

            return isOkay;
        }
		

		public void Reset()
		{
			position = -1;
            current = null;
        }

        // IDisposable
        public void Dispose()
        {
            // Disposing the enumerator only rewinds it and never touches the vector it walks.
            position = -1;
            current = null;
        }
	}

  global::System.Collections.Generic.IEnumerator<ButtonTypeProxy> global::System.Collections.Generic.IEnumerable<ButtonTypeProxy>.GetEnumerator() {
        return new ButtonTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
        return new ButtonTypeVectorEnumerator(this);
    }


    /// <summary>
    /// This public overload returns the concrete enumerator type, so a foreach over a
    /// ButtonTypeVector binds to it rather than to the interface versions.
    /// </summary>
    public ButtonTypeVectorEnumerator GetEnumerator() {
        return new ButtonTypeVectorEnumerator(this);
    }


   public uint size() {
    uint ret = NativeBindings.ButtonTypeVector_size(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public ButtonTypeProxy getitem(int index) {
        // Any exception raised on the native side is held as pending and thrown only after the
        // call returns.
        ButtonTypeProxy ret = (ButtonTypeProxy)NativeBindings.ButtonTypeVector_getitem(swigCPtr, index);
        if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        return ret; 
  }

  /// <summary>
  /// The parameterless constructor creates an empty native vector owned by this wrapper, so Dispose
  /// deletes it.
  /// </summary>
  public ButtonTypeVector() : this(NativeBindings.new_ButtonTypeVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
