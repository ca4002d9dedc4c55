/*
 * Opens the installer window only after two checks pass: .NET Framework 3.5 must be listed in the
 * registry, and no other process with this executable's name may be running. When the framework is
 * missing, the user is offered the bundled dotNetFx35setup.exe and the process exits either way. A
 * second instance returns silently.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using ZenviLio;
using Microsoft.Win32;
using GaldeTra;


namespace GaldeTra
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        

       static void Main()
        {


            // The setup file is looked up in the program's own folder, so it has to ship beside
            // the executable.
            string fileName = "dotNetFx35setup.exe";
            if ((!CheckDotNetVersionCheck()))
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show("Microsoft .Net 3.5 Framework is not installed on this PC, which is a prerequisite for TALSAVEXServiceLink1.0." + Environment.NewLine
                + "Please click on OK to continue installation for .Net 3.5 Framework.As soon as this install completes" + Environment.NewLine
                + "please proceed with TALSAVEXServiceLink1.0 installation.",
                "TALSAVEXServiceLink1.0", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                if (result == DialogResult.OK)
                {
                    Process.Start(Application.StartupPath + "\\" + fileName);
                }
                // Exit runs whether or not the user chose OK, so installation always stops here
                // and has to be started again after the framework setup.
                Environment.Exit(0);
            }

            if (IsApplicationAlreadyRunning())
            {
                    return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ZenviLio.Home());

            
        }

        /// <summary>
        /// To Check whether the Process is Already Running
        /// </summary>
        /// <returns></returns>
        private static bool IsApplicationAlreadyRunning()
        {
            // GetProcessesByName includes this process, so a count of 1 is normal and 2 or more
            // means another copy is running. Any process with the same executable name counts.
            if ((System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length) > 1)
            {
                //Process Is Already Running...!!
                //Next Execution Run Just Return...!!
                return true;

            }

            return false;
        }

        /// <summary>
        /// Checks whether .NET Framework 3.5 is installed.
        /// </summary>
        /// <returns></returns>
        static bool CheckDotNetVersionCheck()
        {
            string lookForVersion = "V3.5";
            string registryPath = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";

            try
            {
                // Opens the registry key for the .NET Framework entry.
                using (Microsoft.Win32.RegistryKey ndpKey =
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath))
                {
                    // A missing NDP key shows an error but still falls through to return false, so
                    // Main then also shows the framework prompt.
                    if (ndpKey == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Some Errors occures in Setup.Please contact to your vendor", "TALSAVEXServiceLink3.0", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                        {
                            // Both sides are lowered, so a subkey named v3.5 or V3.5 matches,
                            // while other version subkeys such as v4 do not count.
                            if (versionKeyName.ToLower().Equals(lookForVersion.ToLower()))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Some Errors occures in Setup.Please contact to your vendor", "TALSAVEXServiceLink3.0", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Any registry error ends the process here, before Main's prompt appears.
                Environment.Exit(0);

            }
            return false;
        }

    }
}
