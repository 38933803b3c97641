/*
 * Keeps a fixed table of application IDs, each paired with a predicate over sensor model names,
 * and answers two questions against it. The table is a private list built once in the static
 * constructor from the shared matcher delegates declared above it, so every entry given the same
 * matcher field accepts exactly the same names. IsExcluded asks only whether an unrestricted entry
 * carries the given ID, while IsAllowed also runs each ID-matching entry's predicate on the model
 * and then rules out six fixed names. Both look IDs up case-insensitively under the current
 * culture and scan the whole list with Any, so the order of entries never changes a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Licensing
{
    /// <summary>
    /// Static and internal, so callers use the two checks through the class name and never hold an
    /// instance. The first access to any static member runs the static constructor, which fills
    /// entries before either check reads it.
    /// </summary>
    internal static class LicenseChecker2
    {
        /// <summary>
        /// Ignores its argument and returns true for every input, null and the empty string
        /// included. An unrestricted entry with this matcher therefore makes IsAllowed return false
        /// for its ID whatever the model, because Any finds a match no matter what the model is.
        /// </summary>
        private static readonly Func<string, bool> allowAll = (string b) => true;

        /// <summary>
        /// Model names are compared ordinally and ignoring case, so "brimetorseries" matches but a
        /// name with extra spaces does not. A null model never matches.
        /// </summary>
        private static readonly Func<string, bool> gnssReceivers = (string b) =>
            string.Equals(b, "BrimetoRSeries", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "SpectraPrecisionGNSS", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BrimetoSPSGNSS", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Differs from sSeriesSpsPltOrBim only in its last name: this one accepts HiltiPLT400 and
        /// not BrimetoPLT.
        /// </summary>
        private static readonly Func<string, bool> sSeriesSpsBimOrPlt400 = (string b) =>
            string.Equals(b, "BrimetoSSeries", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BrimetoSPS", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BIMRobotic", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "HiltiPLT400", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Accepts two names, ordinal and case-insensitive like the other matchers; a null or empty
        /// model returns false. Every name it accepts is also accepted by sSeriesSpsBimOrPlt400 and
        /// by sSeriesSpsPltOrBim, so moving an entry to either of those only widens what that entry
        /// matches.
        /// </summary>
        private static readonly Func<string, bool> sSeriesOrSps = (string b) =>
            string.Equals(b, "BrimetoSSeries", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BrimetoSPS", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Accepts three names and shares none of them with gnssReceivers. It overlaps
        /// sSeriesSpsBimOrPlt400 in one name and sSeriesSpsPltOrBim in one other name, so entries
        /// switched between these sets gain and lose different models.
        /// </summary>
        private static readonly Func<string, bool> layoutTools = (string b) =>
            string.Equals(b, "HiltiPOS", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BrimetoPLT", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "HiltiPLT400", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Accepts two names, both of which gnssSSeriesFocusOrBim also accepts, so an entry using
        /// this matcher accepts a strict subset of the models an entry using that one accepts.
        /// </summary>
        private static readonly Func<string, bool> sSeriesOrFocus = (string b) =>
            string.Equals(b, "BrimetoSSeries", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "SpectraPrecisionFOCUS30", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Accepts four names, three of them shared with sSeriesSpsBimOrPlt400. In the table it is
        /// used by eleven entries, all of them built with IsEnabled false.
        /// </summary>
        private static readonly Func<string, bool> sSeriesSpsPltOrBim = (string b) =>
            string.Equals(b, "BrimetoSSeries", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BrimetoSPS", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BrimetoPLT", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BIMRobotic", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// This is the gnssReceivers set minus BrimetoSPSGNSS, plus BrimetoSSeries,
        /// SpectraPrecisionFOCUS30 and BIMRobotic.
        /// </summary>
        private static readonly Func<string, bool> gnssSSeriesFocusOrBim = (string b) =>
            string.Equals(b, "BrimetoRSeries", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "SpectraPrecisionGNSS", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BrimetoSSeries", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "SpectraPrecisionFOCUS30", StringComparison.OrdinalIgnoreCase)
            || string.Equals(b, "BIMRobotic", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The narrowest matcher, with a single name. For an ID whose only entry uses it, IsAllowed
        /// gives false for that one model and, for any other model, gives true unless the model is
        /// one of the six fixed names IsAllowed rules out.
        /// </summary>
        private static readonly Func<string, bool> sSeriesOnly = (string b) =>
            string.Equals(b, "BrimetoSSeries", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Assigned once in the static constructor; no code in this class adds, removes or replaces
        /// an entry afterwards. The single restricted entry comes first. It is followed by the
        /// unrestricted entries with IsEnabled true, and then by those with IsEnabled false.
        /// </summary>
        private static List<LicenseEntry> entries;

        /// <summary>
        /// Answers from the ID alone: neither a model nor any entry's matcher plays a part. It
        /// returns true as soon as Any finds an entry whose ID equals applicationId, ignoring case
        /// under the current culture, and whose IsRestricted is false. A null applicationId
        /// compares unequal to every stored ID and gives false. The ID of the restricted first
        /// entry also gives false, because that entry is skipped and no other entry repeats its ID.
        /// </summary>
        public static bool IsExcluded(string applicationId)
        {
            // Equals is called on the stored ID with the caller's value as its argument, so a null
            // argument just fails the comparison. Because && short-circuits, IsRestricted is read
            // only for entries whose ID matched. Example: the lowercase form of an ID in the table
            // still finds its entry.
            return entries.Any((LicenseEntry entry) => entry.ApplicationId.Equals(applicationId, StringComparison.CurrentCultureIgnoreCase) && !entry.IsRestricted);
        }

        /// <summary>
        /// Returns true only when no unrestricted entry for the ID accepts the model, and the model
        /// is also none of the six mock or internal names below. Example:
        /// ("3C4E1054-7743-4910-8DEA-DCEE627B753F", "BrimetoSSeries") gives false, because that
        /// entry uses allowAll. An unknown ID with "BrimetoSSeries" gives true.
        /// </summary>
        public static bool IsAllowed(string applicationId, string sensorModel)
        {
            // Because of && ordering, the matcher runs only for entries whose ID matched, and
            // IsRestricted is read only after the matcher accepted. The restricted entry's
            // allowAll can therefore run, but its result is discarded. Example: with an ID whose
            // only entry uses sSeriesOnly, a model that sSeriesOnly rejects makes Any false, so
            // the first operand is true; the six !string.Equals tests then decide, and && stops at
            // the first fixed name the model equals. A null model fails every matcher except
            // allowAll and differs from all six names, so it gives true for any ID without an
            // unrestricted allowAll entry.
            return entries.Any((LicenseEntry entry) => entry.ApplicationId.Equals(applicationId, StringComparison.CurrentCultureIgnoreCase) && entry.Matcher(sensorModel) && !entry.IsRestricted) == false
                && !string.Equals(sensorModel, "BrimetoMockGnss", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(sensorModel, "BrimetoMockTS", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(sensorModel, "BrimetoMockScanner", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(sensorModel, "AndroidInternalGPS", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(sensorModel, "BrimetoTarget", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(sensorModel, "BrimetoMockCamera", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Runs once per application domain, before the first access to any static member. C# runs
        /// the static field initializers, which create the matcher delegates, before this body.
        /// Every Matcher assigned below is therefore already non-null. If the list were built in a
        /// field initializer placed above those fields, it would capture nulls, and the first ID
        /// match in IsAllowed would then throw a NullReferenceException.
        /// </summary>
        static LicenseChecker2()
        {
            // Each row is a LicenseEntry filled by an object initializer that sets all five
            // properties. The two queries read only ApplicationId, IsRestricted and, in IsAllowed,
            // Matcher. The first ID contains lowercase hex digits, but because both queries
            // compare case-insensitively it still matches its uppercase form. Adding an ID that is
            // already present does not override the earlier row, since Any accepts if any one
            // unrestricted row for the ID matches.
            entries = new List<LicenseEntry>
            {
                new LicenseEntry
                {
                    // The only entry with IsRestricted true. Both queries skip it, so its ID
                    // behaves like an ID missing from the table: IsExcluded gives false, and
                    // IsAllowed gives true for any model outside the six fixed names, even though
                    // its matcher is allowAll.
                    IsEnabled = true,
                    IsRestricted = true,
                    ApplicationId = "F73D10BA-7866-4a45-8C8F-3211698003C6",
                    Description = "NoLicense serial, don't allow it as an application id",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "3C4E1054-7743-4910-8DEA-DCEE627B753F",
                    Description = "Penmap",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "41636AD5-B9C1-4AF3-9A7A-2379DCFB9405",
                    Description = "TerraFlex Windows",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "AD6B5D47-52AD-446E-AC05-9C1EB46225E9",
                    Description = "TerraFlex Next",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "CDBD17F4-A7ED-46A9-8128-F2606B2BD127",
                    Description = "TerraFlex Daily",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "F0058AC9-1039-4117-81AD-DD7B420BA6FF",
                    Description = "SiteVision",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "72AD1C1E-8C0A-43D6-908F-C5135FBD560F",
                    Description = "Penmap",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "FC86389A-4601-44DA-8879-EED6460ACDA0",
                    Description = "Contoso Site",
                    Matcher = layoutTools
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "3A490812-C518-44C3-8747-E74401F2BD85",
                    Description = "BrimetoDL",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "8025222A-2FFE-492F-8DDA-64FD8037DCBF",
                    Description = "Brimeto Unity",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "633875A4-8043-4EE2-ACAD-A94329350455",
                    Description = "CTCT",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "B6EB1944-B058-4E80-974C-19B6E9A45155",
                    Description = "TPSDK Script Runner",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "C55E4CD9-F958-4DF1-AB8B-F9DE44D3C71F",
                    Description = "TA",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "0402923F-FD4A-42B6-AA7B-0E4C5EEC3F62",
                    Description = "M1",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "4A2D218E-781A-4740-BA49-41482133CD0B",
                    Description = "T4D",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "54D1D718-B9B6-4AA3-BB5B-57572D646087",
                    Description = "GARTEBEX efitOne",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "F8255344-2044-4364-A4E6-34FB8B36C7A5",
                    Description = "GARTEBEX SiteMeasure",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "ED4E3F89-A875-417E-8550-983108850601",
                    Description = "GARTEBEX SKY Controller",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "14CD02EF-BEFB-4A91-BEC9-B21A52F6B574",
                    Description = "GARTEBEX LANDRiV Pro",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "BC0E4B63-74D3-43B4-89B9-9F7B936396EC",
                    Description = "GARTEBEX GUIDER 3D",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "70C5CCB6-7859-41CA-A84C-AA7A5356126B",
                    Description = "GARTEBEX GUIDER ZERO",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "9ABE697D-5BB8-406C-8439-DCAEB8040E29",
                    Description = "Litware Mapping Suite",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "9841BC7D-80FB-487E-B71B-AEAEF3D0DCEC",
                    Description = "Fabrikam Mapper",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "93F078E4-A450-4938-9B89-5578C602F0BF",
                    Description = "Fabrikam Mapper preview",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "1C63260C-9694-46F5-99E2-3384AFDF87DE",
                    Description = "Fabrikam Mapper nightly",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "EB98C0C0-D2A6-49FF-97A3-E4EB56FA1638",
                    Description = "Fabrikam Mapper test",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "FA90E20F-C6F3-4E88-AA4A-2827DBEC1904",
                    Description = "Tailspin Field Tool",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "8EE8F5BE-3442-40DA-848E-B820C9448DAF",
                    Description = "Woodgrove Locator",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "BE631FC2-C3A4-4873-838C-9ACE5314AD75",
                    Description = "Fourth Coffee Corrosion Monitor",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "154A8F69-DD8C-45C1-A0C5-2B8A50A1AB7A",
                    Description = "Proseware Field",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "E5DB327B-B544-4854-B477-AF0A56CF6477",
                    Description = "Lucerne Terrain",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "7D039CC6-C6BC-4392-B5AE-EB63CBF86854",
                    Description = "Wingtip Planner",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "011BC88E-FF3F-4180-B75C-BFFB211E49D4",
                    Description = "Coho Solutions",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "AFB5C9FB-5C9A-4C05-8D5A-3449BA17E66F",
                    Description = "Alpine Navigator",
                    Matcher = gnssSSeriesFocusOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "50EE81E0-6114-418F-A91B-7B89CC155A8C",
                    Description = "Blue Yonder Site",
                    Matcher = gnssSSeriesFocusOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "A551F247-92A3-42CE-846B-8008FEAAA8E1",
                    Description = "Blue Yonder Slope",
                    Matcher = gnssSSeriesFocusOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "67CE8788-98FA-4438-9935-08F483630E6B",
                    Description = "Relecloud Tracking",
                    Matcher = sSeriesOrFocus
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "74D1A938-46FF-4C86-9195-184E08B8D4B8",
                    Description = "Datum Printing",
                    Matcher = sSeriesSpsBimOrPlt400
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "CE5E7427-DC0E-4F99-87E6-6BDFA17509DC",
                    Description = "Humongous Safety",
                    Matcher = sSeriesOnly
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "8DE19B2B-69C3-4AE4-A217-154930CE9231",
                    Description = "Southridge Machines",
                    Matcher = sSeriesOnly
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "64EF15F0-6AEB-443E-9AB0-EB6A08D5315A",
                    Description = "Trey Automation",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "91EB945A-49F6-4166-B4D1-63637DF15C65",
                    Description = "City Power Lab",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "1EDDC2F2-7A4F-43D8-9625-FABD51E5ABB3",
                    Description = "Fine Geodesy Institute",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "3FED573C-5F4E-456F-A92D-0B852FCD7E5C",
                    Description = "Wide World Tools",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "EB92B6BA-D218-4DB6-AE33-31A637578A3F",
                    Description = "Contoso Survey",
                    Matcher = layoutTools
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "A7E7B1D0-6C99-405F-89EB-671C081042B9",
                    Description = "Contoso Drafting",
                    Matcher = layoutTools
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "CA00079B-DC23-4293-8F86-9F71DC17DCDE",
                    Description = "Contoso Tool 1",
                    Matcher = layoutTools
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "C62D9F26-6C15-4705-B521-76C7F8822561",
                    Description = "Contoso Tool 2",
                    Matcher = layoutTools
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "1E7D9BEA-9A9B-4884-AA34-59E6552EE6C2",
                    Description = "Contoso Tool 3",
                    Matcher = layoutTools
                },
                new LicenseEntry
                {
                    IsEnabled = true,
                    IsRestricted = false,
                    ApplicationId = "AAE60AF7-D561-4534-8C9A-B8AC7CC16261",
                    Description = "VanArsdel",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "B00216AA-150F-4135-8F18-47B32E22A4F3",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "04783436-EB64-422C-B9AC-C42D645767EC",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "F133F8A0-3BC0-4148-9D5F-47D715668D7A",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "C1BB495C-22AF-48E5-A89C-5E3F9761F20F",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "EAD9F2EF-6541-4D00-929D-F3F43A219FF1",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "6FE3D983-0E73-4FE6-9D50-5FDD6535D91F",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "848DCEBC-BB78-4426-B67A-ACE0339E4D2A",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "1F498748-F7E3-45C3-BFF8-75D0F95FFA8B",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "B03D8C17-E9A3-4561-B956-4F01D228C08F",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "4428139B-CDDB-406F-A60C-467EC1B61CA2",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "85D67696-5429-4F9B-9561-BB5C007697BB",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "C045BD46-2027-4572-9FCA-80AE056D112A",
                    Description = "",
                    Matcher = allowAll
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "3A7EF10F-F5DA-42A8-991C-F632D9321671",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "63AF8640-E968-4DBE-8A62-A65116C414B5",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "DC518CED-2A3A-4AA9-9275-D948D31B7DE0",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "79546273-ACAC-4C73-A15B-D16E0B3C912E",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "9199DECF-F0FF-4DB1-B349-0C82145CA4A8",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "56FEBFDF-6360-4F8B-8FFC-5729B54B7BEB",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "A5C03041-A298-47F3-84CE-3EE9EE532701",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "F4B7B6CE-6AB4-4F34-BB77-4ECDA821D7F2",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "72E5FABD-1744-454A-8D23-0EEB6EFF3F64",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "9BAE5A54-469F-4121-B9D1-78085365C94E",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "B2D824BF-86DB-42B9-95FF-649CCC05209C",
                    Description = "",
                    Matcher = sSeriesOrSps
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "F2D6266C-F71F-4BFE-9C9E-7DABCB5D9F85",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "F59AC61B-FD76-4197-93F0-3396776D2065",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "C1321524-3EBC-44ED-9E18-3A414B5DA6E9",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "3F564FE7-D4BE-47F4-8928-BBAB8E863A9E",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "A3693087-C485-4866-9FFC-64754538BC84",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "2CE92BC7-5400-4823-9D11-915C4C38132E",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "68D64D1C-5E52-49AB-ABB1-69A02EAA9B0A",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "B6913E34-7AC5-4C26-9AB5-D45609B68B98",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "45F13195-850D-48B5-AAB0-81ED8E4500A4",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "8316F81C-FB4F-4737-952A-88794B804077",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "C8840170-A6D0-4118-860D-A0F68B7B055C",
                    Description = "",
                    Matcher = sSeriesSpsPltOrBim
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "B14D0E9B-A7D5-4769-953A-429756F240F2",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "A9469E8B-F358-46BB-9FD8-E46807751EDA",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "E75AF638-F0A9-46AC-B2E4-9DF38A31CE95",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "7035B81B-440F-425B-9453-2F1620386771",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "16714FFF-A9B8-42B3-B579-651D2D1B2574",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "99F909AC-F148-449C-BFB3-892A2F6BD326",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "C1B7174C-83B4-4E53-B382-EBE2DECE28F7",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "4BAAFF2E-CAAB-42B6-B520-07DC2B59D563",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "A80F2153-F284-4C7D-965C-1EC7925D26F9",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "37541F39-705A-4530-A6CA-623F7C038E72",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "7B00C8E7-7954-4623-9718-02CF18488AC1",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "5DAD24E8-CE98-4E05-BC9B-138178A426CC",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "64CCA5E8-9BE2-4948-88D3-4DB3701D5A3E",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "B645F3ED-FDC2-437F-BA1C-E5E1606BA902",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "F77E62CF-EA99-4031-889F-7F99AFCDA740",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "86B83F7C-BD47-4E0C-8C0D-52F4F51F74F4",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "25E5DF99-F0F3-493E-8057-841B86FB4FC3",
                    Description = "",
                    Matcher = gnssReceivers
                },
                new LicenseEntry
                {
                    IsEnabled = false,
                    IsRestricted = false,
                    ApplicationId = "E4AA190D-0B53-4897-B892-8B1DE0D73F57",
                    Description = "",
                    Matcher = gnssReceivers
                }
            };
        }

        /// <summary>
        /// Private nested holder for one table row: five read-write properties over plain backing
        /// fields, with no validation, so any value, null included, is stored as given. Being
        /// private, it can be created and read only inside LicenseChecker2.
        /// </summary>
        private class LicenseEntry
        {
            /// <summary>
            /// Defaults to false, so a row whose initializer left out IsEnabled would read as
            /// false.
            /// </summary>
            private bool isEnabled;

            /// <summary>
            /// Defaults to false, so a row that omits the setting counts as unrestricted and takes
            /// part in both queries.
            /// </summary>
            private bool isRestricted;

            /// <summary>
            /// Must stay non-null: both queries call Equals on this value, so a null here would
            /// throw a NullReferenceException on the first lookup that reaches this row.
            /// </summary>
            private string applicationId;

            /// <summary>
            /// Invoked by IsAllowed for each row whose ID matches, before IsRestricted is checked.
            /// A null here would throw there even for a restricted row.
            /// </summary>
            private Func<string, bool> matcher;

            /// <summary>
            /// Defaults to null if the initializer omits it; the rows with IsEnabled false set it
            /// to an empty string.
            /// </summary>
            private string description;

            /// <summary>
            /// Set explicitly on every row. It is true for the rows that carry a non-empty
            /// Description and false for the rows whose Description is empty.
            /// </summary>
            public bool IsEnabled
            {
                get
                {
                    return this.isEnabled;
                }
                set
                {
                    this.isEnabled = value;
                }
            }

            /// <summary>
            /// True takes the row out of both queries, as if its ID were absent; false, the
            /// default, keeps it in.
            /// </summary>
            public bool IsRestricted
            {
                get
                {
                    return this.isRestricted;
                }
                set
                {
                    this.isRestricted = value;
                }
            }

            /// <summary>
            /// The lookup key for both queries. It is compared with CurrentCultureIgnoreCase, not
            /// ordinally, unlike the model names inside the matchers.
            /// </summary>
            public string ApplicationId
            {
                get
                {
                    // Returned exactly as stored, with no trimming or case folding; all
                    // normalisation happens in the comparison in the queries.
                    return this.applicationId;
                }
                set
                {
                    this.applicationId = value;
                }
            }

            /// <summary>
            /// Predicate over the sensor model. Rows share the delegate instances held in the
            /// static fields, so two rows set from the same field hold the same object, and all
            /// matchers except allowAll return false for null.
            /// </summary>
            public Func<string, bool> Matcher
            {
                get
                {
                    // Returns the shared delegate itself, not a copy; invoking it has no side
                    // effects in any of the matchers defined above.
                    return this.matcher;
                }
                set
                {
                    this.matcher = value;
                }
            }

            /// <summary>
            /// A label stored per row; the rows with IsEnabled false carry an empty string.
            /// </summary>
            public string Description
            {
                get
                {
                    // Returns the stored value unchanged, so a row that never set Description
                    // yields null rather than an empty string.
                    return this.description;
                }
                set
                {
                    this.description = value;
                }
            }
        }
    }
}
