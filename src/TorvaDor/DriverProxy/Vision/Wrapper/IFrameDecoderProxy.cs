/*
 * Wraps a native frame decoder: it reports a decoder type, is opened with frame dimensions,
 * decodes encoded frames into caller-supplied byte arrays, and is closed. Every native call checks
 * the pending-exception holder afterwards and rethrows any error recorded there. Dispose deletes
 * the native decoder only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameDecoderProxy : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Public, so any caller can wrap an existing native pointer and choose whether the wrapper
  /// deletes it.
  /// </summary>
  public IFrameDecoderProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameDecoderProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameDecoderProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so a second Dispose only resets the handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::CaptureParameters.VisionNativeMethods.CSharp_delete_IFrameDecoderProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameDecoderProxy)
      equal = (((IFrameDecoderProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual FrameDecoderTypeProxy Type() {
    // The native value is an integer cast straight to the enum, so a value with no named member
    // still comes through unchanged.
    int result = global::CaptureParameters.VisionNativeMethods.CSharp_IFrameDecoderProxy_Type(swigCPtr);
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    return (FrameDecoderTypeProxy)result;
  }

  public virtual void InitDecoder(int width, int height) {
    // Passes the dimensions through unchanged.
    global::CaptureParameters.VisionNativeMethods.CSharp_IFrameDecoderProxy_InitDecoder(swigCPtr, width, height);
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
  }

  public virtual void CloseDecoder() {
    global::CaptureParameters.VisionNativeMethods.CSharp_IFrameDecoderProxy_CloseDecoder(swigCPtr);
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
  }

  /// <summary>
  /// Both arrays are pinned for the native call, which reads the encoded frame from the first and
  /// writes the decoded bitmap into the second.
  /// </summary>
  public virtual uint DecodeFrame(byte[] inputBuffer, byte[] outputBuffer) {
    // Pinning keeps the garbage collector from moving the arrays while native code holds their
    // addresses.
    GCHandle input = GCHandle.Alloc(inputBuffer, GCHandleType.Pinned);
    GCHandle output = GCHandle.Alloc(outputBuffer, GCHandleType.Pinned);
    uint ret;
    try {
      // Each buffer is passed as its pinned address plus its length in bytes.
      ret = global::CaptureParameters.VisionNativeMethods.CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_0(swigCPtr,
        new global::CaptureParameters.VisionNativeMethods.DataBuffer(input.AddrOfPinnedObject(), (uint)inputBuffer.Length),
        new global::CaptureParameters.VisionNativeMethods.DataBuffer(output.AddrOfPinnedObject(), (uint)outputBuffer.Length));
    } finally {
      // Both pins are released even if the native call throws; the pending exception is checked
      // only afterwards.
      input.Free();
      output.Free();
    }
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Same pin, call and release sequence as the overload above, with an extra status value written
  /// by the native call.
  /// </summary>
  public virtual uint DecodeFrame(byte[] inputBuffer, byte[] outputBuffer, out int decodeStatus) {
    GCHandle input = GCHandle.Alloc(inputBuffer, GCHandleType.Pinned);
    GCHandle output = GCHandle.Alloc(outputBuffer, GCHandleType.Pinned);
    uint ret;
    try {
      ret = global::CaptureParameters.VisionNativeMethods.CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_1(swigCPtr,
        new global::CaptureParameters.VisionNativeMethods.DataBuffer(input.AddrOfPinnedObject(), (uint)inputBuffer.Length),
        new global::CaptureParameters.VisionNativeMethods.DataBuffer(output.AddrOfPinnedObject(), (uint)outputBuffer.Length),
        out decodeStatus);
    } finally {
      input.Free();
      output.Free();
    }
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    return ret;
  }

}
}
