/*
 * A mutable struct grouping plate number, inside flag, distance, rank and accuracy flag, with no
 * validation.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics
{
  public struct TectonicsPlateInfo
  {
    public int Plate;
    public bool Inside;
    public double Distance;
    public byte Rank;
    public bool Accurate;
  }
}
