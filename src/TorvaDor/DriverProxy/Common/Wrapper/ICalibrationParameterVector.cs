namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Holds Calibration Parameter values
/// </summary>
public class ICalibrationParameterVector : global::System.IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IList<ICalibrationParameterProxy>
    , global::System.Collections.Generic.ICollection<ICalibrationParameterProxy>
	
 {
  /// <summary>
  /// Native pointer to the vector. HandleRef keeps this wrapper reachable for the length of each
  /// P/Invoke call that receives it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector on Dispose. Views created with false
  /// leave it alone.
  /// </summary>
  protected bool swigCMemOwn;

  
  /// <summary>
  /// Internal method to construct the object
  /// </summary>
  public ICalibrationParameterVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    
  }

  /// <summary>
  /// Internal method to return the swig pointer
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ICalibrationParameterVector obj) {
    // A null wrapper maps to a zero pointer, which is what the native side receives for null
    // arguments.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  
  /// <summary>
  /// Destructor
  /// </summary>
  ~ICalibrationParameterVector() {
    // Finalizer path for wrappers never disposed explicitly. Dispose suppresses it afterwards.
    Dispose();
  }

  
  /// <summary>
  /// Releases the allocated unmanaged memory
  /// </summary>
  public virtual void Dispose() {
    // The lock, the zero-handle test and clearing swigCMemOwn before the delete together make sure
    // the native vector is deleted at most once, even if both Dispose and the finalizer run.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete, so a repeated call cannot reach the delete a second
          // time.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationParameterVector(swigCPtr);
        }
        // Resetting to a zero handle means later calls pass a zero pointer instead of the released
        // one.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // After an explicit Dispose the finalizer has nothing left to do.
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Constructs a new instance of the <see cref="ICalibrationParameterVector"/> class using an object implementing ICollection
  /// </summary>
  /// <param name="c">The collection that is copied</param>
  /// <exception cref="System.ArgumentNullException"></exception>
  public ICalibrationParameterVector(global::System.Collections.ICollection c) : this() {
    // this() has already allocated an owned native vector at this point. If the exception is
    // thrown, that vector is left for the finalizer.
    if (c == null)
      throw new global::System.ArgumentNullException("c");
    // Each element is cast as it is read, so a foreign element type throws InvalidCastException
    // after earlier elements were already added.
    foreach (ICalibrationParameterProxy element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Gets a value indicating whether the <see cref="ICalibrationParameterVector"/> <see cref="System.Collections.IList"/> has a fixed size.
  /// </summary>
  /// <value><c>true</c> if this instance is fixed size; otherwise, <c>false</c>.</value>
  public bool IsFixedSize {
    get {
      return false;
    }
  }

  /// <summary>
  /// Gets a value indicating whether this <see cref="ICalibrationParameterVector"/> is read only.
  /// </summary>
  /// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Gets or sets the <see cref="ICalibrationParameterProxy"/> at the specified index.
  /// </summary>
  /// <exception cref="System.ArgumentOutOfRangeException"></exception>
  public ICalibrationParameterProxy this[int index]  {
    get {
      // The getter returns a non-owning proxy from getitem.
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  

  /// <summary>
  /// Gets or sets the size of the arrary
  /// </summary>
  /// <exception cref="System.ArgumentOutOfRangeException"></exception>
  public int Capacity {
    get {
      return (int) capacity();
    }
    set {
      // Capacity below the current count is rejected before reaching native code. With Count 5,
      // setting 3 throws and setting 10 reserves 10. The uint cast is safe because value is at
      // least size() here.
      if (value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint) value);
    }
  }

  /// <summary>
  /// Gets the number of elements contained in the <see cref="ICalibrationParameterVector"/>.
  /// </summary>
  /// <value>The count.</value>
  public int Count {
    get {
      return (int) size();
    }
  }

  /// <summary>
  /// Gets a value indicating whether access to the <see cref="ICalibrationParameterVector"/> is synchronized (thread-safe).
  /// </summary>
  /// <value><c>true</c> if this instance is synchronized; otherwise, <c>false</c>.</value>
  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// Copies the <see cref="ICalibrationParameterVector"/> to end of the specified array.
  /// </summary>
  /// <param name="array">The array.</param>
  /// <exception cref="System.ArgumentNullException">The Array cannot be null.</exception>
  /// <exception cref="System.ArgumentOutOfRangeException"></exception>
  /// <exception cref="System.ArgumentException">Number of elements to copy is too large.</exception>
  public void CopyTo(ICalibrationParameterProxy[] array)
  {
    // Writes all elements starting at array[0]. An array shorter than Count throws.
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies the <see cref="ICalibrationParameterVector"/> to the specified array.
  /// </summary>
  /// <param name="array">The array.</param>
  /// <param name="arrayIndex">Start index in the target.</param>
  /// <exception cref="System.ArgumentNullException">The Array cannot be null.</exception>
  /// <exception cref="System.ArgumentOutOfRangeException"></exception>
  /// <exception cref="System.ArgumentException">Number of elements to copy is too large.</exception>
  public void CopyTo(ICalibrationParameterProxy[] array, int arrayIndex) {
    // Always copies the whole list. Only the target offset varies.
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies the <see cref="ICalibrationParameterVector"/> to the specified array.
  /// </summary>
  /// <param name="index">The zero-based index in the source <see cref="ICalibrationParameterVector"/> at which copying begins.</param>
  /// <param name="array">The array</param>
  /// <param name="arrayIndex">Start Index in the target</param>
  /// <param name="count">Number of elements</param>
  /// <exception cref="System.ArgumentNullException">The Array cannot be null.</exception>
  /// <exception cref="System.ArgumentOutOfRangeException"></exception>
  /// <exception cref="System.ArgumentException">Number of elements to copy is too large.</exception>
  public void CopyTo(int index, ICalibrationParameterProxy[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new global::System.ArgumentNullException("array");
    if (index < 0)
      throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new System.ArgumentException("Multi dimensional array.", "array");
    // With Count 5, index 2 and count 4, 2+4 = 6 > 5, so this throws before any element is
    // written.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new System.ArgumentException("Number of elements to copy is too large.");
    // Elements come from getitemcopy, while the indexer uses getitem.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }



  /// <summary>
  /// Returns an enumerator that iterates through the collection.
  /// </summary>
  /// <returns>
  /// A <see cref="System.Collections.IEnumerator"/> that can be used to iterate through the collection.
  /// </returns>
  System.Collections.Generic.IEnumerator<ICalibrationParameterProxy> System.Collections.Generic.IEnumerable<ICalibrationParameterProxy>.GetEnumerator() {
    // Each call creates a fresh enumerator with its own Count snapshot.
    return new ICalibrationParameterVectorEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that iterates through the collection.
  /// </summary>
  /// <returns>
  /// A <see cref="System.Collections.IEnumerator"/> that can be used to iterate through the collection.
  /// </returns>
  System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new ICalibrationParameterVectorEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that iterates through the collection.
  /// </summary>
  /// <returns>A <see cref="ICalibrationParameterVectorEnumerator"/> that can be used to iterate through the collection.</returns>
  public ICalibrationParameterVectorEnumerator GetEnumerator() {
    return new ICalibrationParameterVectorEnumerator(this);
  }

  /// <summary>
  /// Clears the collection.
  /// </summary>
  public void Clear() {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_Clear(swigCPtr);
    // The native side records an exception instead of throwing across the boundary. This check
    // must follow every native call, or the error is lost or surfaces on a later call.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the specified value.
  /// </summary>
  /// <param name="x">The value.</param>
  /// <exception cref="System.ArgumentOutOfRangeException"></exception>
  public void Add(ICalibrationParameterProxy x) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_Add(swigCPtr, ICalibrationParameterProxy.getCPtr(x));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.ICalibrationParameterVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = TorvaDorCommonPINVOKE.ICalibrationParameterVector_capacity(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_reserve(swigCPtr, n);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ICalibrationParameterVector"/> class.
  /// </summary>
  public ICalibrationParameterVector() : this(TorvaDorCommonPINVOKE.new_ICalibrationParameterVector__SWIG_0(), true) {
    // Chains to the owning constructor, so a vector created here is deleted on Dispose.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ICalibrationParameterVector"/> class.
  /// </summary>
  /// <param name="other">The other.</param>
  public ICalibrationParameterVector(ICalibrationParameterVector other) : this(TorvaDorCommonPINVOKE.new_ICalibrationParameterVector__SWIG_1(ICalibrationParameterVector.getCPtr(other)), true) {
    // A null other is passed as a zero pointer to the native copy constructor.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="ICalibrationParameterVector"/> class.
  /// </summary>
  /// <param name="capacity">The capacity.</param>
  public ICalibrationParameterVector(int capacity) : this(TorvaDorCommonPINVOKE.new_ICalibrationParameterVector__SWIG_2(capacity), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  private ICalibrationParameterProxy getitemcopy(int index) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationParameterVector_getitemcopy(swigCPtr, index);
    // The returned proxy is built with cMemoryOwn false, so disposing it never frees the element.
    // A zero pointer becomes null.
    ICalibrationParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICalibrationParameterProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ICalibrationParameterProxy getitem(int index) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationParameterVector_getitem(swigCPtr, index);
    // Same rule as getitemcopy: the proxy does not own the native element.
    ICalibrationParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICalibrationParameterProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ICalibrationParameterProxy val) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_setitem(swigCPtr, index, ICalibrationParameterProxy.getCPtr(val));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the range.
  /// </summary>
  /// <param name="values">The values.</param>
  public void AddRange(ICalibrationParameterVector values) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_AddRange(swigCPtr, ICalibrationParameterVector.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the range.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  public ICalibrationParameterVector GetRange(int index, int count) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationParameterVector_GetRange(swigCPtr, index, count);
    // The new vector owns its native memory (cMemoryOwn true), so the caller is responsible for
    // disposing it.
    ICalibrationParameterVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICalibrationParameterVector(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts the specified value.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="x">The value.</param>
  public void Insert(int index, ICalibrationParameterProxy x) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_Insert(swigCPtr, index, ICalibrationParameterProxy.getCPtr(x));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts the range.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="values">The values.</param>
  public void InsertRange(int index, ICalibrationParameterVector values) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_InsertRange(swigCPtr, index, ICalibrationParameterVector.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes at.
  /// </summary>
  /// <param name="index">The index.</param>
  public void RemoveAt(int index) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_RemoveAt(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the range.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  public void RemoveRange(int index, int count) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_RemoveRange(swigCPtr, index, count);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Repeats.
  /// </summary>
  /// <param name="value">The value.</param>
  /// <param name="count">The count.</param>
  public static ICalibrationParameterVector Repeat(ICalibrationParameterProxy value, int count) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationParameterVector_Repeat(ICalibrationParameterProxy.getCPtr(value), count);
    // As with GetRange, the result owns its native memory and should be disposed by the caller.
    ICalibrationParameterVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICalibrationParameterVector(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses this instance.
  /// </summary>
  public void Reverse() {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_Reverse__SWIG_0(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reverses the specified index.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="count">The count.</param>
  public void Reverse(int index, int count) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the range.
  /// </summary>
  /// <param name="index">The index.</param>
  /// <param name="values">The values.</param>
  public void SetRange(int index, ICalibrationParameterVector values) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_SetRange(swigCPtr, index, ICalibrationParameterVector.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Determines whether the specified value contains value.
  /// </summary>
  /// <param name="value">The value.</param>
  /// <returns>
  /// 	<c>true</c> if the specified value contains value; otherwise, <c>false</c>.
  /// </returns>
  public bool Contains(ICalibrationParameterProxy value) {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationParameterVector_Contains(swigCPtr, ICalibrationParameterProxy.getCPtr(value));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Indexes the of.
  /// </summary>
  /// <param name="value">The value.</param>
  public int IndexOf(ICalibrationParameterProxy value) {
    int ret = TorvaDorCommonPINVOKE.ICalibrationParameterVector_IndexOf(swigCPtr, ICalibrationParameterProxy.getCPtr(value));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lasts the index of.
  /// </summary>
  /// <param name="value">The value.</param>
  public int LastIndexOf(ICalibrationParameterProxy value) {
    int ret = TorvaDorCommonPINVOKE.ICalibrationParameterVector_LastIndexOf(swigCPtr, ICalibrationParameterProxy.getCPtr(value));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the specified value.
  /// </summary>
  /// <param name="value">The value.</param>
  public bool Remove(ICalibrationParameterProxy value) {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationParameterVector_Remove(swigCPtr, ICalibrationParameterProxy.getCPtr(value));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  
  /// <summary>
  /// Snapshots Count at creation and treats any later change in Count as a modification.
  /// </summary>
  public sealed class ICalibrationParameterVectorEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<ICalibrationParameterProxy>
  {
    ICalibrationParameterVector collectionRef;
    int currentIndex;
    object currentObject;
    /// <summary>
    /// Count at creation. MoveNext and Reset compare against it.
    /// </summary>
    int currentSize;

    /// <summary>
    /// Initializes a new instance of the <see cref="ICalibrationParameterVectorEnumerator"/> class.
    /// </summary>
    /// <param name="collection">The collection.</param>
    public ICalibrationParameterVectorEnumerator(ICalibrationParameterVector collection)  {
      collectionRef = collection;
      // -1 means before the first element. Current throws until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Gets the current element in the collection.
    /// </summary>
    /// <value>
    /// The current element in the collection.
    /// </value>
    /// <exception cref="System.InvalidOperationException"></exception>
    public ICalibrationParameterProxy Current {
      get {
        if  (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Reached only after MoveNext has already advanced to the last index, for example index 5
        // with a snapshot size of 5.
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        // currentObject is null after MoveNext returns false, and also when the element read was
        // null. Both cases give this exception.
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (ICalibrationParameterProxy) currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Advances the enumerator to the next element in the collection.
    /// </summary>
    /// <returns>
    /// true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.
    /// </returns>
    public bool MoveNext()  {
      int size = collectionRef.Count;
      // A change is detected only through Count. A set through the indexer, or an Add followed by
      // a RemoveAt, leaves Count unchanged and goes unnoticed.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so the value is a non-owning proxy.
        currentObject = collectionRef[currentIndex];
      } else
        currentObject = null;
      return moveOkay;
    }

    /// <summary>
    /// Sets enumerator to its initial position, which is before the first element in the collection.        
    /// </summary>        
    /// <exception cref="System.InvalidOperationException"></exception>
    public void Reset()  {
      // Position is cleared before the check, so the enumerator is back at its start even when the
      // exception is thrown.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Releases resources.
    /// </summary>
    public void Dispose() {
      // Only resets position. The collection and its native memory are untouched.
      currentIndex = -1;
      currentObject = null;
    }    
  }

}

}
