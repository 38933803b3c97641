using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.RadioConfigurationGnss;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
   /// <summary>
   /// Implementation of <see cref="IRadioConfigurationTT450S_HW"/> for Windows Platform.
   /// </summary>
   public class RadioConfigurationTT450S_HW : RadioConfigurationBrimeto,
                                              IRadioConfigurationTT450S_HW
   {
      /// <summary>
      /// Constructor of a RadioConfigurationTT450S_HW.
      /// </summary>
      /// <param name="supportedSpeedRates">The supported air link speed rates.</param>
      /// <param name="speed">The currently used air link speed.</param>
      /// <param name="supportedOutputPower">The supported output power values.</param>
      /// <param name="outputPower">The output power in dBm.</param>
      public RadioConfigurationTT450S_HW(
         IEnumerable<int> supportedSpeedRates,
         int speed,
         IEnumerable<double> supportedOutputPower,
         double outputPower) : base(supportedSpeedRates,
                                    speed,
                                    supportedOutputPower,
                                    outputPower,
                                    RadioProtocolType.TT450S_HW)
      {
      }
   }
}
