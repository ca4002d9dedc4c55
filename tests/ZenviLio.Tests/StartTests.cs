using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZenviLio.Tests
{
    public class StartTests : Desk
    {
        [Fact]
        public void WithDotNet35TheSetupOpensHome()
        {
            Home home = null;
            var look = new Timer { Interval = 100 };
            look.Tick += (sender, e) =>
            {
                home = Find<Home>("Home");
                home?.Close();
            };
            look.Start();
            typeof(Home).Assembly.EntryPoint.Invoke(null, null);
            look.Dispose();
            Assert.NotNull(home);
        }

        [Fact]
        public void WithoutDotNet35TheSetupOffersItAndExits()
        {
            string registry = Path.Combine(Path.GetTempPath(), "zenvilio-without-3.5");
            Directory.CreateDirectory(Path.Combine(registry, "LocalMachine", "software", "microsoft", "net framework setup", "ndp"));
            var start = new ProcessStartInfo("mono", "ZenviLio.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (var setup = Process.Start(start))
            {
                Shell("timeout 20 xdotool search --sync --name TALSAVEXServiceLink1.0 windowfocus --sync key Escape");
                bool exited = setup.WaitForExit(20000);
                if (!exited)
                {
                    setup.Kill();
                }
                Assert.True(exited);
            }
        }
    }
}
