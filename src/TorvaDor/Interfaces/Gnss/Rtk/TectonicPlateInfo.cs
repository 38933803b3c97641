namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A tectonic plate near a position: whether the position lies inside it and how far its boundary is.
    /// </summary>
    public class TectonicPlateInfo
    {
        public TectonicPlate TectonicPlate { get; set; }
        public bool Inside { get; set; }
        public double Distance { get; set; }
    }
}
