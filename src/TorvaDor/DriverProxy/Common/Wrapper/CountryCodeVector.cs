namespace TorvaDor.DriverProxy.Common.Wrapper {
  /// <summary>
  /// Read-only managed view over a native vector; the native side holds the items, and every Count
  /// or index call crosses into native code.
  /// </summary>
  public class CountryCodeVector : System.Collections.Generic.IEnumerable<CountryCodeProxy>, System.Collections.IEnumerable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// When cMemoryOwn is true this wrapper deletes the native vector on Dispose; pass false for a
    /// vector another object still owns.
    /// </summary>
    public CountryCodeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static System.Runtime.InteropServices.HandleRef getCPtr(CountryCodeVector obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
      // throwing here.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer runs Dispose so an owned native vector is still freed when the wrapper is
    /// collected without an explicit Dispose.
    /// </summary>
    ~CountryCodeVector() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // The flag is cleared before the delete so a second Dispose, or the finalizer after
          // Dispose, never frees the same vector twice.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            TorvaDorCommonPINVOKE.delete_CountryCodeVector(swigCPtr);
          }
          // Zeroing the handle turns later calls into no-ops here; a non-owning wrapper also drops
          // its pointer without deleting it.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }
    public CountryCodeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        // The native size is unsigned; a value above int.MaxValue would wrap negative in this
        // cast.
        return (int)size();
      }
    }

    /// <summary>
    /// Gets a typesafe enumerator over the class.
    /// </summary>
    /// <returns>Returns a new IEnumerator.</returns>
    System.Collections.Generic.IEnumerator<CountryCodeProxy> System.Collections.Generic.IEnumerable<CountryCodeProxy>.GetEnumerator() {
      return new CountryCodeVectorEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new CountryCodeVectorEnumerator(this);
    }
    /// <summary>
    /// Gets a typesafe enumerator over the class.
    /// </summary>
    /// <returns>Returns a new CountryCodeVectorEnumerator.</returns>
    public CountryCodeVectorEnumerator GetEnumerator() {
      return new CountryCodeVectorEnumerator(this);
    }

    /// <summary>
    /// Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    /// </summary>
    public sealed class CountryCodeVectorEnumerator : System.Collections.Generic.IEnumerator<CountryCodeProxy> // NOTE: C# 2.0 required for Generic Interfaces
    {
      private CountryCodeVector collectionRef;
      private int currentIndex;
      private object currentObject;

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="collection">The collection that should be enumerated.</param>
      public CountryCodeVectorEnumerator(CountryCodeVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
      }
      /// <summary>
      /// Gets the current CountryCodeProxy.
      /// </summary>
      public CountryCodeProxy Current {
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          // Count is read again on each access, so if the native vector shrinks below the current
          // index this throws rather than returning a stale item.
          if (currentIndex > collectionRef.Count - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          return (CountryCodeProxy)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Moves to the next item in the collection.
      /// </summary>
      /// <returns>Returns <b>true</b> if the enumerator was successfully advanced 
      /// to the next element. <b>false</b> if the enumerator has passed
      /// the end of the collection
      /// </returns>
      public bool MoveNext() {
        // Size is read on every step, so items added during enumeration are visited and a shrink
        // ends the loop early.
        int size = collectionRef.Count;
        // For an empty vector size is 0 and 0 < 0 is false, so the first MoveNext returns false.
        bool moveOkay = (currentIndex + 1 < size) && (size != 0);
        if (moveOkay) {
          currentIndex ++;
          currentObject = collectionRef[currentIndex];
        }
        return moveOkay;
      }

      /// <summary>
      /// Resets the enumerator to the first item in the collection.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
      }
      /// <summary>
      /// Resets the enumerator to the first item in the collection.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    public uint size() {
      uint ret = TorvaDorCommonPINVOKE.CountryCodeVector_size(swigCPtr);
      // A native error is stored as a pending exception and rethrown here; it must be checked
      // right after each call, before any other native call.
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CountryCodeProxy getitem(int index) {
      int ret = TorvaDorCommonPINVOKE.CountryCodeVector_getitem(swigCPtr, index);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      // The native value comes back as int and is cast without range checks, so unknown values
      // become unnamed enum members.
      return (CountryCodeProxy)ret;
    }

    public CountryCodeVector() : this(TorvaDorCommonPINVOKE.new_CountryCodeVector(), true) {
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
