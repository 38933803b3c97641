/*
 * Describes the user identification RTK feature, with a fixed type and a user id that is stored as
 * given and stays null until set.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class RtkFeatureUserIdentification : IRtkFeatureUserIdentification
    {
        private string _userId;

        public TorvaDor.Interfaces.Gnss.Rtk.RtkFeatureType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.RtkFeatureType.UserIdentification;
        }

        public virtual string UserId
        {
            get
            {
                return _userId;
            }
            set => this._userId = value;
        }
    }
}
