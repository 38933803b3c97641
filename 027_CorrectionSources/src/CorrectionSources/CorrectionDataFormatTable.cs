namespace CorrectionSources {
    using System.Collections.Generic;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces.Gnss.Rtk;

    internal class CorrectionDataFormatTable : MappingTable<CorrectionDataFormatTable, CorrectionDataFormat, CorrectionDataFormatProxy> {
        /// <summary>
        /// Lazily maps each native format to its managed CorrectionDataFormat through the shared
        /// table, in the order the source lists them; nothing runs until enumeration starts.
        /// </summary>
        public static IEnumerable<CorrectionDataFormat> ListCorrectionDataFormats(ICorrectionDataSourceAdvancedProxy correctionDataSourceProxy) {
            CorrectionDataFormat cdf;
            // The using block disposes the enumerator even if the caller stops iterating early.
            using (var humpProxies = correctionDataSourceProxy.listSupportedCorrectionDataFormats().GetEnumerator()) {
                while (humpProxies.MoveNext()) {
                    cdf = MappingTable<CorrectionDataFormatTable, CorrectionDataFormat, CorrectionDataFormatProxy>.Map.MapValueToKey(humpProxies.Current);
                    yield return cdf;
                }
            }
        }
    }
}
