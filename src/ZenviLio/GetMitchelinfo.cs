/*
 * Works out a version label for this machine by probing fixed folders on C: for known database
 * files, and caches the answer in a static field. GetMitchelVersion runs FindMitchelVersion the
 * first time it is read. That method checks the older install folders in turn. Only if none of
 * them matched does it look for MSDBData.mdf in the DATA folder of the first SQL Server instance
 * it finds. If nothing matches, the result is "NA".
 */
using System.IO;

namespace ZenviLio
{
    public static class GetMitchelinfo
    {
        /// <summary>
        /// Null means not yet computed; "NA" is cached too, so a later install is not noticed until
        /// the process restarts.
        /// </summary>
        private static string _GetMitchelVersion;

        public static string GetMitchelVersion
        {
            get
            {
                if (_GetMitchelVersion == null)
                {
                    // Call the method to find the Mitchell version only if it hasn't been done already.
                    _GetMitchelVersion = FindMitchelVersion();
                }
                return _GetMitchelVersion;
            }
        }

        private static string FindMitchelVersion()
        {
            string MitchellVersion = "NA";
            // Check the folders for the existence of SMCORE32.MDB or ShopMgt.mdf.
            string path51 = @"C:\Mitchell1\";
            if (Directory.Exists(path51))
            {
                // Searches every subfolder under the root, and any match sets the 5.1 label.
                foreach (string filepath in Directory.GetFiles(path51, "SMCORE32.MDB", SearchOption.AllDirectories))
                {
                    MitchellVersion = "Mitchell 5.1";
                }
            }
            string path612 = @"C:\Program Files\M1-SK\Teamworks\Manager\Data\";
            // Runs after the 5.1 check, so if both file sets exist the 6.1.2 label wins.
            if (Directory.Exists(path612))
            {
                foreach (string filepath in Directory.GetFiles(path612, "ShopMgt.mdf"))
                {
                    MitchellVersion = "Mitchell 6.1.2";
                }
            }
            string path612_32Bit = @"C:\Program Files (x86)\M1-SK\Teamworks\Manager\Data\";
            if (Directory.Exists(path612_32Bit))
            {
                foreach (string filepath in Directory.GetFiles(path612_32Bit, "ShopMgt.mdf"))
                {
                    MitchellVersion = "Mitchell 6.1.2";
                }
            }

            // The SQL Server probe runs only when no older layout was found.
            if (MitchellVersion == "NA")
            {
                MitchellVersion = GetMitchelVersionNew("MSDBData.mdf");
            }
            return MitchellVersion;
        }

        private static string GetMitchelVersionNew(string mdfFileName)
        {
            string mdfFilePath = GetInstalledSQLServerPath();
            string Result = "NA";

            // An empty path means no instance was found, so the file check is skipped.
            if (mdfFilePath != "" && File.Exists(Path.Combine(mdfFilePath, mdfFileName)))
                Result = "Mitchell 6.2.3";

            return Result;
        }

        private static string GetInstalledSQLServerPath()
        {
            return FindSQLServerDataPath();
        }

        private static string FindSQLServerDataPath()
        {
            string[] searchPaths = {
                @"C:\Program Files\Microsoft SQL Server",
                @"C:\Program Files (x86)\Microsoft SQL Server"
            };

            // Program Files is searched before Program Files (x86).
            foreach (var searchPath in searchPaths)
            {
                if (Directory.Exists(searchPath))
                {
                    // The first folder, in file-system order, with MSSQL\Binn\sqlservr.exe wins;
                    // for a folder X the result is X\MSSQL\DATA.
                    foreach (var directory in Directory.GetDirectories(searchPath))
                    {
                        // Attempt to identify the SQL Server instance by checking for a characteristic file or subfolder
                        string potentialInstancePath = Path.Combine(directory, "MSSQL");
                        if (File.Exists(Path.Combine(Path.Combine(potentialInstancePath, "Binn"), "sqlservr.exe")))
                        {
                            return Path.Combine(potentialInstancePath, "DATA");
                        }
                    }
                }
            }

            return ""; // Empty path to indicate failure
        }
    }
}
