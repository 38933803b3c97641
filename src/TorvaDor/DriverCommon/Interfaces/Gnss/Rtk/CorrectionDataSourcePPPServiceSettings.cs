/*
 * PPP service settings stand alone, with no parent class and no format list. They hold only a name
 * and report PPPService as their Type.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using TorvaDor.Interfaces.Gnss.Rtk;

    public class CorrectionDataSourcePPPServiceSettings : ICorrectionDataSourcePPPServiceSettings
    {
        private string _name;

        public CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.PPPService;
            }
        }

        /// <summary>
        /// Nothing is set up, so Name reads null until it is assigned.
        /// </summary>
        public CorrectionDataSourcePPPServiceSettings()
        {
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }
    }
}
