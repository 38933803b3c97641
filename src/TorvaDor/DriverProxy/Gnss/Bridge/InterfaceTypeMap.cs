/*
 * Maps each GNSS interface type to the native proxy interface identifier of the same name, on top
 * of the common map filled by the base class. Map is one shared instance created when the class is
 * first used. Fill adds the base entries first, then the fifteen GNSS pairs, all through the base
 * class's Add.
 */
using TorvaDor.Interfaces;

namespace TorvaDor.DriverProxy.Gnss.Bridge
{
	public class InterfaceTypeMap : TorvaDor.DriverProxy.Common.Bridge.InterfaceTypeMap
	{
		/// <summary>
		/// A single shared instance. Readonly keeps the reference from being replaced, while its
		/// contents are whatever Fill adds.
		/// </summary>
		public static readonly InterfaceTypeMap Map = new InterfaceTypeMap();

		protected override void Fill() 
		{ 
			// Called first so the common entries exist before the GNSS pairs are added.
			base.Fill();

			// The GNSS interface types are InterfaceTypes, so they share one key space with the
			// base entries. Each one is paired with the native proxy identifier of
			// the same name.
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.Antenna, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.Antenna);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.Positioning, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.Positioning);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.RtkSurvey, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.RtkSurvey);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.Satellites, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.Satellites);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.RtkInitialization, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.RtkInitialization);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.RtxQuickStartBeta, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.RtxQuickStartBeta);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.DataLogSurvey, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.DataLogSurvey);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.ReceiverFiles, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.ReceiverFiles);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.ElectronicBubble, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.ElectronicBubble);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.TiltedMeasurement, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.TiltedMeasurement);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.NmeaOutputBeta, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.NmeaOutputBeta);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.OptionCode, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.OptionCode);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.SessionInfo, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.SessionInfo);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.RadioConfigurationGnss, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.RadioConfigurationGnss);
			base.Add(TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.InertialNavigation, TorvaDor.DriverProxy.Common.Wrapper.SsiInterfaceTypeProxy.InertialNavigation);
		} 
	}
}
