using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.RadioConfigurationGnss;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
   /// <summary>
   /// Implementation of <see cref="IRadioConfigurationTrimMark3"/> for Windows Platform.
   /// </summary>
   public class RadioConfigurationTrimMark3 : RadioConfigurationBrimeto
                                            , IRadioConfigurationTrimMark3
   {
      /// <summary>
      /// Constructor of a RadioConfigurationTrimMark3.
      /// </summary>
      /// <param name="supportedSpeedRates">The supported air link speed rates.</param>
      /// <param name="speed">The currently used air link speed.</param>
      /// <param name="supportedOutputPower">The supported output power values.</param>
      /// <param name="outputPower">The output power in dBm.</param>
      public RadioConfigurationTrimMark3(
         IEnumerable<int> supportedSpeedRates,
         int speed,
         IEnumerable<double> supportedOutputPower,
         double outputPower) : base(supportedSpeedRates,
                                    speed,
                                    supportedOutputPower,
                                    outputPower,
                                    RadioProtocolType.TrimMark3)
      {
      }
   }
}
