using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Concrete implementation of <see cref="INextServiceDateInfo"/>
    /// </summary>
    public class NextServiceDateInfo : INextServiceDateInfo
    {
        #region Fields
        /// <summary>
        /// This defaults to DateTime.MinValue until Value is set.
        /// </summary>
        private System.DateTime _nextServiceDate;
        #endregion

        #region INextServiceDateInfo Members
        /// <summary>
        /// Value of the info.
        /// </summary>
        public System.DateTime Value
        {
            get { return _nextServiceDate; }
            // Any DateTime is accepted, including past dates.
            set { _nextServiceDate = value; }
        }
        #endregion

        #region IServiceInfo members

        /// <summary>
        /// Reports ServiceInfoType <see cref="ServiceInfoType"/>.
        /// </summary>
        public ServiceInfoType ServiceInfoType
        {
            get { return ServiceInfoType.NextServiceDate; }
        }

        #endregion
    }
}
