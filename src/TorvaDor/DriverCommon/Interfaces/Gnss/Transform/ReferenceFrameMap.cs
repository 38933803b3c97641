/*
 * Pairs each reference frame with the text name used for it, and offers GetReferenceFrame, which
 * returns null for a frame with no entry instead of asking the base to map it. Most names match
 * the enum member with underscores turned into hyphens, but a few differ, so the text cannot be
 * derived from the enum name and must come from this table.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Transform
{
    public class ReferenceFrameMap : MappingTable<ReferenceFrameMap, TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame, string>
    {
        protected override void Fill()
        {
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.Auto, "AUTO");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1988, "ITRF1988");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1989, "ITRF1989");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1990, "ITRF1990");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1991, "ITRF1991");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1992, "ITRF1992");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1993, "ITRF1993");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1994, "ITRF1994");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1996, "ITRF1996");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF1997, "ITRF1997");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2000, "ITRF2000");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2005, "ITRF2005");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2008, "ITRF2008");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83, "NAD83");
            // Underscores in member names become hyphens here, so NAD83_CSRS gives NAD83-CSRS.
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS, "NAD83-CSRS");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CORS96, "NAD83-CORS96");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ETRS89, "ETRS89");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ETRF2000_R05, "ETRF2000-R05");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.GDA94, "GDA94");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS2000, "SIRGAS2000");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS95, "SIRGAS95");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.SIRGAS_CON, "SIRGAS-CON");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_2011, "NAD83-2011");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_MA11, "NAD83-MA11");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_PA11, "NAD83-PA11");
            // This name does not follow the enum member's name: RGF93 maps to RGF93v2.
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGF93, "RGF93v2");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.CGCS2000, "CGCS2000");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NZGD2000, "NZGD2000");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.JGD2000, "JGD2000");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.POSGAR07, "POSGAR07");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGAF09, "RGAF09");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGFG95, "RGFG95");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGNC91_93, "RGNC91-93");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGR92, "RGR92");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.RGTAAF07, "RGTAAF07");
            // The text is MAGNA-SIRGAS, one A shorter than the member name MAGNAA_SIRGAS, so any
            // lookup by text must use this spelling.
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.MAGNAA_SIRGAS, "MAGNA-SIRGAS");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.EST97, "EST97");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.ITRF2014, "ITRF2014");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.GDA2020, "GDA2020");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_1997, "NAD83-CSRS-1997");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_2002, "NAD83-CSRS-2002");
            Add(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame.NAD83_CSRS_2010, "NAD83-CSRS-2010");
        }

        /// <summary>
        /// Returns the name for refFrame, so NAD83_CSRS_2010 gives NAD83-CSRS-2010; a value with no
        /// entry, such as an undefined number cast to the enum, gives null.
        /// </summary>
        internal static string GetReferenceFrame(TorvaDor.Interfaces.Gnss.Rtk.ReferenceFrame refFrame)
        {
            // Checking first means MapKeyToValue is called only for keys the table holds, so a
            // missing frame yields null without depending on how the base treats unknown keys.
            if (!Map.HasValueForKey(refFrame))
                return null;
            // For SIRGAS_CON this returns SIRGAS-CON; every name added in Fill is non-empty,
            // unlike the empty SIRGAS_CON entry in GlobalEpsgIdMap.
            return Map.MapKeyToValue(refFrame);
        }
    }
}
