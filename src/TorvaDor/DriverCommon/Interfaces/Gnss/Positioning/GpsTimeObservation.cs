using System;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
   /// <summary>
   /// An observation containing a GPS time.
   /// </summary>
   public class GpsTimeObservation : IGpsTimeObservation
   {
      /// <summary>
      /// GPS time and its offset to UTC are kept together. The offset is a whole number and is not
      /// applied to the stored time.
      /// </summary>
      private DateTime _GpsTime;
      private int _GpsUtcOffset;

      /// <summary>
      /// Initializes a new instance of the <see cref="GpsTimeObservation"/> class.
      /// </summary>
      /// <param name="time">The current gps time.</param>
      /// <param name="offset">The offset between GPS-Time and UTC.</param>
      public GpsTimeObservation(DateTime time, int offset)
      {
         // The time is stored as passed; its DateTimeKind is not changed.
         GpsTime = time;
         GpsUtcOffset = offset;
      }

      #region IObservation Members

      /// <summary>
      /// The type of the observation.
      /// </summary>
      public ObservationType ObservationType
      {
         get { return ObservationType.GpsTime; }
      }

      #endregion

      #region IGpsTimeObservation Members

      /// <summary>
      /// The current gps time.
      /// </summary>
      public DateTime GpsTime
      {
         get { return _GpsTime; }
         private set { _GpsTime = value; }
      }

      /// <summary>
      /// The offset between GPS-Time and UTC.
      /// </summary>
      public int GpsUtcOffset
      {
         get { return _GpsUtcOffset; }
         private set { _GpsUtcOffset = value; }
      }

      #endregion
   }
}
