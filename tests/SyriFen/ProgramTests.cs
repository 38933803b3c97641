using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Tests.SyriFen
{
    public class ProgramTests
    {
        private static int Run(string arguments)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyriFen.exe");
            var start = new ProcessStartInfo("mono", $"\"{exe}\" {arguments}") { UseShellExecute = false };
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
                return (sbyte)process.ExitCode;
            }
        }

        [Fact]
        public void WithoutTheLicenseSwitchItExitsMinusTwo() => Assert.Equal(-2, Run("/other"));

        [Fact]
        public void LicensingRefusedByTheServerExitsOne() => Assert.Equal(1, Run("/license"));

        [Fact]
        public async Task WhileAnotherInstanceHoldsTheMutexItExitsMinusOne()
        {
            using (new Mutex(true, "SyriFen"))
            {
                var program = Assembly.Load("SyriFen").GetType("SyriFen.Program");
                var main = program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                Assert.Equal(-1, await (Task<int>)main.Invoke(null, new object[] { new[] { "/license" } }));
            }
        }
    }
}
