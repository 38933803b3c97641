/*
 * Picks the tectonic plate a WGS84 position lies on, using a static table of boundary rows, each
 * holding a plate id, a rank, a parent plate and a boundary; some plates span several rows.
 * GetNeighbours creates a TectonicsPlateList sized to the table, and its Evaluate fills one info
 * entry per row. Evaluate tests containment, marks the parent and grandparent of any containing
 * plate as inside, and keeps only the best row of each plate. It then sorts by ComparePreference,
 * replacing bounding-box estimates with exact boundary distances for the leading entries until the
 * sort settles.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics
{
    using System.Collections.Generic;
    using TorvaDor.Interfaces.Gnss.Rtk;
    using TectonicsPlate = PlateBoundary;

    /// <summary>
    /// Used to pick tectonic plate coordinates are in.
    /// </summary>
    public partial class Tectonics
    {
        /// <summary>
        /// Compares two plate info structures to establish which of the two is to be preferred as the resident plate for a coordinate.
        /// </summary>
        /// <param name="first">Info 1.</param>
        /// <param name="second">Info 2.</param>
        /// <returns>-1 if first, 0 if same preference, 1 if second (sort order).</returns>
        internal static int ComparePreference(TectonicsPlateInfo first, TectonicsPlateInfo second)
        {
            // When both entries contain the position, the higher rank sorts first, so a rank 3
            // sub-plate wins over its rank 1 parent: first rank 1 and second rank 3 gives 3 - 1 =
            // 2, placing second ahead.
            if (first.Inside && second.Inside)
            {
                return second.Rank - first.Rank;
            }

            // An entry that contains the position always sorts ahead of one that does not,
            // whatever their distances.
            if (first.Inside)
            {
                return -1;
            }

            if (second.Inside)
            {
                return 1;
            }

            // Neither contains the position, so the smaller distance sorts first, for example 5.0
            // ahead of 12.0.
            if (first.Distance == second.Distance)
            {
                return 0;
            }

            if (first.Distance > second.Distance)
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Gets the number of plates defined.
        /// </summary>
        public static int GetPlateCount()
        {
            // Counts table rows, not distinct plates, since plates such as Pacific and Australia
            // take several rows.
            return Plates.Count;
        }

        /// <summary>
        /// Returns the list of plates possibly near to the referenced position.
        /// </summary>
        /// <param name="whereFor">Position of interest.</param>
        /// <returns>Ordered list of plate descriptors.</returns>
        public static TectonicsPlateList GetNeighbours(CoordWGS84 whereFor)
        {
            // Count is the row count, matching the length of the info array, which is also sized
            // from the plate table.
            TectonicsPlateList tectonicsPlateListInfo = new TectonicsPlateList { Count = Plates.Count };
            // Evaluate must run before the list is read, because the info entries are only filled
            // in there.
            tectonicsPlateListInfo.Evaluate(whereFor);
            return tectonicsPlateListInfo;
        }

        /// <summary>
        /// Returns the plate associated with the referenced index.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>Plate.</returns>
        public static TectonicPlate PlateFromIndex(int index)
        {
            // The index is a table row, such as an Info entry's Plate value, not a position in the
            // sorted Info array; an index outside the table throws from the List indexer.
            return Plates[index].PlateId;
        }

        /// <summary>
        /// Returns the index of the first table row of the referenced plate, or 0 when no row has it.
        /// </summary>
        /// <param name="plate">Plate.</param>
        /// <returns>Index.</returns>
        internal static int IndexFromPlate(TectonicPlate plate)
        {
            // FindIndex returns -1 when no row has the plate, for example for TPNull, and a plate
            // with several rows resolves to its first row only.
            int index = Plates.FindIndex(p => p.PlateId == plate);
            // Zero does double duty as the not-found result and as the first row, so callers that
            // test for 0 cannot tell the two apart.
            return index < 0 ? 0 : index;
        }

        /// <summary>
        /// Available plates.
        /// </summary>
        internal static readonly List<TectonicsPlate> Plates = new List<TectonicsPlate>
                                                               {
            new TectonicsPlate(TectonicPlate.TPAmur, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.Amur),
            new TectonicsPlate(TectonicPlate.TPSandwich, 3, TectonicPlate.TPAntarctica, TectonicsBoundaries.Sandwich),
            new TectonicsPlate(TectonicPlate.TPShetland, 3, TectonicPlate.TPAntarctica, TectonicsBoundaries.Shetland),
            new TectonicsPlate(TectonicPlate.TPAntarctica, 1, TectonicPlate.TPNull, TectonicsBoundaries.Antarctica),
            new TectonicsPlate(TectonicPlate.TPArabia, 2, TectonicPlate.TPNull, TectonicsBoundaries.Arabia),
            new TectonicsPlate(TectonicPlate.TPWoodlark, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Woodlark),
            new TectonicsPlate(TectonicPlate.TPTonga, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Tonga),
            new TectonicsPlate(TectonicPlate.TPNiuafoou, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Niuafoou),
            new TectonicsPlate(TectonicPlate.TPMaoke, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Maoke),
            new TectonicsPlate(TectonicPlate.TPKermadec, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Kermadec1),
            new TectonicsPlate(TectonicPlate.TPKermadec, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Kermadec2),
            new TectonicsPlate(TectonicPlate.TPFutuna, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Futuna),
            new TectonicsPlate(TectonicPlate.TPAustralia, 2, TectonicPlate.TPNull, TectonicsBoundaries.Australia1),
            new TectonicsPlate(TectonicPlate.TPAustralia, 2, TectonicPlate.TPNull, TectonicsBoundaries.Australia2),
            new TectonicsPlate(TectonicPlate.TPPanama, 3, TectonicPlate.TPCaribbean, TectonicsBoundaries.Panama),
            new TectonicsPlate(TectonicPlate.TPCaribbean, 2, TectonicPlate.TPNull, TectonicsBoundaries.Caribbean),
            new TectonicsPlate(TectonicPlate.TPCocos, 2, TectonicPlate.TPNull, TectonicsBoundaries.Cocos),
            new TectonicsPlate(TectonicPlate.TPTimor, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.Timor),
            new TectonicsPlate(TectonicPlate.TPSunda, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.Sunda),
            new TectonicsPlate(TectonicPlate.TPOkinawa, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.Okinawa),
            new TectonicsPlate(TectonicPlate.TPMoluccaSea, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.MoluccaSea),
            new TectonicsPlate(TectonicPlate.TPBurma, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.Burma),
            new TectonicsPlate(TectonicPlate.TPBandaSea, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.BandaSea),
            new TectonicsPlate(TectonicPlate.TPAnatolia, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.Anatolia),
            new TectonicsPlate(TectonicPlate.TPAegeanSea, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.AegeanSea),
            new TectonicsPlate(TectonicPlate.TPEurasia, 1, TectonicPlate.TPNull, TectonicsBoundaries.Eurasia),
            new TectonicsPlate(TectonicPlate.TPIndia, 2, TectonicPlate.TPNull, TectonicsBoundaries.India),
            new TectonicsPlate(TectonicPlate.TPJuanDeFuca, 2, TectonicPlate.TPNull, TectonicsBoundaries.JuanDeFuca),
            new TectonicsPlate(TectonicPlate.TPNazca, 2, TectonicPlate.TPNull, TectonicsBoundaries.Nazca),
            new TectonicsPlate(TectonicPlate.TPNorthAmerica, 1, TectonicPlate.TPNull, TectonicsBoundaries.NorthAmerica),
            new TectonicsPlate(TectonicPlate.TPNubia, 1, TectonicPlate.TPNull, TectonicsBoundaries.Nubia),
            new TectonicsPlate(TectonicPlate.TPOkhotsk, 3, TectonicPlate.TPNorthAmerica, TectonicsBoundaries.Okhotsk),
            new TectonicsPlate(TectonicPlate.TPSolomonSea, 3, TectonicPlate.TPPacific, TectonicsBoundaries.SolomonSea),
            new TectonicsPlate(TectonicPlate.TPNewHebrides, 3, TectonicPlate.TPPacific, TectonicsBoundaries.NewHebrides),
            new TectonicsPlate(TectonicPlate.TPNorthBismarck, 3, TectonicPlate.TPPacific, TectonicsBoundaries.NorthBismarck),
            new TectonicsPlate(TectonicPlate.TPManus, 3, TectonicPlate.TPPacific, TectonicsBoundaries.Manus),
            new TectonicsPlate(TectonicPlate.TPJuanFernandez, 3, TectonicPlate.TPPacific, TectonicsBoundaries.JuanFernandez),
            new TectonicsPlate(TectonicPlate.TPGalapagos, 3, TectonicPlate.TPPacific, TectonicsBoundaries.Galapagos),
            new TectonicsPlate(TectonicPlate.TPEaster, 3, TectonicPlate.TPPacific, TectonicsBoundaries.Easter),
            new TectonicsPlate(TectonicPlate.TPConwayReef, 3, TectonicPlate.TPPacific, TectonicsBoundaries.ConwayReef),
            new TectonicsPlate(TectonicPlate.TPCaroline, 3, TectonicPlate.TPPacific, TectonicsBoundaries.Caroline),
            new TectonicsPlate(TectonicPlate.TPBalmoralReef, 3, TectonicPlate.TPPacific, TectonicsBoundaries.BalmoralReef1),
            new TectonicsPlate(TectonicPlate.TPBalmoralReef, 3, TectonicPlate.TPPacific, TectonicsBoundaries.BalmoralReef2),
            new TectonicsPlate(TectonicPlate.TPBirdsHead, 3, TectonicPlate.TPPacific, TectonicsBoundaries.BirdsHead),
            new TectonicsPlate(TectonicPlate.TPPacific, 1, TectonicPlate.TPNull, TectonicsBoundaries.Pacific1),
            new TectonicsPlate(TectonicPlate.TPPacific, 1, TectonicPlate.TPNull, TectonicsBoundaries.Pacific2),
            new TectonicsPlate(TectonicPlate.TPPacific, 1, TectonicPlate.TPNull, TectonicsBoundaries.Pacific3),
            new TectonicsPlate(TectonicPlate.TPMariana, 3, TectonicPlate.TPPhilippineSea, TectonicsBoundaries.Mariana),
            new TectonicsPlate(TectonicPlate.TPPhilippineSea, 2, TectonicPlate.TPNull, TectonicsBoundaries.PhilippineSea),
            new TectonicsPlate(TectonicPlate.TPRivera, 3, TectonicPlate.TPCocos, TectonicsBoundaries.Rivera),
            new TectonicsPlate(TectonicPlate.TPScotia, 2, TectonicPlate.TPNull, TectonicsBoundaries.Scotia),
            new TectonicsPlate(TectonicPlate.TPSomalia, 3, TectonicPlate.TPNubia, TectonicsBoundaries.Somalia),
            new TectonicsPlate(TectonicPlate.TPNorthAndes, 3, TectonicPlate.TPSouthAmerica, TectonicsBoundaries.NorthAndes),
            new TectonicsPlate(TectonicPlate.TPAltiplano, 3, TectonicPlate.TPSouthAmerica, TectonicsBoundaries.Altiplano),
            new TectonicsPlate(TectonicPlate.TPSouthAmerica, 1, TectonicPlate.TPNull, TectonicsBoundaries.SouthAmerica),
            new TectonicsPlate(TectonicPlate.TPSouthBismarck, 3, TectonicPlate.TPPacific, TectonicsBoundaries.SouthBismarck),
            new TectonicsPlate(TectonicPlate.TPYangtze, 3, TectonicPlate.TPEurasia, TectonicsBoundaries.Yangtze),
            new TectonicsPlate(TectonicPlate.TPCapricorn, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Capricorn),
            new TectonicsPlate(TectonicPlate.TPLwandle, 3, TectonicPlate.TPNubia, TectonicsBoundaries.Lwandle),
            new TectonicsPlate(TectonicPlate.TPMacquarie, 3, TectonicPlate.TPAustralia, TectonicsBoundaries.Macquarie),
            new TectonicsPlate(TectonicPlate.TPSur, 3, TectonicPlate.TPSouthAmerica, TectonicsBoundaries.Sur)
                                                               };
    }

    /// <summary>
    /// List of available tectonic plates and their position relations.
    /// </summary>
    public class TectonicsPlateList
    {
        /// <summary>
        /// List of available tectonic plates arranged to priority order.
        /// </summary>
        private readonly TectonicsPlateInfo[] info = new TectonicsPlateInfo[Tectonics.Plates.Count];

        /// <summary>
        /// Yield an ordered list of plates given the referenced position.
        /// </summary>
        /// <param name="whereFor">Location of interest.</param>
        internal void Evaluate(CoordWGS84 whereFor)
        {
            // First pass, still in table order: entry i describes row i and copies its rank.
            int plateCount = Tectonics.Plates.Count;
            for (int index = 0; index < plateCount; index++)
            {
                Info[index].Rank = Tectonics.Plates[index].Rank;
                Info[index].Plate = index;
                // The bounds test is done first. Contains runs only when it passes, and
                // DistanceToBoundingBox only when it fails.
                if (Tectonics.Plates[index].IsInBoundingBox(whereFor.Lat, whereFor.Long))
                {
                    // Inside the bounding box, only the full containment test decides whether the
                    // position lies on the plate.
                    if (Tectonics.Plates[index].Contains(whereFor.Lat, whereFor.Long))
                    {
                        Info[index].Distance = 0;
                        Info[index].Accurate = true;
                        Info[index].Inside = true;
                    }
                    else
                    {
                        // In the box but outside the plate gets distance 0.0 with Accurate false,
                        // so it sorts ahead of every row outside its box and is given an exact
                        // distance during refinement.
                        Info[index].Distance = 0.0;
                        Info[index].Accurate = false;
                        Info[index].Inside = false;
                    }
                }
                else
                {
                    // Outside the box, the cheaper bounding-box distance stands as the estimate;
                    // Plate equals index at this point.
                    Info[index].Distance = Tectonics.Plates[Info[index].Plate].DistanceToBoundingBox(whereFor);
                    Info[index].Accurate = false;
                    Info[index].Inside = false;
                }
            }

            // Second pass: a position on a sub-plate also counts as inside its parent and, one
            // level further, its grandparent.
            for (int index = 0; index < Tectonics.Plates.Count; index++)
            {
                if (Info[index].Inside)
                {
                    // A parent of TPNull, or any plate not in the table, resolves to 0, and that
                    // stops the climb.
                    int parent = Tectonics.IndexFromPlate(Tectonics.Plates[index].Parent);
                    if (parent != 0)
                    {
                        // The parent is marked inside even if its own containment test failed, so
                        // ComparePreference then ranks it by rank alongside the sub-plate.
                        Info[parent].Inside = true;
                        Info[parent].Distance = 0.0;
                        Info[parent].Accurate = true;

                        // Only two levels are walked; a third-level ancestor is never marked.
                        parent = Tectonics.IndexFromPlate(Tectonics.Plates[parent].Parent);
                        if (parent != 0)
                        {
                            Info[parent].Inside = true;
                            Info[parent].Distance = 0.0;
                            Info[parent].Accurate = true;
                        }
                    }
                }
            }

            // Third pass, still in table order: among rows of the same plate, every row except the
            // best has its distance pushed to double.MaxValue so that it sorts last.
            int outer;
            for (outer = 0; outer < Tectonics.Plates.Count; outer++)
            {
                for (int inner = 0; inner < outer; inner++)
                {
                    // Rows of different plates never affect each other.
                    if (!Tectonics.Plates[Info[inner].Plate].PlateId.Equals(Tectonics.Plates[Info[outer].Plate].PlateId))
                    {
                        continue;
                    }

                    // The earlier row wins if it contains the position or is strictly closer; on a
                    // tie, or when only the later row is inside, the earlier row loses. For
                    // example, distances 4.0 at inner and 2.0 at outer set inner to
                    // double.MaxValue.
                    if (Info[inner].Inside || Info[inner].Distance < Info[outer].Distance)
                    {
                        // Only the distance changes; Inside and Accurate are left as they were, so
                        // a losing row that is inside still sorts by rank.
                        Info[outer].Distance = double.MaxValue;
                    }
                    else
                    {
                        Info[inner].Distance = double.MaxValue;
                    }
                }
            }

            // Refinement loop: after each sort, the first AccurateCount entries must carry exact
            // boundary distances.
            bool recalculated;
            do
            {
                // Sorting reorders the entries themselves, so from here on Info[index].Plate, not
                // index, identifies the table row.
                System.Array.Sort(Info, Tectonics.ComparePreference);
                recalculated = false;
                for (int index = 0; index < TectonicsLimits.AccurateCount; index++)
                {
                    // An exact distance can be larger than the bounding-box estimate, pushing the
                    // entry down and letting another estimated entry rise into the leading group,
                    // hence the repeated sort.
                    if (!Info[index].Accurate)
                    {
                        recalculated = true;
                        // Each pass sets at least one more entry to Accurate and none is ever
                        // reset, so the loop ends after at most one pass per entry plus a final
                        // pass that changes nothing.
                        Info[index].Distance = Tectonics.Plates[Info[index].Plate].DistanceToBoundary(whereFor);
                        Info[index].Accurate = true;
                    }
                }
            }
            while (recalculated);
        }

        /// <summary>
        /// Gets the number of entries in the list.
        /// </summary>
        public int Count { get; internal set; }

        /// <summary>
        /// Information about each plate in the list.
        /// </summary>
        public TectonicsPlateInfo[] Info => this.info;
    }
}
