using System;
using TorvaDor.Interfaces.Display;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Summary description for IDisplayElementProxy.
	/// </summary>
	/// 
	internal class DisplayElementBase : IDisplayElement, IProxyObjectHolder<IDisplayElementProxy>
    {

        #region fields in bridge pattern
        private Rectangle bounds;
        private DisplayElementType type;
        private IDisplayElementProxy proxyObject;
        #endregion


        /// <summary>
        /// Create an new <code>IDisplayElementImpl<code> instance for a given proxy.
        /// </summary>
        /// <param name="proxyObject">A proxy object.</param>
        /// <param name="type">The type of the display element.</param>
        protected internal DisplayElementBase(IDisplayElementProxy proxyObject, DisplayElementType type)
        {
            // proxyObject must not be null, because getBounds is called on it at once. The element
            // type is fixed by the derived class.
            this.ProxyObject = proxyObject;
            RectangleProxy bounds = proxyObject.getBounds();
            // Bounds is a copy taken here, so later changes to the proxy's bounds do not appear in
            // Bounds.
            Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            Type = type;
        }

        #region Properties
		/// <summary>
		/// Gets/Sets the bounds of the element.
		/// </summary>
        public Rectangle Bounds {
            get { return this.bounds; }
            // The setters are private, so bounds, type and proxy stay as the constructor set them.
            private set { this.bounds = value; }
        }


		/// <summary>
		/// Gets/Sets the type of this element.
		/// </summary>
        public DisplayElementType Type {
            get { return this.type; }
            private set { this.type = value; }
        }


		/// <summary>
		/// Gets the reference to the proxy object.
		/// </summary>
        public IDisplayElementProxy ProxyObject {
            get { return this.proxyObject; }
            private set { this.proxyObject = value;}
        }
        #endregion
        #region IProxyObjectHolder Members

        public void UpdateFromProxy()
        {
            // do nothing
        }

        #endregion
    }
}
