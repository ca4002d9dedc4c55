/*
 * Starts the program through its entry point: once in-process with the normal registry, and once
 * as a separate mono process whose registry lacks the v3.5 key.
 */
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
            // The entry point blocks in its message loop. This timer ticks on that loop, finds
            // Home and closes it, so the call can come back.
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
        public void WithoutDotNet35OkRunsItsSetupAndExits()
        {
            // A fresh folder for Mono's registry, holding the ndp key without a v3.5 subkey.
            // MONO_REGISTRY_PATH points the child process at it.
            string registry = Path.Combine(Path.GetTempPath(), "zenvilio-without-3.5");
            string ndp = Path.Combine(registry, "LocalMachine", "software", "microsoft", "net framework setup", "ndp");
            if (Directory.Exists(registry))
            {
                Directory.Delete(registry, true);
            }
            Directory.CreateDirectory(ndp);
            var start = new ProcessStartInfo("mono", "ZenviLio.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, RedirectStandardError = true };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (var setup = Process.Start(start))
            {
                // Waits for the window by its title, focuses it and presses Return for OK. The
                // timeout caps the wait at 20 seconds.
                Shell("timeout 20 xdotool search --sync --name TALSAVEXServiceLink1.0 windowfocus --sync key Return");
                bool exited = setup.WaitForExit(20000);
                // Kills the process on timeout so that a hung program does not outlive the test.
                if (!exited)
                {
                    setup.Kill();
                }
                Assert.True(exited);
                Assert.Equal(0, setup.ExitCode);
                Assert.Equal("", setup.StandardError.ReadToEnd());
            }
            // The key may appear after the process has exited, so the test polls for up to five
            // seconds.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => Directory.Exists(Path.Combine(ndp, "v3.5")), 5000));
        }
    }
}
