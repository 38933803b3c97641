using System;
using System.Linq;
using GARTEBEX.InstrumentControl;
using Xunit;

namespace Tests.InstrumentControl
{
    /// <summary>
    /// Gets controllers the way the program does: the instrument management set up for the
    /// application, a controller created for the mock total station and opened over its built-in
    /// link. The application id is one the driver host's licence table exempts, so no licence key
    /// is needed.
    /// </summary>
    internal static class MockInstrument
    {
        internal const string ApplicationId = "3C4E1054-7743-4910-8DEA-DCEE627B753F";

        internal static IInstrumentControl Create()
        {
            InstrumentManagement.Init(ApplicationId, string.Empty);
            return InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoMockTS);
        }

        internal static IInstrumentControl Open()
        {
            var control = Create();
            Assert.Equal(ConnectionResult.Success, control.OpenConnection(ConnectionType.Internal));
            return control;
        }
    }

    /// <summary>One connected mock instrument shared by the unit control tests.</summary>
    public sealed class ConnectedInstrument : IDisposable
    {
        public IInstrumentControl Control { get; } = MockInstrument.Open();

        public void Dispose()
        {
            Control.CloseConnection();
            Control.Dispose();
        }
    }

    [CollectionDefinition("InstrumentControl")]
    public class InstrumentControlCollection : ICollectionFixture<ConnectedInstrument>
    {
    }
}
