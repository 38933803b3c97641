/*
 * Wraps a native record with one channel's restrictions: the channel, an indoor-only flag, two DFS
 * flags and an int frequency. Each getter and setter works directly on the native object, and
 * nothing is cached in C#, so a change made through any wrapper with the same address shows at
 * once. The parameterless constructor, placed last, creates an owned native record. Wrappers made
 * from a raw pointer own it only when cMemoryOwn is true, as with the non-owning items that
 * ChannelRestrictionVector.getitem returns.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ChannelRestrictionProxy : IDisposable {
  /// <summary>
  /// Native address of the record; every accessor passes it, and Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// False for wrappers over records that live inside a native vector, so disposing them leaves the
  /// vector intact.
  /// </summary>
  protected bool swigCMemOwn;

  public ChannelRestrictionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ChannelRestrictionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ChannelRestrictionProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared first, so a second Dispose or the finalizer cannot delete the record
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ChannelRestrictionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ChannelRestrictionProxy)
      equal = (((ChannelRestrictionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }
  public override int GetHashCode() {
    // The address is truncated to 32 bits, so two distinct records can share a hash; Equals still
    // tells them apart.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public ChannelProxy getChannel() {
    // The native int is cast straight to the enum, so undefined values pass through unchecked.
    ChannelProxy ret = (ChannelProxy)TorvaDorCommonPINVOKE.ChannelRestrictionProxy_getChannel(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setChannel(ChannelProxy channel) {
    // The channel crosses as its enum int value.
    TorvaDorCommonPINVOKE.ChannelRestrictionProxy_setChannel(swigCPtr, (int)channel);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isIndoorOnly() {
    bool ret = TorvaDorCommonPINVOKE.ChannelRestrictionProxy_isIndoorOnly(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setIsIndoorOnly(bool isIndoorOnly) {
    TorvaDorCommonPINVOKE.ChannelRestrictionProxy_setIsIndoorOnly(swigCPtr, isIndoorOnly);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isDfs60Required() {
    // Reads the flag live from the native record on each call.
    bool ret = TorvaDorCommonPINVOKE.ChannelRestrictionProxy_isDfs60Required(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setIsDfs60Required(bool isDfs60Required) {
    TorvaDorCommonPINVOKE.ChannelRestrictionProxy_setIsDfs60Required(swigCPtr, isDfs60Required);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isDfs600Required() {
    bool ret = TorvaDorCommonPINVOKE.ChannelRestrictionProxy_isDfs600Required(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setIsDfs600Required(bool isDfs600Required) {
    TorvaDorCommonPINVOKE.ChannelRestrictionProxy_setIsDfs600Required(swigCPtr, isDfs600Required);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public int getFrequency() {
    // The raw int is returned with no unit conversion or range check.
    int ret = TorvaDorCommonPINVOKE.ChannelRestrictionProxy_getFrequency(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setFrequency(int frequency) {
    // Any int is passed as given, and only a native-side error, rethrown below, can reject it.
    TorvaDorCommonPINVOKE.ChannelRestrictionProxy_setFrequency(swigCPtr, frequency);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new record is owned, so disposing this wrapper deletes it.
  /// </summary>
  public ChannelRestrictionProxy() : this(TorvaDorCommonPINVOKE.new_ChannelRestrictionProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
