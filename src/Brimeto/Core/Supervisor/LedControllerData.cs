/*
 * Holds nine lists of LedCycleDuty entries as the variable 0xFF0E. Seven lists are named for
 * supervisor states and two for battery modes. Both constructors fill all nine fields, and the
 * properties read or replace each list as a plain array. Equals walks the lists in declaration
 * order. ToBinaryStream writes them in that same order with nothing between them.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Variable]
    internal class LedControllerData : VariableType
    {
        /// <summary>
        /// Public constant returned by Variable_Id, usable without an instance.
        /// </summary>
        public const UInt16 VariableId = 0xFF0E;

        /// <summary>
        /// Each of the nine fields below holds the duty entries for one state or mode. Equals
        /// checks them and ToBinaryStream writes them in declaration order.
        /// </summary>
        private TArray<LedCycleDuty> stateOff;

        private TArray<LedCycleDuty> stateBoot;

        private TArray<LedCycleDuty> stateConfigure;

        private TArray<LedCycleDuty> statePowerSave;

        private TArray<LedCycleDuty> stateRun;

        private TArray<LedCycleDuty> stateService;

        private TArray<LedCycleDuty> stateUpdate;

        private TArray<LedCycleDuty> modeBatteryWarning;

        private TArray<LedCycleDuty> modeBatteryCritical;

        /// <summary>
        /// Starts every list empty, so a default instance compares and writes nine empty lists.
        /// </summary>
        public LedControllerData()
        {
            this.stateOff = new TArray<LedCycleDuty>();
            this.stateBoot = new TArray<LedCycleDuty>();
            this.stateConfigure = new TArray<LedCycleDuty>();
            this.statePowerSave = new TArray<LedCycleDuty>();
            this.stateRun = new TArray<LedCycleDuty>();
            this.stateService = new TArray<LedCycleDuty>();
            this.stateUpdate = new TArray<LedCycleDuty>();
            this.modeBatteryWarning = new TArray<LedCycleDuty>();
            this.modeBatteryCritical = new TArray<LedCycleDuty>();
        }

        /// <summary>
        /// Stores the given lists as passed, in parameter order, with no check of their contents.
        /// </summary>
        public LedControllerData(TArray<LedCycleDuty> stateOff, TArray<LedCycleDuty> stateBoot, TArray<LedCycleDuty> stateConfigure, TArray<LedCycleDuty> statePowerSave, TArray<LedCycleDuty> stateRun, TArray<LedCycleDuty> stateService, TArray<LedCycleDuty> stateUpdate, TArray<LedCycleDuty> modeBatteryWarning, TArray<LedCycleDuty> modeBatteryCritical)
        {
            this.stateOff = stateOff;
            this.stateBoot = stateBoot;
            this.stateConfigure = stateConfigure;
            this.statePowerSave = statePowerSave;
            this.stateRun = stateRun;
            this.stateService = stateService;
            this.stateUpdate = stateUpdate;
            this.modeBatteryWarning = modeBatteryWarning;
            this.modeBatteryCritical = modeBatteryCritical;
        }

        /// <summary>
        /// The property is a plain array but the field is a TArray, so the getter and setter rely
        /// on conversions between the two types in both directions. The setter replaces the whole
        /// list rather than editing entries, and the eight properties below follow the same
        /// pattern.
        /// </summary>
        public LedCycleDuty[] StateOff
        {
            get { return stateOff; }
            set { stateOff = value; }
        }

        public LedCycleDuty[] StateBoot
        {
            get { return stateBoot; }
            set { stateBoot = value; }
        }

        public LedCycleDuty[] StateConfigure
        {
            get { return stateConfigure; }
            set { stateConfigure = value; }
        }

        public LedCycleDuty[] StatePowerSave
        {
            get { return statePowerSave; }
            set { statePowerSave = value; }
        }

        public LedCycleDuty[] StateRun
        {
            get { return stateRun; }
            set { stateRun = value; }
        }

        public LedCycleDuty[] StateService
        {
            get { return stateService; }
            set { stateService = value; }
        }

        public LedCycleDuty[] StateUpdate
        {
            get { return stateUpdate; }
            set { stateUpdate = value; }
        }

        public LedCycleDuty[] ModeBatteryWarning
        {
            get { return modeBatteryWarning; }
            set { modeBatteryWarning = value; }
        }

        public LedCycleDuty[] ModeBatteryCritical
        {
            get { return modeBatteryCritical; }
            set { modeBatteryCritical = value; }
        }
        /// <summary>
        /// Returns the VariableId constant, so the static id and the instance id cannot disagree.
        /// </summary>
        public override UInt16 Variable_Id
        {
            get { return VariableId; }
        }

        
        /// <summary>
        /// Category and Func_InterfaceId return fixed values for every instance and do not depend
        /// on any stored list.
        /// </summary>
        public override UInt16 Category
        {
            get { return 2; }
        }

        
        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        /// <summary>
        /// A constant hash keeps any two instances that Equals treats as equal on the same hash
        /// code, whatever their contents. It also places every instance in the same bucket of a
        /// hash-based collection.
        /// </summary>
        public override Int32 GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Only an exact LedControllerData is compared list by list. Any other runtime type, a
            // subclass included, is handed to the base comparison.
            if (obj.GetType() != typeof(LedControllerData)) return base.Equals(obj);

            LedControllerData TObj = (LedControllerData)obj;

            // Each list is compared with TArray's own Equals, and the method returns false at the
            // first list that differs.
            if (!this.stateOff.Equals(TObj.stateOff)) return false;
            if (!this.stateBoot.Equals(TObj.stateBoot)) return false;
            if (!this.stateConfigure.Equals(TObj.stateConfigure)) return false;
            if (!this.statePowerSave.Equals(TObj.statePowerSave)) return false;
            if (!this.stateRun.Equals(TObj.stateRun)) return false;
            if (!this.stateService.Equals(TObj.stateService)) return false;
            if (!this.stateUpdate.Equals(TObj.stateUpdate)) return false;
            if (!this.modeBatteryWarning.Equals(TObj.modeBatteryWarning)) return false;
            if (!this.modeBatteryCritical.Equals(TObj.modeBatteryCritical)) return false;

            return true;
        }

        public static bool operator ==(LedControllerData a, LedControllerData b)
        {
            // check if both aren't null
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return ReferenceEquals(a, b);
            // Reached only when both operands are non-null, so two nulls compare equal and exactly
            // one null compares unequal.
            return a.Equals(b);
        }

        /// <summary>
        /// Defined through ==, so the two operators always give opposite answers.
        /// </summary>
        public static bool operator !=(LedControllerData a, LedControllerData b) { return !(a == b); }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The nine lists are written back to back with no count or separator added here, so a
            // reader must take them in the same order. The catch rethrows the original exception
            // with its stack trace.
            try
            {
                stateOff.ToBinaryStream(writer);
                stateBoot.ToBinaryStream(writer);
                stateConfigure.ToBinaryStream(writer);
                statePowerSave.ToBinaryStream(writer);
                stateRun.ToBinaryStream(writer);
                stateService.ToBinaryStream(writer);
                stateUpdate.ToBinaryStream(writer);
                modeBatteryWarning.ToBinaryStream(writer);
                modeBatteryCritical.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

}
