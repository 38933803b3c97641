/*
 * Pairs every reference frame listed in the table with a string identifier, filled through the
 * shared MappingTable base, so callers can look up a frame by its enum value. The table lists the
 * same 42 frames in the same order as ReferenceFrameMap, which pairs them with text names instead.
 * A frame added to one table needs a matching entry in the other for both lookups to succeed.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Transform
{
    /// <summary>
    /// The class passes itself as the first type argument, as ReferenceFrameMap does when it reads
    /// its own entries through the inherited Map member.
    /// </summary>
    public class GlobalEpsgIdMap : MappingTable<GlobalEpsgIdMap, TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame, string>
    {
        /// <summary>
        /// Each Add call pairs one enum key with its identifier string, and every key here appears
        /// only once.
        /// </summary>
        protected override void Fill()
        {
            // Auto's value is the text AUTO rather than digits, so code that parses these values
            // as numbers must handle it separately.
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.Auto, "AUTO");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1988, "6647");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1989, "6648");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1990, "6649");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1991, "6650");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1992, "6651");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1993, "6652");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1994, "6653");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1996, "6654");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1997, "6655");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2000, "6656");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2005, "6896");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2008, "1061");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83, "6269");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS, "6140");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CORS96, "1133");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ETRS89, "6258");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ETRF2000_R05, "1186");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.GDA94, "6283");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS2000, "6674");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS95, "6170");
            // SIRGAS_CON is entered with an empty string, so a key check reports it as present
            // while the value carries no identifier; consumers should test for an empty value as
            // well as for a missing key.
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS_CON, "");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_2011, "1116");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_MA11, "1118");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_PA11, "1117");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGF93, "6171");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.CGCS2000, "1043");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NZGD2000, "6167");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.JGD2000, "6612");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.POSGAR07, "1062");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGAF09, "1073");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGFG95, "6624");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGNC91_93, "6749");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGR92, "6627");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGTAAF07, "1113");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.MAGNAA_SIRGAS, "6686");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.EST97, "6180");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2014, "1165");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.GDA2020, "1168");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_1997, "1194");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_2002, "1195");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_2010, "1198");
        }
    }
}
