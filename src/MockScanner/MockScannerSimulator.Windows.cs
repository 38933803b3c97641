/*
 * Provides a simulator with no behaviour beyond its base class.
 */
using TorvaDor.Driver.MockBase;

namespace MockScanner
{
	internal class MockSimulator : MockSimulatorBase
	{
		public MockSimulator()
		{
		}
	}
}
