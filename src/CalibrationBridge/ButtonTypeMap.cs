/*
 * Pairs each ButtonType with the same-named ButtonTypeProxy, so adapter and proxy classes
 * translate buttons both ways through one shared table.
 */
using TorvaDor.Interfaces.Display;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Summary description for MapButtonType.
	/// </summary>
	internal class ButtonTypeMap : MappingTable<ButtonTypeMap, ButtonType, ButtonTypeProxy> {
		/// <summary>
		/// Registers five one-to-one pairs: Twist, Up, Down, Enter and Side.
		/// </summary>
		protected override void Fill() {
            Add(ButtonType.BT_Twist, ButtonTypeProxy.BT_Twist);
            Add(ButtonType.BT_Up, ButtonTypeProxy.BT_Up);
            Add(ButtonType.BT_Down, ButtonTypeProxy.BT_Down);
            Add(ButtonType.BT_Enter, ButtonTypeProxy.BT_Enter);
            Add(ButtonType.BT_Side, ButtonTypeProxy.BT_Side);
        }
    }
}
