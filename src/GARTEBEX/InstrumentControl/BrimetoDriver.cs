/*
 * Holds fixed lookup data for the instrument driver and contains no logic: license name strings,
 * two timeouts, and dictionaries keyed by model code or by instrument type. ModelTables,
 * RefractiveIndexTables and CarrierWaveLengthTables share one key, the instrument model code. A
 * caller holding a code reads a label, a refractive index and a carrier wavelength from three
 * separate dictionaries. Every index and wavelength value comes from five private constant pairs,
 * and many codes share the same pair. When only an InstrumentType is known, RefractiveIndex2Tables
 * and CarrierWaveLength2Tables give a fallback pair for three types. The dictionaries are public
 * and only their references are readonly, so an entry added or changed through them is seen by
 * every other user for the rest of the process.
 */
using System;
using System.Collections.Generic;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Image;
using GARTEBEX.Model;
using GARTEBEX.Model.Geometry;
using TorvaDor.DriverManagement;
using TorvaDor.DriverManagement.Windows;
using TorvaDor.Interfaces.TotalStation;


namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// Static lookup data for the TorvaDor driver: instrument model codes mapped to display
    /// names, refractive index and carrier wavelength, plus fallback tables keyed by instrument
    /// type.
    /// </summary>
    internal static class BrimetoDriver
    {
        /// <summary>
        /// Each value spells the same text as its field name. Being static readonly rather than
        /// const, these strings are read at run time instead of being copied into calling code when
        /// it is compiled.
        /// </summary>
        public static class LicenseNames
        {
            public static readonly string BrimetoSSeries = "BrimetoSSeries";
            public static readonly string BrimetoSXSeries = "BrimetoSXSeries";
            public static readonly string SpectraPrecisionFOCUS30 = "SpectraPrecisionFOCUS30";
            public static readonly string BrimetoMockTS = "BrimetoMockTS";
        }

        /// <summary>
        /// Time limits for a connection change and for a state change; the connection limit is
        /// three times the state one (15000 against 5000). As const values they are fixed into each
        /// use when that code is compiled.
        /// </summary>
        public const int ConnectionChangeTimeout = 15000;
        public const int StateChangeTimeout = 5000;

        // Default refractive Index (S200 with standard meteorological sensor option)
        private const double RefractiveIndex_S6_DR_300 = 273.61; //300
        /// <summary>
        /// Each refractive index constant has a carrier wavelength constant with the same suffix,
        /// and the two per-code tables must use a matching pair for a code, e.g. both _S6_DR_300
        /// values for code 926.
        /// </summary>
        private const double CarrierWaveLength_S6_DR_300 = 79.31; //300

        private const double RefractiveIndex_S6_HighPrecision = 278.27; // High-precision
        private const double CarrierWaveLength_S6_HighPrecision = 80.66;  // High-precision

        /// <summary>
        /// The DR Plus pair is used by codes 929 to 932, 938 and 990, and by every listed code from
        /// 366 to 379.
        /// </summary>
        private const double RefractiveIndex_S6_DR_Plus = 273.13;  // DR Plus
        private const double CarrierWaveLength_S6_DR_Plus = 79.17; // DR Plus

        /// <summary>
        /// RefractiveIndex_S3_DR holds the same numbers as RefractiveIndex_S6_HighPrecision
        /// (278.27, with 80.66 for the wavelengths), but they are separate constants, so editing
        /// one leaves the codes mapped to the other unchanged.
        /// </summary>
        private const double RefractiveIndex_S3_DR = 278.27;  // S3
        private const double CarrierWaveLength_S3_DR = 80.66; // S3

		// SX10
		private const double RefractiveIndex_SX10 = 269.36;
		/// <summary>
		/// The SX10 pair appears only in the instrument-type fallback tables; no model code in the
		/// per-code tables maps to it.
		/// </summary>
		private const double CarrierWaveLength_SX10 = 78.09;

        /// <summary>
        /// Maps an instrument model code to its display label. Labels repeat across codes (910,
        /// 912, 914, 916 and 917 all carry the same text), so a label cannot be turned back into a
        /// single code. The initializer calls Add, so a duplicated key throws while the class is
        /// being initialized, and then every member of BrimetoDriver becomes unusable.
        /// </summary>
        public static readonly Dictionary<int, string> ModelTables = new Dictionary<int, string>
        {
            {  903, "S3 2\" DR (JAPAN ONLY)" }
            , {  904, "S3 5\" DR (JAPAN ONLY)" }
            , {  910, "S3 2\" DR" }
            , {  911, "S3 5\" DR" }
            , {  912, "S3 2\" DR" }
            , {  913, "S3 5\" DR" }
            , {  914, "S3 2\" DR" }
            , {  915, "S3 5\" DR" }
            , {  916, "S3 2\" DR" }
            , {  917, "S3 2\" DR" }
            , {  366, "S5 5\" DR Plus Bluetooth" }
            , {  368, "S5 1\" DR Plus" }
            , {  369, "S5 2\" DR Plus" }
            , {  370, "S5 3\" DR Plus" }
            , {  371, "S5 5\" DR Plus" }
            , {  921, "S6 1\" High Precision" }
            , {  922, "S6 2\" High Precision" }
            , {  923, "S6 3\" High Precision" }
            , {  924, "S6 5\" High Precision" }
            , {  925, "S6 1\" DR 300+" }
            , {  926, "S6 2\" DR 300+" }
            , {  927, "S6 3\" DR 300+" }
            , {  928, "S6 5\" DR 300+" }
            , {  929, "S6 1\" DR Plus" }
            , {  930, "S6 2\" DR Plus" }
            , {  931, "S6 3\" DR Plus" }
            , {  932, "S6 5\" DR Plus" }
            , {  938, "S6 5\" DR Plus (with Camera)" }
            , {  372, "S7 1\" DR Plus (Brimeto VISION|FineLock|Scanning Capable)" }
            , {  373, "S7 2\" DR Plus (Brimeto VISION|FineLock|Scanning Capable)" }
            , {  374, "S7 3\" DR Plus (Brimeto VISION|FineLock|Scanning Capable)" }
            , {  375, "S7 5\" DR Plus (Brimeto VISION|FineLock|Scanning Capable)" }
            , {  980, "S8 1\" High Precision" }
            , {  981, "S8 1\" High Precision" }
            , {  986, "S8 1\" DR 300+" }
            , {  987, "S8 0.5\" High Precision" }
            , {  988, "S8 0.5\" High Precision" }
            , {  989, "S8 1\" High Precision (with Camera)" }
            , {  990, "S8 2\" DR Plus (with Camera)" }
            , {  376, "S9 0.5\" DR Plus (Brimeto VISION|FineLock|Scanning Capable)" }
            , {  378, "S9 0.5\" DR Plus (Long Range FineLock)" }
            , {  379, "S9 1\" DR Plus" }
            , {  380, "S9 0.5\" DR HP (FineLock|Long Range FineLock)" }
            , {  383, "S9 1\" DR HP (FineLock)" }
            , {  385, "S9 1\" DR HP (Long Range FineLock)" }
            , {  386, "S9 1\" DR HP (3R Laser Pointer|FineLock)" }
            , {  381, "S9 0.5\" DR HP (Brimeto VISION|FineLock)" }
            , {  384, "S9 1\" DR HP (Brimeto VISION|FineLock)" }
            , {  879, "Focus35 Robotic 1\" DR" }
            , {  882, "Focus35 Robotic 2\" DR" }
            , {  883, "Focus35 Robotic 3\" DR" }
            , {  884, "Focus35 Robotic 5\" DR" }
            , {  880, "Focus35 LockNGo 1\" DR" }
            , {  887, "Focus35 LockNGo 2\" DR" }
            , {  888, "Focus35 LockNGo 3\" DR" }
            , {  889, "Focus35 LockNGo 5\" DR" }
            , {  881, "Focus35 StepDrive 1\" DR" }
            , {  890, "Focus35 StepDrive 2\" DR" }
            , {  891, "Focus35 StepDrive 3\" DR" }
            , {  892, "Focus35 StepDrive 5\" DR" }
        };
        

        /// <summary>
        /// Keyed by the same 60 model codes as ModelTables, but grouped by constant rather than by
        /// series. Example: code 926 gives RefractiveIndex_S6_DR_300, 273.61, and code 882 gives
        /// RefractiveIndex_S6_HighPrecision, 278.27. Indexing a code that is absent throws
        /// KeyNotFoundException, so an unknown instrument needs TryGetValue or ContainsKey.
        /// </summary>
        public static readonly Dictionary<int, double> RefractiveIndexTables = new Dictionary<int, double>
        {
              {  879, RefractiveIndex_S6_HighPrecision }
            , {  882, RefractiveIndex_S6_HighPrecision }
            , {  883, RefractiveIndex_S6_HighPrecision }
            , {  884, RefractiveIndex_S6_HighPrecision }
            , {  880, RefractiveIndex_S6_HighPrecision }
            , {  887, RefractiveIndex_S6_HighPrecision }
            , {  888, RefractiveIndex_S6_HighPrecision }
            , {  889, RefractiveIndex_S6_HighPrecision }
            , {  881, RefractiveIndex_S6_HighPrecision }
            , {  890, RefractiveIndex_S6_HighPrecision }
            , {  891, RefractiveIndex_S6_HighPrecision }
            , {  892, RefractiveIndex_S6_HighPrecision }
            , {  921, RefractiveIndex_S6_HighPrecision }
            , {  922, RefractiveIndex_S6_HighPrecision }
            , {  923, RefractiveIndex_S6_HighPrecision }
            , {  924, RefractiveIndex_S6_HighPrecision }
            , {  980, RefractiveIndex_S6_HighPrecision }
            , {  981, RefractiveIndex_S6_HighPrecision }
            , {  987, RefractiveIndex_S6_HighPrecision }
            , {  988, RefractiveIndex_S6_HighPrecision }
            , {  989, RefractiveIndex_S6_HighPrecision }
            , {  380, RefractiveIndex_S6_HighPrecision }
            , {  383, RefractiveIndex_S6_HighPrecision }
            , {  385, RefractiveIndex_S6_HighPrecision }
            , {  386, RefractiveIndex_S6_HighPrecision }
            , {  381, RefractiveIndex_S6_HighPrecision }
            , {  384, RefractiveIndex_S6_HighPrecision }
            , {  925, RefractiveIndex_S6_DR_300 }
            , {  926, RefractiveIndex_S6_DR_300 }
            , {  927, RefractiveIndex_S6_DR_300 }
            , {  928, RefractiveIndex_S6_DR_300 }
            , {  986 , RefractiveIndex_S6_DR_300 }
            , {  929, RefractiveIndex_S6_DR_Plus }
            , {  930, RefractiveIndex_S6_DR_Plus }
            , {  931, RefractiveIndex_S6_DR_Plus }
            , {  932, RefractiveIndex_S6_DR_Plus }
            , {  938, RefractiveIndex_S6_DR_Plus }
            , {  990 , RefractiveIndex_S6_DR_Plus }
            , {  366, RefractiveIndex_S6_DR_Plus }
            , {  368, RefractiveIndex_S6_DR_Plus }
            , {  369, RefractiveIndex_S6_DR_Plus }
            , {  370, RefractiveIndex_S6_DR_Plus }
            , {  371, RefractiveIndex_S6_DR_Plus }
            , {  372, RefractiveIndex_S6_DR_Plus }
            , {  373, RefractiveIndex_S6_DR_Plus }
            , {  374, RefractiveIndex_S6_DR_Plus }
            , {  375, RefractiveIndex_S6_DR_Plus }
            , {  378, RefractiveIndex_S6_DR_Plus }
            , {  379, RefractiveIndex_S6_DR_Plus }
            , {  376, RefractiveIndex_S6_DR_Plus }
            , {  903, RefractiveIndex_S3_DR }
            , {  904, RefractiveIndex_S3_DR }
            , {  910, RefractiveIndex_S3_DR }
            , {  911, RefractiveIndex_S3_DR }
            , {  912, RefractiveIndex_S3_DR }
            , {  913, RefractiveIndex_S3_DR }
            , {  914, RefractiveIndex_S3_DR }
            , {  915, RefractiveIndex_S3_DR }
            , {  916, RefractiveIndex_S3_DR }
            , {  917 , RefractiveIndex_S3_DR }
        };

        /// <summary>
        /// Lists the same codes as RefractiveIndexTables, each with the wavelength from the same
        /// constant pair; a code added to one table and not the other leaves that instrument with
        /// only one of its two values. Example: 926 gives 79.31 here alongside 273.61 there, and
        /// 903 gives 80.66 alongside 278.27.
        /// </summary>
        public static readonly Dictionary<int, double> CarrierWaveLengthTables = new Dictionary<int, double>
        {
              {  879, CarrierWaveLength_S6_HighPrecision }
            , {  882, CarrierWaveLength_S6_HighPrecision }
            , {  883, CarrierWaveLength_S6_HighPrecision }
            , {  884, CarrierWaveLength_S6_HighPrecision }
            , {  880, CarrierWaveLength_S6_HighPrecision }
            , {  887, CarrierWaveLength_S6_HighPrecision }
            , {  888, CarrierWaveLength_S6_HighPrecision }
            , {  889, CarrierWaveLength_S6_HighPrecision }
            , {  881, CarrierWaveLength_S6_HighPrecision }
            , {  890, CarrierWaveLength_S6_HighPrecision }
            , {  891, CarrierWaveLength_S6_HighPrecision }
            , {  892, CarrierWaveLength_S6_HighPrecision }
            , {  921, CarrierWaveLength_S6_HighPrecision }
            , {  922, CarrierWaveLength_S6_HighPrecision }
            , {  923, CarrierWaveLength_S6_HighPrecision }
            , {  924, CarrierWaveLength_S6_HighPrecision }
            , {  980, CarrierWaveLength_S6_HighPrecision }
            , {  981, CarrierWaveLength_S6_HighPrecision }
            , {  987, CarrierWaveLength_S6_HighPrecision }
            , {  988, CarrierWaveLength_S6_HighPrecision }
            , {  989, CarrierWaveLength_S6_HighPrecision }
            , {  380, CarrierWaveLength_S6_HighPrecision }
            , {  383, CarrierWaveLength_S6_HighPrecision }
            , {  385, CarrierWaveLength_S6_HighPrecision }
            , {  386, CarrierWaveLength_S6_HighPrecision }
            , {  381, CarrierWaveLength_S6_HighPrecision }
            , {  384, CarrierWaveLength_S6_HighPrecision }
            , {  925, CarrierWaveLength_S6_DR_300 }
            , {  926, CarrierWaveLength_S6_DR_300 }
            , {  927, CarrierWaveLength_S6_DR_300 }
            , {  928, CarrierWaveLength_S6_DR_300 }
            , {  986 , CarrierWaveLength_S6_DR_300 }
            , {  929, CarrierWaveLength_S6_DR_Plus }
            , {  930, CarrierWaveLength_S6_DR_Plus }
            , {  931, CarrierWaveLength_S6_DR_Plus }
            , {  932, CarrierWaveLength_S6_DR_Plus }
            , {  938, CarrierWaveLength_S6_DR_Plus }
            , {  990 , CarrierWaveLength_S6_DR_Plus }
            , {  366, CarrierWaveLength_S6_DR_Plus }
            , {  368, CarrierWaveLength_S6_DR_Plus }
            , {  369, CarrierWaveLength_S6_DR_Plus }
            , {  370, CarrierWaveLength_S6_DR_Plus }
            , {  371, CarrierWaveLength_S6_DR_Plus }
            , {  372, CarrierWaveLength_S6_DR_Plus }
            , {  373, CarrierWaveLength_S6_DR_Plus }
            , {  374, CarrierWaveLength_S6_DR_Plus }
            , {  375, CarrierWaveLength_S6_DR_Plus }
            , {  378, CarrierWaveLength_S6_DR_Plus }
            , {  379, CarrierWaveLength_S6_DR_Plus }
            , {  376, CarrierWaveLength_S6_DR_Plus }
            , {  903, CarrierWaveLength_S3_DR }
            , {  904, CarrierWaveLength_S3_DR }
            , {  910, CarrierWaveLength_S3_DR }
            , {  911, CarrierWaveLength_S3_DR }
            , {  912, CarrierWaveLength_S3_DR }
            , {  913, CarrierWaveLength_S3_DR }
            , {  914, CarrierWaveLength_S3_DR }
            , {  915, CarrierWaveLength_S3_DR }
            , {  916, CarrierWaveLength_S3_DR }
            , {  917 , CarrierWaveLength_S3_DR }
        };

	    // In some troubling situations, we need to determine the refractive index/cwl by only using the instrument type.
	    public static readonly Dictionary<InstrumentType, double> RefractiveIndex2Tables = new Dictionary<InstrumentType, double>
	    {
		    { InstrumentType.S6TotalStation, RefractiveIndex_S6_DR_300 },
		    { InstrumentType.S8TotalStation, RefractiveIndex_S6_HighPrecision },
		    { InstrumentType.SX10TotalStation, RefractiveIndex_SX10 },
	    };
	    /// <summary>
	    /// Like RefractiveIndex2Tables, this holds only the S6, S8 and SX10 entries, so any other
	    /// InstrumentType is absent and the indexer throws for it. S8 takes the high-precision
	    /// wavelength (80.66) and S6 the DR 300 one (79.31).
	    /// </summary>
	    public static readonly Dictionary<InstrumentType, double> CarrierWaveLength2Tables = new Dictionary<InstrumentType, double>
	    {
		    { InstrumentType.S6TotalStation, CarrierWaveLength_S6_DR_300 },
		    { InstrumentType.S8TotalStation, CarrierWaveLength_S6_HighPrecision },
		    { InstrumentType.SX10TotalStation, CarrierWaveLength_SX10 },
	    };
	}
}
