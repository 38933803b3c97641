/*
 * Gives drivers for the optional face-switching interface a ready asynchronous layer. A derived
 * driver supplies three synchronous operations: listing the supported faces, reading the current
 * face and changing it. This class builds the support check and the Begin/End pairs on top of
 * those. Each Begin call hands the synchronous method to AsyncHelper along with the caller's
 * callback and state. The matching End call passes the returned IAsyncResult back to AsyncHelper
 * to finish it.
 */
namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
    using System;
    using System.Collections.Generic;
    using TorvaDor.Interfaces.TotalStation;
    using System.Linq;

    /// <summary>
    /// Dual faced total stations are change-able between Faces I and II. 
    /// This optional interface lists the supported faces, reports which face
    /// is currently active and changes it.
    /// </summary>
    public abstract class SsiFaceBase 
        : ISsiFace
    {
        #region ISsiFace Members

        /// <summary>
        /// ChangeFace takes no argument and returns nothing, so the non-generic BeginMethod
        /// overload is used; the result must later be passed to EndChangeFace.
        /// </summary>
        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(ChangeFace, callback, state);
        }

        /// <summary>
        /// Convenience overload that forwards to the full overload with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback)
        {
            return BeginChangeFace(callback, null);
        }

        public virtual void EndChangeFace(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public abstract IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();
        
        /// <summary>
        /// Calls ListSupportedInstrumentFaces on every check, so an override that queries the
        /// instrument pays that cost each time; an empty list makes every face unsupported.
        /// </summary>
        public virtual bool IsSupported(InstrumentFace face)
        {
            return ListSupportedInstrumentFaces().Contains(face);
        }

        public abstract InstrumentFace GetFace();

        /// <summary>
        /// InstrumentFace is the result type here, which lets EndGetFace return the face that
        /// GetFace produced.
        /// </summary>
        public virtual IAsyncResult BeginGetFace(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<InstrumentFace>(GetFace, callback, state);
        }

        public virtual IAsyncResult BeginGetFace(AsyncCallback callback)
        {
            return BeginGetFace(callback, null);
        }

        public virtual InstrumentFace EndGetFace(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<InstrumentFace>(asyncResult);
        }

        public abstract void ChangeFace();

        #endregion

        #region ISsiInterface Members

        /// <summary>
        /// Not virtual, so a derived class cannot report any interface type other than the face
        /// type.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.Face;
            }
        }

        #endregion
    }
}
