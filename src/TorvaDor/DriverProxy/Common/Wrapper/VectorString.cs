/*
 * Wraps a vector of strings held in unmanaged memory behind a handle and exposes it as a .NET
 * IList<string>. Each operation passes the handle to a matching TorvaDorCommonPINVOKE function,
 * then checks SWIGPendingException and rethrows any exception recorded during that call, so an
 * error surfaces right after the call that caused it. The wrapper deletes the unmanaged vector in
 * Dispose or the finalizer only when it owns it; the constructors and the results of GetRange and
 * Repeat are owned. Enumeration reads items one index at a time through the indexer and stops once
 * the element count changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class VectorString : IDisposable, IEnumerable, IList<string>
    {
      /// <summary>
      /// Handle to the unmanaged vector; reset to a zero pointer on Dispose, so later Dispose calls
      /// skip the delete.
      /// </summary>
      private HandleRef swigCPtr;
      /// <summary>
      /// True when this wrapper must delete the unmanaged vector; it is cleared before the delete
      /// call so the vector is released at most once.
      /// </summary>
      protected bool swigCMemOwn;

      /// <summary>
      /// Wraps an existing pointer; pass cMemoryOwn as true only when this object should delete the
      /// vector on disposal, otherwise Dispose just drops the handle.
      /// </summary>
      public VectorString(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      /// <summary>
      /// Gives interop calls the handle of a vector; a null argument maps to a zero handle, so for
      /// example AddRange(null) passes a zero pointer instead of throwing here.
      /// </summary>
      public static HandleRef getCPtr(VectorString obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Runs Dispose when the object is collected without an explicit Dispose, so an owned vector
      /// is still deleted.
      /// </summary>
      ~VectorString() {
        Dispose();
      }

      public virtual void Dispose() {
        // Locking makes the check of the handle and its reset one step for callers that lock the
        // same object.
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              TorvaDorCommonPINVOKE.delete_VectorString(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          // Once disposed, the finalizer has nothing left to do, so it is suppressed.
          GC.SuppressFinalize(this);
        }
      }

/// <summary>
/// Starts from an empty owned vector and appends elements in enumeration order; a null collection
/// throws before anything is added, and a non-string element throws InvalidCastException, leaving
/// the earlier elements in place.
/// </summary>
public VectorString(ICollection c) : this() {
  if (c == null)
    throw new ArgumentNullException("c");
  foreach (string elemValue in c) {
    Add(elemValue);
  }
}


      public bool IsFixedSize {
        get {
          return false;
        }
      }

      public bool IsReadOnly {
        get {
          return false;
        }
      }

      public string this[int index]  {
        get {
          return getitem(index);
        }
    set {
          setitem(index, value);
    }
      }

/// <summary>
/// Reads or reserves the unmanaged capacity, converting between int and uint; with 5 elements,
/// setting 3 throws, while setting 10 reserves room for 10.
/// </summary>
public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < size())
              throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

        public void CopyTo(string[] array)
        {
            CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(string[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// Every argument is checked before any element is written, so a rejected call leaves the
        /// array untouched; with Count 4, index 2 and count 3 the sum 5 exceeds 4 and it throws.
        /// Each element is then fetched by a separate getitemcopy call.
        /// </summary>
        public void CopyTo(int index, string[] array, int arrayIndex, int count)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", "Value is less than zero");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            if (count < 0)
                throw new ArgumentOutOfRangeException("count", "Value is less than zero");
            if (array.Rank > 1)
                throw new ArgumentException("Multi dimensional array.", "array");
            if (index+count > this.Count || arrayIndex+count > array.Length)
                throw new ArgumentException("Number of elements to copy is too large.");
            for (int i=0; i<count; i++)
                array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }

        IEnumerator<string> IEnumerable<string>.GetEnumerator() {
          return new VectorStringEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
          return new VectorStringEnumerator(this);
        }

        /// <summary>
        /// Returning the concrete enumerator type lets foreach on a VectorString variable bind to
        /// this method rather than to the interface versions.
        /// </summary>
        public VectorStringEnumerator GetEnumerator() {
          return new VectorStringEnumerator(this);
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        public sealed class VectorStringEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<string>
        {
          private VectorString collectionRef;
          private int currentIndex;
          /// <summary>
          /// Item read by the last successful MoveNext; set to null when a move fails, and Current
          /// reports a null here as a modified collection.
          /// </summary>
          private object currentObject;
          /// <summary>
          /// Count captured when the enumerator is created; MoveNext and Reset compare the live
          /// Count against it to detect size changes.
          /// </summary>
          private int currentSize;

          public VectorStringEnumerator(VectorString collection) {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
            currentSize = collectionRef.Count;
          }

          // Type-safe iterator Current
          public string Current {
            get {
              // The checks run in order: not started, past the captured end, then no current item.
              if (currentIndex == -1)
                throw new System.InvalidOperationException("Enumeration not started.");
              if (currentIndex > currentSize - 1)
                throw new System.InvalidOperationException("Enumeration finished.");
              if (currentObject == null)
                throw new System.InvalidOperationException("Collection modified.");
              return (string)currentObject;
            }
          }

          // Type-unsafe IEnumerator.Current
          object System.Collections.IEnumerator.Current {
            get {
              return Current;
            }
          }

          /// <summary>
          /// Reads Count on every call and advances only if a next index exists and the size still
          /// equals the captured one. With 3 items, after index 2 the test 3 &lt; 3 fails, so it
          /// returns false and clears the item; if an Add makes the size 4 mid-loop, 4 != 3 ends
          /// the loop with false instead of an exception.
          /// </summary>
          public bool MoveNext() {
            int size = collectionRef.Count;
            bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
            if (moveOkay) {
              currentIndex++;
              currentObject = collectionRef[currentIndex];
            } else {
              currentObject = null;
            }
            return moveOkay;
          }

          /// <summary>
          /// The position is rewound before the size check, so even when it throws the enumerator
          /// is back in its unstarted state.
          /// </summary>
          public void Reset() {
            currentIndex = -1;
            currentObject = null;
            if (collectionRef.Count != currentSize) {
              throw new System.InvalidOperationException("Collection modified.");
            }
          }
          /// <summary>
          /// Only rewinds this enumerator; the collection and its handle are left alone.
          /// </summary>
          public void Dispose() {
            currentIndex = -1;
            currentObject = null;
          }
        }

  
  public void Clear() {
    TorvaDorCommonPINVOKE.VectorString_Clear(swigCPtr);
    // The unmanaged call records any exception it raised; checking Pending right after each call
    // rethrows it here, and the same check follows every call below.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(string x) {
    TorvaDorCommonPINVOKE.VectorString_Add(swigCPtr, x);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The size comes back unsigned; Count and Capacity cast it to int.
  /// </summary>
  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.VectorString_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = TorvaDorCommonPINVOKE.VectorString_capacity(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    TorvaDorCommonPINVOKE.VectorString_reserve(swigCPtr, n);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty unmanaged vector that this wrapper owns.
  /// </summary>
  public VectorString() : this(TorvaDorCommonPINVOKE.new_VectorString__SWIG_0(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned vector from the handle of other; a null other is passed as a zero handle.
  /// </summary>
  public VectorString(VectorString other) : this(TorvaDorCommonPINVOKE.new_VectorString__SWIG_1(VectorString.getCPtr(other)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorString(int capacity) : this(TorvaDorCommonPINVOKE.new_VectorString__SWIG_2(capacity), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by CopyTo, while the indexer reads through getitem.
  /// </summary>
  private string getitemcopy(int index) {
    string ret = TorvaDorCommonPINVOKE.VectorString_getitemcopy(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private string getitem(int index) {
    string ret = TorvaDorCommonPINVOKE.VectorString_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, string val) {
    TorvaDorCommonPINVOKE.VectorString_setitem(swigCPtr, index, val);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VectorString values) {
    TorvaDorCommonPINVOKE.VectorString_AddRange(swigCPtr, VectorString.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer yields null; otherwise the returned wrapper owns its vector and deletes it on
  /// Dispose. The wrapper exists before the pending check runs.
  /// </summary>
  public VectorString GetRange(int index, int count) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.VectorString_GetRange(swigCPtr, index, count);
    VectorString ret = (cPtr == IntPtr.Zero) ? null : new VectorString(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, string x) {
    TorvaDorCommonPINVOKE.VectorString_Insert(swigCPtr, index, x);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VectorString values) {
    TorvaDorCommonPINVOKE.VectorString_InsertRange(swigCPtr, index, VectorString.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    TorvaDorCommonPINVOKE.VectorString_RemoveAt(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    TorvaDorCommonPINVOKE.VectorString_RemoveRange(swigCPtr, index, count);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership rule as GetRange: null for a zero pointer, otherwise an owned vector of count
  /// copies of value.
  /// </summary>
  public static VectorString Repeat(string value, int count) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.VectorString_Repeat(value, count);
    VectorString ret = (cPtr == IntPtr.Zero) ? null : new VectorString(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    TorvaDorCommonPINVOKE.VectorString_Reverse__SWIG_0(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    TorvaDorCommonPINVOKE.VectorString_Reverse__SWIG_1(swigCPtr, index, count);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, VectorString values) {
    TorvaDorCommonPINVOKE.VectorString_SetRange(swigCPtr, index, VectorString.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(string value) {
    bool ret = TorvaDorCommonPINVOKE.VectorString_Contains(swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(string value) {
    int ret = TorvaDorCommonPINVOKE.VectorString_IndexOf(swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(string value) {
    int ret = TorvaDorCommonPINVOKE.VectorString_LastIndexOf(swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the unmanaged call's result as reported, true or false.
  /// </summary>
  public bool Remove(string value) {
    bool ret = TorvaDorCommonPINVOKE.VectorString_Remove(swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
