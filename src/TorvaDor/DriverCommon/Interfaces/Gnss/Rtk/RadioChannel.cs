/*
 * One scanned radio channel: the id and frequency are fixed once the object is built, and only
 * InUse can change later.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class RadioChannel : IRadioChannel
    {
        public int Id { get; private set; }

        public double Frequency { get; private set; }

        public bool InUse { get; set; }

        public RadioChannel(
          int id,
          double frequency,
          bool inUse)
        {
            Id = id;
            Frequency = frequency;
            InUse = inUse;
        }

        /// <summary>
        /// Id 3 at 450.5 reads "No. 3 / 450.5 Mhz", with the number formatted in the current
        /// culture.
        /// </summary>
        public override string ToString() => string.Format("No. {0} / {1} Mhz", this.Id, this.Frequency);
    }
}
