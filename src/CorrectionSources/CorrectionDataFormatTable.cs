/*
 * Translates between managed correction data formats and their native proxy counterparts. Fill
 * registers fifteen one-to-one pairs in the shared table. ListCorrectionDataFormats asks a native
 * correction source for its supported formats and converts each one back to a managed value
 * through the table's value-to-key lookup.
 */
namespace CorrectionSources {
    using System.Collections.Generic;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces.Gnss.Rtk;

    internal class CorrectionDataFormatTable : MappingTable<CorrectionDataFormatTable, CorrectionDataFormat, CorrectionDataFormatProxy> {
        /// <summary>
        /// Each managed format is paired with the native constant carrying the same suffix, for
        /// example RTCM32 with CorrectionDataFormat_RTCM32.
        /// </summary>
        protected override void Fill() {
            Add(CorrectionDataFormat.RTCM21, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM21);
            Add(CorrectionDataFormat.RTCM22, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM22);
            Add(CorrectionDataFormat.RTCM23, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM23);
            Add(CorrectionDataFormat.RTCM30, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM30);
            Add(CorrectionDataFormat.RTCMVRS, CorrectionDataFormatProxy.CorrectionDataFormat_RTCMVRS);
            Add(CorrectionDataFormat.RTCMFKP, CorrectionDataFormatProxy.CorrectionDataFormat_RTCMFKP);
            Add(CorrectionDataFormat.CMR, CorrectionDataFormatProxy.CorrectionDataFormat_CMR);
            Add(CorrectionDataFormat.CMRPLUS, CorrectionDataFormatProxy.CorrectionDataFormat_CMRPLUS);
            Add(CorrectionDataFormat.CMRX, CorrectionDataFormatProxy.CorrectionDataFormat_CMRX);
            Add(CorrectionDataFormat.CMRVRS, CorrectionDataFormatProxy.CorrectionDataFormat_CMRVRS);
            Add(CorrectionDataFormat.RTCM32, CorrectionDataFormatProxy.CorrectionDataFormat_RTCM32);
            Add(CorrectionDataFormat.ATOM_STANDARD, CorrectionDataFormatProxy.CorrectionDataFormat_ATOM_STANDARD);
            Add(CorrectionDataFormat.ATOM_COMPACT, CorrectionDataFormatProxy.CorrectionDataFormat_ATOM_COMPACT);
            Add(CorrectionDataFormat.ATOM_SCOMPACT, CorrectionDataFormatProxy.CorrectionDataFormat_ATOM_SCOMPACT);
            Add(CorrectionDataFormat.CMRXVRS, CorrectionDataFormatProxy.CorrectionDataFormat_CMRXVRS);
        }

        /// <summary>
        /// As an iterator, this method does not query the native source until the caller starts
        /// enumerating, and each format is mapped only when it is reached.
        /// </summary>
        public static IEnumerable<CorrectionDataFormat> ListCorrectionDataFormats(ICorrectionDataSourceAdvancedProxy correctionDataSourceProxy) {
            CorrectionDataFormat cdf;
            // The using block disposes the native enumerator when enumeration finishes or when the
            // caller stops early and disposes the iterator.
            using (var humpProxies = correctionDataSourceProxy.listSupportedCorrectionDataFormats().GetEnumerator()) {
                while (humpProxies.MoveNext()) {
                    // Converts the native value to its managed key by reverse lookup in the table
                    // that Fill builds.
                    cdf = MappingTable<CorrectionDataFormatTable, CorrectionDataFormat, CorrectionDataFormatProxy>.Map.MapValueToKey(humpProxies.Current);
                    yield return cdf;
                }
            }
        }
    }
}
