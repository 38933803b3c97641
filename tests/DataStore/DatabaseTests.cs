using System;
using System.IO;
using System.Linq;
using GARTEBEX.DataStore;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.IO;
using Xunit;

namespace Tests.DataStore
{
    public class DatabaseTests : StoreFixture
    {
        public DatabaseTests() : base(openProject: false) { }

        [Fact]
        public void InitializeCreatesTheSystemFileOnceAndReopensIt()
        {
            Assert.True(File.Exists(Path.Combine(Root, "sys.fxd")));
            Assert.Throws<InvalidOperationException>(() => Database.Initialize(new StandardDirectory(new DirectoryInfo(Root))));
            Database.Dispose();
            Assert.False(Database.IsInitialized);
            Assert.True(Database.Initialize(new StandardDirectory(new DirectoryInfo(Root))));
        }

        [Fact]
        public void ProjectOpensClosesAndKeepsItsPoints()
        {
            ProjectManager.Create("site");
            AddPoint(1, "A", 10, 20, 30);
            Database.Flush();
            ProjectManager.Close();
            Assert.False(ProjectManager.IsOpened);
            Assert.Throws<InvalidOperationException>(() => PointManager.Count());

            Database.Dispose();
            Database.Initialize(new StandardDirectory(new DirectoryInfo(Root)));
            ProjectManager.Open(ProjectManager.All().Single(x => x.Name == "site"));
            var point = PointManager.Find(1).Single();
            Assert.Equal("A", point.Name);
            Assert.Equal(20d, point.Y.Raw);
        }

        [Fact]
        public void SettingIsReadBackAfterItIsApplied()
        {
            Assert.Null(DependentSettingManager.GetSetting<UserInfo>());
            Assert.True(DependentSettingManager.ApplySetting(new UserInfo { Surveyer = "Sato", Model = "TS-1", Serial = "42" }));
            Database.Dispose();
            Database.Initialize(new StandardDirectory(new DirectoryInfo(Root)));

            var setting = DependentSettingManager.GetSetting<UserInfo>();
            Assert.Equal(("Sato", "TS-1", "42"), (setting.Surveyer, setting.Model, setting.Serial));
        }
    }
}
