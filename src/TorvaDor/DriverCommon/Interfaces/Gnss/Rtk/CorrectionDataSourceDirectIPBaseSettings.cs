/*
 * Extends the direct-IP settings with a description of one base station: coordinates, name, code
 * and station index. It reports DirectIPBase as its Type. Both constructors hand the supported
 * formats to the parent. Only the first also sets the coordinates; the second leaves them at the
 * type's default until the property is assigned.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System.Collections.Generic;
    using TorvaDor.DriverCommon.Interfaces.Gnss;
    using TorvaDor.Interfaces.Gnss;
    using TorvaDor.Interfaces.Gnss.Rtk;

    public class CorrectionDataSourceDirectIPBaseSettings : CorrectionDataSourceDirectIPSettings, ICorrectionDataSourceDirectIPBaseSettings
    {
        private Coordinates _coordinates;
        private string _name;
        private string _code;
        /// <summary>
        /// Stays 0 until set. Being a short, it holds -32768 to 32767.
        /// </summary>
        private short _stationIndex;

        public CorrectionDataSourceDirectIPBaseSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats, Coordinates coordinates)
            : base(correctionDataFormats)
        {
            this._coordinates = coordinates;
        }

        public CorrectionDataSourceDirectIPBaseSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats)
            : base(correctionDataFormats)
        {
        }

        public virtual Coordinates Coordinates
        {
            get
            {
                return _coordinates;
            }

            set
            {
                _coordinates = value;
            }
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

        public virtual string Code
        {
            get
            {
                return _code;
            }

            set
            {
                _code = value;
            }
        }

        public virtual short StationIndex
        {
            get
            {
                return _stationIndex;
            }

            set
            {
                _stationIndex = value;
            }
        }

        /// <summary>
        /// Replaces the DirectIP type reported by the parent class, so callers can tell a
        /// base-station source from a plain direct-IP source.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.DirectIPBase;
            }
        }
    }
}
