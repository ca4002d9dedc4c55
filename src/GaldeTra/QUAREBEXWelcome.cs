/*
 * Shows the terms page and, once the box is ticked and Accept is pressed, registers the shop and
 * either runs the bundled MSI or moves straight to the next screen. All state is shared through
 * static fields on `common`: registration details, the dealer code in `common._dlrCode`, and flags
 * such as `_formUsed` and `_systemInfoCCode`. The Accept handler first checks whether a named
 * Windows service is installed, then branches on the version value from ZenviLio. If that value is
 * "NA", a Continue/Cancel prompt appears; Cancel records a cancel entry and exits. Every install
 * path gets a dealer code, then either writes marker files (service present) or runs the MSI and
 * checks its log for the success or failure screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

namespace GaldeTra
{
    public partial class QUAREBEXWelcome : Form
    {
        /// <summary>
        /// The MSI file is expected beside the executable. The install branches join it to
        /// `Application.StartupPath` to form the path they launch.
        /// </summary>
        const string msiName = "DWWSessionManagerInstaller.msi";
        /// <summary>
        /// Holds only the startup folder with a trailing backslash until an install branch
        /// overwrites it with the full MSI path.
        /// </summary>
        string msiPath = Application.StartupPath + @"\";
        /// <summary>
        /// Command-line arguments for the MSI launch, rebuilt in each install branch just before
        /// `Process.Start`.
        /// </summary>
        string argumentValues = string.Empty;
        /// <summary>
        /// Reusable buffer for `RegistrationInfo`. It is emptied after each use, so a second call
        /// does not log the earlier block again.
        /// </summary>
        StringBuilder sbRegister = new StringBuilder();
        /// <summary>
        /// Only builds the controls. Loading the terms page starts in the Load handler.
        /// </summary>
        public QUAREBEXWelcome()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Formats the shop's registration fields from `common` into one multi-line block and
        /// writes it with a single `SetLogMessage` call. Only called after a dealer code has been
        /// obtained.
        /// </summary>
        private void RegistrationInfo()
        {
            sbRegister.Append("Company Name : ").Append(common._RegisterCompanyName).Append(Environment.NewLine);
            sbRegister.Append("POC : ").Append(common._companyPOC).Append(Environment.NewLine);
            sbRegister.Append(" Company Street Address : ").Append(common._RegisterStreetAddress).Append(Environment.NewLine);
            sbRegister.Append(" City : ").Append(common._RegisterCity).Append(Environment.NewLine);
            sbRegister.Append(" State Province : ").Append(common._RegisterStateProvince).Append(Environment.NewLine);
            sbRegister.Append(" Zip Postal Code : ").Append(common._RegisterZipPostalCode).Append(Environment.NewLine);
            sbRegister.Append(" Company Telephone : ").Append(common._RegisterCompanyPh1).Append(Environment.NewLine);
            common.SetLogMessage(sbRegister.ToString());
            // Clearing the builder here keeps each logged block limited to the values read in this
            // call.
            sbRegister.Remove(0, sbRegister.Length);

        }
        /// <summary>
        /// Resolves this machine's own name through DNS and returns the first address in the
        /// resolved list as text. If the list is empty, indexing `[0]` throws, and the exception
        /// goes to the caller's catch block.
        /// </summary>
        public string GetIPAddress()
        {
            string strHostName = System.Environment.MachineName;
            IPHostEntry ipEntry = System.Net.Dns.GetHostByName(strHostName);
            return ipEntry.AddressList[0].ToString();
        }
        /// <summary>
        /// Sends the registration fields and the local IP to
        /// `NewRegistration.CreateNewRegistration`, which returns the dealer code. On success the
        /// code goes into `common._dlrCode` and the machine and registration details are logged. On
        /// failure the code is cleared, so the caller's empty-code check stops the install.
        /// </summary>
        private void GetDealerCodeForNewRegistration()
        {
            string ip = GetIPAddress();
            string companyName = common._RegisterCompanyName;
            string streetAddress = common._RegisterStreetAddress;
            string cityName = common._RegisterCity;
            string stateProvinceName = common._RegisterStateProvince;
            string zipCode = common._RegisterZipPostalCode;
            string rCompanyPh1 = common._RegisterCompanyPh1;
            
                 NewRegistration nregistration = new NewRegistration();
                 string retVal = nregistration.CreateNewRegistration(companyName, common._companyPOC, streetAddress, cityName, stateProvinceName, zipCode, rCompanyPh1, ip, common._compCode, common._AdminContactName, common._AdminContactPhone, common._AdminContactEmail, common._AdminTitle, common._AdminLastName, common._TALSAVEXSalesRep);
            // Null and empty results are both failures. Resetting `_dlrCode` means a code left
            // over from an earlier attempt cannot pass the caller's check.
            if (string.IsNullOrEmpty(retVal) == true)
            {
                common._dlrCode = string.Empty;
                common.SetLogMessage("Some problem occurred in registration process. Please Check your network connection.");
                MessageBox.Show(this, "Some problem occurred in registration process. Please Check your network connection.", "TALSAVEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            common.SetLogMessage("New Registration Successful, Dealer Code Generated : " + retVal);
            common._dlrCode = retVal;
            // The log gets the dealer-code line first, then the machine details (once per flag),
            // then the registration block.
            MachineInfo();
            RegistrationInfo();
        }
        /// <summary>
        /// Logs IP address, user name and machine name only while the shared flag
        /// `common._systemInfoCCode` is 0, then sets it to 1. Repeated registrations therefore log
        /// this block once.
        /// </summary>
        private void MachineInfo()
        {
            // Same DNS lookup as `GetIPAddress`, done inline. It throws in the same way if no
            // address is returned.
            string ip = System.Net.Dns.GetHostByName(Environment.MachineName).AddressList[0].ToString();
            string userName = System.Environment.UserName;
            string machineName = System.Environment.MachineName;
            if (common._systemInfoCCode == 0)
            {
                common.SetLogMessage("System IP Address : " + ip + Environment.NewLine);
                common.SetLogMessage("System Username : " + userName + Environment.NewLine);
                common.SetLogMessage("System Name : " + machineName + Environment.NewLine);
                common._systemInfoCCode = 1;
            }

        }

        private void btnInstall_Click(object sender, EventArgs e)
        {

        }

       
        /// <summary>
        /// Builds the config path from the Program Files special folder, which for a 32-bit process
        /// on 64-bit Windows is the "(x86)" folder. `ReadAllText` throws if the folder or file does
        /// not exist, and nothing here catches it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            string data = File.ReadAllText(System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\VelvafenServiceLink.exe.config");
       
           
        }

        /// <summary>
        /// `Navigate` returns before the page has loaded. The following `Sleep` holds the UI
        /// thread, so the form does not respond for those two seconds.
        /// </summary>
        private void QUAREBEXWelcome_Load(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate("https://terms.example/termsAndConditionsFeed.aspx");
            System.Threading.Thread.Sleep(2000);
           
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Starts from "NA" and runs three folder probes in order; each match overwrites the
        /// result. The last matching probe therefore wins: if both the first and second folders
        /// hold their files, the second probe's label is returned.
        /// </summary>
        public string GetMitchelVersionforinstall()
        {
            string strMitchellMechanicalVersion = "NA";
                
               
                    string Mitchell1DirectoryPath = @"C:\Mitchell1\";
                    // This probe searches all subdirectories. The loop body only assigns a
                    // constant, so one match or many give the same label, and zero matches keep
                    // the previous value.
                    if (System.IO.Directory.Exists(Mitchell1DirectoryPath))
                    {
                        string dataFile = "SMCORE32.MDB";

                        foreach (string file in System.IO.Directory.GetFiles(Mitchell1DirectoryPath, dataFile, System.IO.SearchOption.AllDirectories))
                        {
                            strMitchellMechanicalVersion = "Mitchell 5.1";
                        }

                    }

                    // The second and third probes look only at the top folder for an exact file
                    // name. They set the same label and cover the 64-bit and 32-bit Program Files
                    // locations.
                    string Mitchell612DirectoryPath = @"C:\Program Files\M1-SK\Teamworks\Manager\Data\";
                    if (System.IO.Directory.Exists(Mitchell612DirectoryPath))
                    {
                        string dataFile = "ShopMgt.mdf";

                        foreach (string file in System.IO.Directory.GetFiles(Mitchell612DirectoryPath, dataFile))
                        {
                            strMitchellMechanicalVersion = "Mitchell 6.1.2";
                        }

                    }
                    string Mitchell612x86DirectoryPath = @"C:\Program Files (x86)\M1-SK\Teamworks\Manager\Data\";
                    if (System.IO.Directory.Exists(Mitchell612x86DirectoryPath))
                    {
                        string dataFile = "ShopMgt.mdf";

                        foreach (string file in System.IO.Directory.GetFiles(Mitchell612x86DirectoryPath, dataFile))
                        {
                            strMitchellMechanicalVersion = "Mitchell 6.1.2";
                        }

                    }
                
            // "NA" means no probe matched. It is the same literal `btnNext_Click` compares
            // against.
            return strMitchellMechanicalVersion;
            
        }


        private void btnNext_Click(object sender, EventArgs e)
        {
            // Scans every installed service once, before the terms check. The result decides
            // whether the MSI runs or only the follow-up screen and marker files are produced.
            bool ServiceIsExisted = false;
            foreach (ServiceController controller in ServiceController.GetServices())
            {
                // String `==` is an ordinal, case-sensitive match, so a service name with
                // different casing is not found.
                if (controller.ServiceName == "TestVelvafenAutoUpdaterService4.0")
                {
                    ServiceIsExisted = true;
                    break;
                }
            }
            // This outer try covers the version check, the prompt and the cancel path. The install
            // paths have their own inner tries, which also turn Cancel back on.
            try
            {
                // With the box unticked, only the reminder message is shown and nothing is
                // registered or installed.
                if (checkBox1.Checked == true)
                {
                    if (ZenviLio.GetMitchelinfo.GetMitchelVersion =="NA")
                    {
                        // The OK caption is changed just before `Show` and the change is removed
                        // right after it, so only this one prompt shows "Continue".
                        MessageBoxManager.OK = "Continue";
                        MessageBoxManager.Register();
                        DialogResult dr1 = MessageBox.Show("No Mitchell tool is found on this computer. Please click Cancel to reinitiate enrollment from a computer with the Mitchell tool OR, click Continue to proceed with enrollment and a support team member will call you. You may also call the support team at  800-555-0100 for immediate assistance.",
                        "TALSAVEX", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        MessageBoxManager.Unregister();
                        // OK (labelled Continue) takes the install path. Closing the OKCancel
                        // dialog from its title bar returns Cancel, which takes the cancel path.
                        if (dr1 == DialogResult.OK)
                        {
                            try
                            {
                                // The wait cursor and repaint happen before the blocking
                                // registration and install work, which runs on the UI thread.
                                Cursor.Current = Cursors.WaitCursor;
                                this.Refresh();
                                // Cancel is disabled while installing. The catch block and a
                                // missing dealer code turn it back on.
                                btnCancel.Enabled = false;
                                // A value of 2 asks for a new dealer code. For any other value,
                                // whatever `common._dlrCode` already holds is used as it is.
                                if (common._formUsed == 2)
                                {
                                    GetDealerCodeForNewRegistration();
                                }
                                // Catches both a failed registration, which cleared the code, and
                                // a code that was never set.
                                if (string.IsNullOrEmpty(common._dlrCode))
                                {
                                    common.SetLogMessage("Some problem occurred in installation. Please Check your network connection.");
                                    MessageBox.Show(this, "Some problem occurred in installation. Please Check your network connection.", "TALSAVEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    Cursor.Current = Cursors.Default;
                                    btnCancel.Enabled = true;
                                    return;
                                }
                                // With the service installed, the MSI is not run. The next screen
                                // is shown and marker files are written instead.
                                if (ServiceIsExisted)
                                {
                                    // When no supported software was found, success goes to
                                    // QUAREBEXConfirmonContinue, and no registration details or success
                                    // mail are sent from this path.
                                    QUAREBEXConfirmonContinue frmContinue = new QUAREBEXConfirmonContinue();
                                    frmContinue.Show();
                                    Cursor.Current = Cursors.Default;
                                    // The form is hidden, not closed, after the next screen is
                                    // shown.
                                    this.Hide();

                                    // Both the 64-bit and the 32-bit Program Files variants are
                                    // checked. A marker file is written into each folder whose
                                    // `Serial` subfolder exists, so both can get one, and
                                    // `CreateText` overwrites an existing marker.
                                    string dPathx86 = @"C:\Program Files (x86)\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\Serial\";
                                    string dPath = @"C:\Program Files\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\Serial\";

                                    if (System.IO.Directory.Exists(dPathx86))
                                    {
                                        using (StreamWriter sw = System.IO.File.CreateText(@"C:\Program Files (x86)\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\TALSAVEXInstall.txt"))
                                        {
                                            sw.WriteLine("Hello");
                                        }
                                    }
                                    if (System.IO.Directory.Exists(dPath))
                                    {
                                        using (StreamWriter sw = System.IO.File.CreateText(@"C:\Program Files\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\TALSAVEXInstall.txt"))
                                        {
                                            sw.WriteLine("Hello");
                                        }
                                    }




                                }
                                else
                                {
                                    msiPath = Application.StartupPath + @"\" + msiName;
                                    // Both branches build the same string, so
                                    // `common._proxyServerIPAddress` does not change the
                                    // arguments.
                                    if (!string.IsNullOrEmpty(common._proxyServerIPAddress))
                                    {
                                        // `/qn` runs the installer with no UI and `/l* log.txt`
                                        // logs to that file. The dealer code has each `"` doubled
                                        // so it stays inside the quoted property value: `ab"c`
                                        // becomes `MyCustomParameter="ab""c"`. The other three
                                        // properties are passed as empty strings.
                                        argumentValues = @"/qn /l* log.txt MyCustomParameter=""" + common._dlrCode.Replace("\"", "\"\"") + @""" MyCustomParameter1="""" " + @" MyCustomParameter2=""""" + @"  MyCustomParameter3=""""";
                                    }
                                    else
                                    {
                                        argumentValues = @"/qn /l* log.txt MyCustomParameter=""" + common._dlrCode.Replace("\"", "\"\"") + @""" MyCustomParameter1="""" " + @" MyCustomParameter2=""""" + @"  MyCustomParameter3=""""";
                                    }
                                    // The confirmation is logged and `common.UploadFile` runs
                                    // before the installer starts.
                                    common.SetLogMessage("Installation Confirmed.");
                                    common.UploadFile();
                                    ProcessStartInfo startInfo = new ProcessStartInfo();
                                    startInfo.FileName = msiPath;
                                    startInfo.Arguments = argumentValues;
                                    // log.txt is written in the working directory, which is the
                                    // folder it is read from below.
                                    startInfo.WorkingDirectory = Application.StartupPath;
                                    Process proc = Process.Start(startInfo);
                                    // `WaitForExit` blocks the UI thread until the installer
                                    // process ends. `Close` then releases the process handle.
                                    proc.WaitForExit();
                                    proc.Close();
                                    // If `log.txt` is missing, the message stays empty. It then
                                    // cannot contain the failure text, so the install counts as
                                    // successful.
                                    string strMessage = "";
                                    if (File.Exists(Application.StartupPath + "\\log.txt"))
                                    {
                                        strMessage = File.ReadAllText(Application.StartupPath + "\\log.txt");
                                    }
                                    // Success depends only on the case-sensitive substring
                                    // "Installation failed" in the log, not on the process exit
                                    // code.
                                    if (!strMessage.Contains("Installation failed"))
                                    {
                                        QUAREBEXConfirmonContinue frmContinue = new QUAREBEXConfirmonContinue();
                                        frmContinue.Show();
                                        Cursor.Current = Cursors.Default;
                                        this.Hide();

                                        // The full installer log is copied into the application
                                        // log after the screen switch.
                                        common.SetLogMessage(strMessage);
                                    }
                                    else
                                    {
                                        QUAREBEXFailedInstallation frmFailed = new QUAREBEXFailedInstallation();
                                        frmFailed.Show();
                                        Cursor.Current = Cursors.Default;
                                        this.Hide();
                                        // A failed install removes the registration created under
                                        // this dealer code.
                                        NewRegistration nregistration = new NewRegistration();
                                        nregistration.DeleteNewRegistration(common._dlrCode);
                                        common.SetLogMessage(strMessage);
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                // Errors are logged with their message, the generic error notice
                                // is shown and Cancel is enabled again.
                                common.SetLogMessage("Error in TALSAVEXConfirmInstallation, in Invoking Installation Process : " + ex.Message);
                                common.GenericExceptionMessage();
                                btnCancel.Enabled = true;
                            }
                        }
                        else if (dr1 == DialogResult.Cancel)
                        {

                            // The cancel path sends the same registration fields as
                            // `GetDealerCodeForNewRegistration` to the cancel-entry method,
                            // without the sales-rep argument. It does not check the result.
                            string ip = GetIPAddress();
                            string companyName = common._RegisterCompanyName;
                            string streetAddress = common._RegisterStreetAddress;
                            string cityName = common._RegisterCity;
                            string stateProvinceName = common._RegisterStateProvince;
                            string zipCode = common._RegisterZipPostalCode;
                            string rCompanyPh1 = common._RegisterCompanyPh1;

                            NewRegistration nregistration = new NewRegistration();
                            nregistration.CreateEntryOnCancelTALSAVEX(companyName, common._companyPOC, streetAddress, cityName, stateProvinceName, zipCode, rCompanyPh1, ip, common._compCode, common._AdminContactName, common._AdminContactPhone, common._AdminContactEmail, common._AdminTitle, common._AdminLastName);
                            // Exit runs whatever the cancel-entry call returns. If that call
                            // throws, the outer catch handles it and the application stays open.
                            Application.Exit();
                        }

                    }
                    else
                    {
                        // The version check found software, so this runs the same registration and
                        // install flow as Continue. Success here leads to
                        // `QUAREBEXConfirmInstallation` plus the web-service and mail calls.
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.Refresh();
                            btnCancel.Enabled = false;
                            if (common._formUsed == 2)
                            {
                                GetDealerCodeForNewRegistration();
                            }
                            if (string.IsNullOrEmpty(common._dlrCode))
                            {
                                common.SetLogMessage("Some problem occurred in installation. Please Check your network connection.");
                                MessageBox.Show(this, "Some problem occurred in installation. Please Check your network connection.", "TALSAVEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Cursor.Current = Cursors.Default;
                                btnCancel.Enabled = true;
                                return;
                            }
                            if (ServiceIsExisted)
                            {
                                // With supported software found, success goes to
                                // QUAREBEXConfirmInstallation. The details are sent to the web service
                                // and the success mail goes out only after that screen is shown.
                                QUAREBEXConfirmInstallation frmConfirm = new QUAREBEXConfirmInstallation();
                                frmConfirm.Show();
                                Cursor.Current = Cursors.Default;
                                this.Hide();
                                // These web calls run after this form is hidden. If one throws,
                                // the catch below logs it and re-enables Cancel on the hidden
                                // form.
                                NewRegistration nregistration = new NewRegistration();
                                nregistration.SendvaluetoSXMwebserviceForNewRegistration(common._dlrCode, common._companyPOC, common._RegisterCompanyName, common._RegisterStreetAddress, common._RegisterCity, common._RegisterStateProvince, common._RegisterZipPostalCode, common._RegisterCompanyPh1, common._AdminContactName, common._AdminLastName, common._AdminContactPhone, common._AdminContactEmail, common._AdminTitle);
                                nregistration.SendSucessMailNewRegistration(common._dlrCode);

                                // Same marker-file step as the Continue path: one file per
                                // existing `Serial` folder variant.
                                string dPathx86 = @"C:\Program Files (x86)\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\Serial\";
                                string dPath = @"C:\Program Files\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\Serial\";
                                if (System.IO.Directory.Exists(dPathx86))
                                {
                                    using (StreamWriter sw = System.IO.File.CreateText(@"C:\Program Files (x86)\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\TALSAVEXInstall.txt"))
                                    {
                                        sw.WriteLine("Hello");
                                    }
                                }
                                if (System.IO.Directory.Exists(dPath))
                                {
                                    using (StreamWriter sw = System.IO.File.CreateText(@"C:\Program Files\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\TALSAVEXInstall.txt"))
                                    {
                                        sw.WriteLine("Hello");
                                    }
                                }
                            }
                            else
                            {


                                // Same MSI launch, argument quoting and log check as the Continue
                                // path.
                                msiPath = Application.StartupPath + @"\" + msiName;
                                if (!string.IsNullOrEmpty(common._proxyServerIPAddress))
                                {
                                    argumentValues = @"/qn /l* log.txt MyCustomParameter=""" + common._dlrCode.Replace("\"", "\"\"") + @""" MyCustomParameter1="""" " + @" MyCustomParameter2=""""" + @"  MyCustomParameter3=""""";
                                }
                                else
                                {
                                    argumentValues = @"/qn /l* log.txt MyCustomParameter=""" + common._dlrCode.Replace("\"", "\"\"") + @""" MyCustomParameter1="""" " + @" MyCustomParameter2=""""" + @"  MyCustomParameter3=""""";
                                }
                                common.SetLogMessage("Installation Confirmed.");
                                common.UploadFile();
                                ProcessStartInfo startInfo = new ProcessStartInfo();
                                startInfo.FileName = msiPath;
                                startInfo.Arguments = argumentValues;
                                startInfo.WorkingDirectory = Application.StartupPath;
                                Process proc = Process.Start(startInfo);
                                proc.WaitForExit();
                                proc.Close();
                                string strMessage = "";
                                if (File.Exists(Application.StartupPath + "\\log.txt"))
                                {
                                    strMessage = File.ReadAllText(Application.StartupPath + "\\log.txt");
                                }
                                // On success, the registration details and the success mail go out
                                // in that order, then the installer log is appended to the
                                // application log.
                                if (!strMessage.Contains("Installation failed"))
                                {
                                    QUAREBEXConfirmInstallation frmConfirm = new QUAREBEXConfirmInstallation();
                                    frmConfirm.Show();
                                    Cursor.Current = Cursors.Default;
                                    this.Hide();
                                    NewRegistration nregistration = new NewRegistration();
                                    nregistration.SendvaluetoSXMwebserviceForNewRegistration(common._dlrCode, common._companyPOC, common._RegisterCompanyName, common._RegisterStreetAddress, common._RegisterCity, common._RegisterStateProvince, common._RegisterZipPostalCode, common._RegisterCompanyPh1, common._AdminContactName, common._AdminLastName, common._AdminContactPhone, common._AdminContactEmail, common._AdminTitle);
                                    nregistration.SendSucessMailNewRegistration(common._dlrCode);


                                    common.SetLogMessage(strMessage);
                                }
                                else
                                {
                                    // Failed install: the failure screen is shown and the
                                    // registration for this dealer code is deleted.
                                    QUAREBEXFailedInstallation frmFailed = new QUAREBEXFailedInstallation();
                                    frmFailed.Show();
                                    Cursor.Current = Cursors.Default;
                                    this.Hide();
                                    NewRegistration nregistration = new NewRegistration();
                                    nregistration.DeleteNewRegistration(common._dlrCode);
                                    common.SetLogMessage(strMessage);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // Same handling as the Continue path's catch.
                            common.SetLogMessage("Error in TALSAVEXConfirmInstallation, in Invoking Installation Process : " + ex.Message);
                            common.GenericExceptionMessage();
                            btnCancel.Enabled = true;
                        }
                    }
                }
                else
                {
                    // Shown only when the agreement box is not ticked.
                    MessageBox.Show(this, "Please Accept Terms and Condition.", "TALSAVEX", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }

            }
            catch (Exception ex)
            {
                // Cancel needs no reset here, because it is disabled only inside the inner tries,
                // which re-enable it in their own catch blocks.
                common.SetLogMessage("Error in TALSAVEXAccessAuthorization, in Register : " + ex.Message);
                common.GenericExceptionMessage();
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// For each install folder variant whose `Serial` subfolder exists, reads the `SerialKey`
        /// app setting from that folder's config file. A missing key makes the indexer return null,
        /// and `.Value` then throws.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {

            string dPathx86 = @"C:\Program Files (x86)\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\Serial\";
            string dPath = @"C:\Program Files\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\Serial\";

            if (System.IO.Directory.Exists(dPathx86))
            {
                var val = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = @"C:\Program Files (x86)\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\VelvafenServiceLink.exe.config" }, System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["SerialKey"].Value;
            }
            if (System.IO.Directory.Exists(dPath))
            {
                var val = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = @"C:\Program Files\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\VelvafenServiceLink.exe.config" }, System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["SerialKey"].Value;
            }
            // Takes the name of the newest `*.xml` file by last write time, minus `.xml`. For
            // example, with older `A.xml` and newer `B.xml` the result is "B". The 64-bit folder
            // is checked second, so its result wins when both folders exist.
            var serialNos = "";
            if (System.IO.Directory.Exists(dPathx86))
            {
                DirectoryInfo serialDirx86 = new DirectoryInfo(dPathx86);
                var xmlFiles = serialDirx86.GetFiles("*.xml");
                if (xmlFiles.Count() > 0)
                {
                    // `Replace` is case-sensitive. A file matched as `B.XML` by `GetFiles` keeps
                    // its `.XML` suffix here.
                    serialNos = Path.GetFileName(xmlFiles.OrderByDescending(f => f.LastWriteTime).First().FullName).Replace(".xml", "");
                }
            }
            if (System.IO.Directory.Exists(dPath))
            {
                DirectoryInfo serialDir = new DirectoryInfo(dPath);
                var xmlFiles = serialDir.GetFiles("*.xml");
                if (xmlFiles.Count() > 0)
                {
                    serialNos = Path.GetFileName(xmlFiles.OrderByDescending(f => f.LastWriteTime).First().FullName).Replace(".xml", "");
                    // When the 64-bit folder has files, the number is shown here and again below.
                    // With no files in either folder, the final box is empty.
                    MessageBox.Show(serialNos);
                }
            }
            MessageBox.Show(serialNos);
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        /// <summary>
        /// This is the handler the designer attaches to the Cancel button. It passes the request on
        /// to `common.CancelEvent`.
        /// </summary>
        private void btnCancel_Click_2(object sender, EventArgs e)
        {
            common.CancelEvent();
        }
    }
}
