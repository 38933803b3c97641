/*
 * Text element whose start point and text are not kept locally but are read from and written to
 * the proxy's text element on every access. Only bounds and type are captured once, by
 * DisplayElementBase at construction.
 */
using TorvaDor.Interfaces.Display;
using TorvaDor.DriverProxy.Common;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Summary description for IDisplayElementTextImpl.
	/// </summary>
    internal class DisplayElementText : DisplayElementBase, IDisplayElementText {
		/// <summary>
		/// Constructs a IDisplayElementTextImpl and connect it
		/// with a given IDisplayElementProxy.
		/// </summary>
		/// <param name="proxyObject">A proxy object.</param>
        public DisplayElementText(IDisplayElementProxy proxyObject) : base(proxyObject, DisplayElementType.Text) { }

        public Point Start {
            get {
                PointProxy p = ProxyObject.getDisplayElementText().getStartPoint();
                return new Point(p.X, p.Y);
            }
            set {
                // The setter reads the proxy's current PointProxy, overwrites X and Y, then hands
                // it back through setStartPoint. Setting (10, 4) sends X=10, Y=4.
                PointProxy p = ProxyObject.getDisplayElementText().getStartPoint();
                p.X = value.X;
                p.Y = value.Y;
                ProxyObject.getDisplayElementText().setStartPoint(p);
            }
        }

        public string Text {
            get {
                return ProxyObject.getDisplayElementText().getText();
            }
            set {

                // The value is handed to the proxy unchanged, null included.
                ProxyObject.getDisplayElementText().setText(value);
            }
        }
    }
}
