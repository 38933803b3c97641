using System;
using System.IO;
using GARTEBEX.DataStore;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.IO;
using GARTEBEX.Model.Raw;
using Xunit;

namespace Tests.DataStore
{
    /// <summary>
    /// Each test gets a database of its own in a new folder, with one project open. The store
    /// and the correction settings are static, so every test that uses them is in one collection
    /// and runs alone.
    /// </summary>
    [Collection("DataStore")]
    public abstract class StoreFixture : CorrectionsOff
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "ds-" + Guid.NewGuid().ToString("N"));

        protected StoreFixture(bool openProject = true)
        {
            Assert.True(Database.Initialize(new StandardDirectory(new DirectoryInfo(Root))));
            if (openProject) ProjectManager.Create("test");
        }

        public override void Dispose()
        {
            Database.Dispose();
            Directory.Delete(Root, true);
            base.Dispose();
        }

        protected static PointEntity AddPoint(long no, string name, double x, double y, double z)
        {
            var point = new PointEntity(no, name) { X = (Distance)x, Y = (Distance)y, Z = (Distance)z };
            Assert.True(PointManager.Add(point, InputMode.Number));
            return point;
        }

        /// <summary>
        /// A shot from (x0, y0, z0) to (x, y, z) with the circle turned so that its zero points to
        /// the azimuth <paramref name="orientation"/>.
        /// </summary>
        protected static Measurements Shot(double x0, double y0, double z0, double x, double y, double z, double orientation = 0)
        {
            double dx = x - x0, dy = y - y0, dz = z - z0, h = Math.Sqrt(dx * dx + dy * dy);
            return new Measurements((Angle)(Math.Atan2(dy, dx) - orientation), (Angle)Math.Atan2(h, dz), (Distance)Math.Sqrt(h * h + dz * dz));
        }

        protected string[] ReadLines(string name) => File.ReadAllLines(Path.Combine(Root, name));

        protected FileInfo OutFile(string name) => new FileInfo(Path.Combine(Root, name));
    }

    /// <summary>
    /// Turns the distance corrections off for a test, so distances are taken as measured, and
    /// puts every correction setting back afterwards.
    /// </summary>
    [Collection("DataStore")]
    public abstract class CorrectionsOff : IDisposable
    {
        private readonly bool[] _enabled = { WeatherCorrection.Enabled, CurvatureCorrection.Enabled, ProjectionCorrection.Enabled, ScaleCorrection.Enabled };
        private readonly (Temperature, Pressure, double, double, Distance, double) _settings = (WeatherCorrection.Temperature, WeatherCorrection.Pressure,
            WeatherCorrection.Humidity, CurvatureCorrection.RefractionCoefficient, ProjectionCorrection.Elevation, ScaleCorrection.ScaleFactor);

        protected CorrectionsOff()
        {
            WeatherCorrection.Enabled = CurvatureCorrection.Enabled = ProjectionCorrection.Enabled = ScaleCorrection.Enabled = false;
        }

        public virtual void Dispose()
        {
            (WeatherCorrection.Enabled, CurvatureCorrection.Enabled, ProjectionCorrection.Enabled, ScaleCorrection.Enabled) = (_enabled[0], _enabled[1], _enabled[2], _enabled[3]);
            (WeatherCorrection.Temperature, WeatherCorrection.Pressure, WeatherCorrection.Humidity, CurvatureCorrection.RefractionCoefficient,
                ProjectionCorrection.Elevation, ScaleCorrection.ScaleFactor) = _settings;
        }
    }
}
