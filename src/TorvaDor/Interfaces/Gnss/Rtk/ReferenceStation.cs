namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A reference (base) station the rover receives corrections from.
    /// </summary>
    public class ReferenceStation
    {
        public ReferenceStation(Coordinates coordinates, string name, int id, double distance, string code)
        {
            Coordinates = coordinates;
            Name = name;
            Id = id;
            Distance = distance;
            Code = code;
        }

        public Coordinates Coordinates { get; private set; }
        public string Name { get; private set; }
        public int Id { get; private set; }
        public double Distance { get; private set; }
        public string Code { get; private set; }
    }
}
