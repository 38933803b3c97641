namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics
{
    using a;

    /// <summary>
    /// Boundary polygons of the plates in Tectonics.Plates, as longitude/latitude points in degrees.
    /// The boundary data of the plates is not part of this source, so every polygon is empty: a
    /// plate with fewer than three points never contains a position, and plate look-ups by
    /// position cannot find the plate a position lies on. Callers that know the plate set it.
    /// </summary>
    internal static class TectonicsBoundaries
    {
        internal static readonly g.CoordinateList Amur = new g.CoordinateList();
        internal static readonly g.CoordinateList Sandwich = new g.CoordinateList();
        internal static readonly g.CoordinateList Shetland = new g.CoordinateList();
        internal static readonly g.CoordinateList Antarctica = new g.CoordinateList();
        internal static readonly g.CoordinateList Arabia = new g.CoordinateList();
        internal static readonly g.CoordinateList Woodlark = new g.CoordinateList();
        internal static readonly g.CoordinateList Tonga = new g.CoordinateList();
        internal static readonly g.CoordinateList Niuafoou = new g.CoordinateList();
        internal static readonly g.CoordinateList Maoke = new g.CoordinateList();
        internal static readonly g.CoordinateList Kermadec1 = new g.CoordinateList();
        internal static readonly g.CoordinateList Kermadec2 = new g.CoordinateList();
        internal static readonly g.CoordinateList Futuna = new g.CoordinateList();
        internal static readonly g.CoordinateList Australia1 = new g.CoordinateList();
        internal static readonly g.CoordinateList Australia2 = new g.CoordinateList();
        internal static readonly g.CoordinateList Panama = new g.CoordinateList();
        internal static readonly g.CoordinateList Caribbean = new g.CoordinateList();
        internal static readonly g.CoordinateList Cocos = new g.CoordinateList();
        internal static readonly g.CoordinateList Timor = new g.CoordinateList();
        internal static readonly g.CoordinateList Sunda = new g.CoordinateList();
        internal static readonly g.CoordinateList Okinawa = new g.CoordinateList();
        internal static readonly g.CoordinateList MoluccaSea = new g.CoordinateList();
        internal static readonly g.CoordinateList Burma = new g.CoordinateList();
        internal static readonly g.CoordinateList BandaSea = new g.CoordinateList();
        internal static readonly g.CoordinateList Anatolia = new g.CoordinateList();
        internal static readonly g.CoordinateList AegeanSea = new g.CoordinateList();
        internal static readonly g.CoordinateList Eurasia = new g.CoordinateList();
        internal static readonly g.CoordinateList India = new g.CoordinateList();
        internal static readonly g.CoordinateList JuanDeFuca = new g.CoordinateList();
        internal static readonly g.CoordinateList Nazca = new g.CoordinateList();
        internal static readonly g.CoordinateList NorthAmerica = new g.CoordinateList();
        internal static readonly g.CoordinateList Nubia = new g.CoordinateList();
        internal static readonly g.CoordinateList Okhotsk = new g.CoordinateList();
        internal static readonly g.CoordinateList SolomonSea = new g.CoordinateList();
        internal static readonly g.CoordinateList NewHebrides = new g.CoordinateList();
        internal static readonly g.CoordinateList NorthBismarck = new g.CoordinateList();
        internal static readonly g.CoordinateList Manus = new g.CoordinateList();
        internal static readonly g.CoordinateList JuanFernandez = new g.CoordinateList();
        internal static readonly g.CoordinateList Galapagos = new g.CoordinateList();
        internal static readonly g.CoordinateList Easter = new g.CoordinateList();
        internal static readonly g.CoordinateList ConwayReef = new g.CoordinateList();
        internal static readonly g.CoordinateList Caroline = new g.CoordinateList();
        internal static readonly g.CoordinateList BalmoralReef1 = new g.CoordinateList();
        internal static readonly g.CoordinateList BalmoralReef2 = new g.CoordinateList();
        internal static readonly g.CoordinateList BirdsHead = new g.CoordinateList();
        internal static readonly g.CoordinateList Pacific1 = new g.CoordinateList();
        internal static readonly g.CoordinateList Pacific2 = new g.CoordinateList();
        internal static readonly g.CoordinateList Pacific3 = new g.CoordinateList();
        internal static readonly g.CoordinateList Mariana = new g.CoordinateList();
        internal static readonly g.CoordinateList PhilippineSea = new g.CoordinateList();
        internal static readonly g.CoordinateList Rivera = new g.CoordinateList();
        internal static readonly g.CoordinateList Scotia = new g.CoordinateList();
        internal static readonly g.CoordinateList Somalia = new g.CoordinateList();
        internal static readonly g.CoordinateList NorthAndes = new g.CoordinateList();
        internal static readonly g.CoordinateList Altiplano = new g.CoordinateList();
        internal static readonly g.CoordinateList SouthAmerica = new g.CoordinateList();
        internal static readonly g.CoordinateList SouthBismarck = new g.CoordinateList();
        internal static readonly g.CoordinateList Yangtze = new g.CoordinateList();
        internal static readonly g.CoordinateList Capricorn = new g.CoordinateList();
        internal static readonly g.CoordinateList Lwandle = new g.CoordinateList();
        internal static readonly g.CoordinateList Macquarie = new g.CoordinateList();
        internal static readonly g.CoordinateList Sur = new g.CoordinateList();
    }
}
