/*
 * Describes the PPP RTK feature, whose type is fixed as PPP, and carries a settable name that is
 * null until assigned.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class RtkFeaturePPP : IRtkFeaturePPP
    {
        private string _name;

        public TorvaDor.Interfaces.Gnss.Rtk.RtkFeatureType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.RtkFeatureType.PPP;
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
            set => this._name = value;
        }
    }
}
