using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.RadioConfigurationGnss;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
   /// <summary>
   /// Implementation of <see cref="IRadioConfigurationTrimTalk450S"/> for Windows Platform.
   /// </summary>
   public class RadioConfigurationTrimTalk450S : RadioConfigurationBrimeto
                                               , IRadioConfigurationTrimTalk450S
   {
      /// <summary>
      /// Constructor of a RadioConfigurationTrimTalk450S.
      /// </summary>
      /// <param name="supportedSpeedRates">The supported air link speed rates.</param>
      /// <param name="speed">The currently used air link speed.</param>
      /// <param name="supportedOutputPower">The supported output power values.</param>
      /// <param name="outputPower">The output power in dBm.</param>
      public RadioConfigurationTrimTalk450S(
         IEnumerable<int> supportedSpeedRates,
         int speed,
         IEnumerable<double> supportedOutputPower,
         double outputPower) : base(supportedSpeedRates,
                                    speed,
                                    supportedOutputPower,
                                    outputPower,
                                    RadioProtocolType.TrimTalk450S)
      {
      }
   }
}
