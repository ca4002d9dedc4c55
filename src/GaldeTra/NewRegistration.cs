/*
 * Sends dealer registration, cancellation, deletion, success-mail and shop-update requests to
 * fixed web pages and returns each page's text reply. Every public request method packs its values
 * into a NameValueCollection and hands it to DownloadFileEx. DownloadFileEx builds an
 * AsynchRequestResponse from the proxy settings held in common and decodes the bytes it gets back.
 * GetDealerinfoforNewRegistration also splits its reply and copies the dealer fields into common,
 * where common.CreateLog uses the dealer code to name the log file. On an error the methods log
 * through common.SetLogMessage, call common.GenericExceptionMessage and return the reply obtained
 * so far, which is empty when the request itself failed.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections.Specialized;
using System.ServiceProcess;
using NetlinkMaximHttpController;
using System.Windows.Forms;
using System.Diagnostics;

namespace GaldeTra
{
    class NewRegistration
    {
        const string MESSAGE_1 = "Some problem occurs in installation.Check your network connection.";
        /// <summary>
        /// Registration page used only by CreateNewRegistration; the other methods keep their page
        /// addresses in locals.
        /// </summary>
        const string URL = "https://services.example/Registration.aspx";

        /// <summary>
        /// Sends the full registration form and returns the server's reply text. Two fields carry
        /// extra data joined with '|': ZCode holds the zip plus the machine name, and Phone holds
        /// the phone number plus the version label.
        /// </summary>
        public string CreateNewRegistration(string cName, string POC, string address, string city, string state, string zip, string phone, string IPAddress, string ExistingCFAID, string AdminContactName,
        string AdminContactPhone, string AdminContactEmail, string AdminTitle, string AdminLastName, string TALSAVEXSalesRep)
        {
            
            // Stays empty if anything below throws before the download returns, and that empty
            // string is what the caller gets back.
            string reply = String.Empty;

            try
            {

                // Read from ZenviLio.GetMitchelinfo, not from GetMitchelVersion below; an
                // exception here or in GetMachineName skips the request and goes straight to the
                // catch.
                string mitchellVersion = ZenviLio.GetMitchelinfo.GetMitchelVersion;
                string machineName = GetMachineName();

                System.Collections.Specialized.NameValueCollection arguments = new System.Collections.Specialized.NameValueCollection();
                arguments["CName"] = cName;
                arguments["POC"] = POC;
                arguments["Address"] = address;
                arguments["City"] = city;
                arguments["State"] = state;
                // For example, zip 12345 on machine SHOP1 is sent as 12345|SHOP1, so the value is
                // no longer the plain zip code.
                arguments["ZCode"] = zip + "|" + machineName;
                arguments["Phone"] = phone + "|" + mitchellVersion;
                arguments["IPAddress"] = IPAddress;
                arguments["ExistingCFAID"] = ExistingCFAID;
                arguments["AdminContactName"] = AdminContactName;
                arguments["AdminContactPhone"] = AdminContactPhone;
                arguments["AdminContactEmail"] = AdminContactEmail;
                arguments["AdminTitle"] = AdminTitle;
                arguments["AdminLastName"] = AdminLastName;
                arguments["TALSAVEXSalesRep"] = TALSAVEXSalesRep;

                // DownloadFileEx catches its own errors, logs them, shows the generic message and
                // returns an empty string. A failed download therefore never reaches the catch
                // below, which only sees errors raised while the arguments are built.
                reply = DownloadFileEx(URL, arguments);

            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error Message Create New Registration: " + ex.Message);
                // GenericExceptionMessage starts the log upload on another thread and then shows a
                // message box, so this call blocks until the user dismisses it.
                common.GenericExceptionMessage();
            }
            return reply;
        }


        /// <summary>
        /// Asks the delete page to remove the registration for one dealer code and returns its
        /// reply text, or an empty string if the request failed.
        /// </summary>
        public string DeleteNewRegistration(string DealerCode)
        {

            string reply = string.Empty;

            try
            {
                String DeletenewRegURL = "https://services.example/DeleteNewRegistration.aspx";

                System.Collections.Specialized.NameValueCollection arguments = new System.Collections.Specialized.NameValueCollection();
                arguments["DealerCode"] = DealerCode;


                reply = DownloadFileEx(DeletenewRegURL, arguments);


            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error Message Create Delete Registration: " + ex.Message);
                common.GenericExceptionMessage();
            }
            return reply;
        }




        /// <summary>
        /// Sends only the dealer code to the success-mail page; errors are handled the same way as
        /// in DeleteNewRegistration.
        /// </summary>
        public string SendSucessMailNewRegistration(string DealerCode)
        {


            string reply = string.Empty;

            try
            {
                String SendMailURL = "https://services.example/SendMailOnSucessInstall.aspx";

                System.Collections.Specialized.NameValueCollection arguments = new System.Collections.Specialized.NameValueCollection();
                arguments["DealerCode"] = DealerCode;


                reply = DownloadFileEx(SendMailURL, arguments);


            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error In SendSucessMailNewRegistration  " + ex.Message);
                common.GenericExceptionMessage();
            }
            return reply;
        }


        /// <summary>
        /// Forwards the registered company and admin contact details to the web-service call page.
        /// Unlike CreateNewRegistration, ZCode and Phone are sent as given with no '|' suffix, and
        /// the company name goes under CompanyName rather than CName.
        /// </summary>
        public string SendvaluetoSXMwebserviceForNewRegistration(string DealerCode, string POC, string CompanyName,
            string address, string city, string state, string zip, string phone, string AdminContactName, string AdminLastName, string AdminContactPhone, string AdminContactEmail, string AdminTitle)
        {
            

            string reply = string.Empty;

            try
            {
                String WebServiceCallURL = "https://services.example/TALSAVEXWebServiceCallPage.aspx";

                System.Collections.Specialized.NameValueCollection arguments = new System.Collections.Specialized.NameValueCollection();
                arguments["DealerCode"] = DealerCode;
                arguments["POC"] = POC;
                arguments["CompanyName"] = CompanyName;
                arguments["Address"] = address;
                arguments["City"] = city;
                arguments["State"] = state;
                arguments["ZCode"] = zip;
                arguments["Phone"] = phone;
                arguments["AdminContactName"] = AdminContactName;
                arguments["AdminLastName"] = AdminLastName;
                arguments["AdminContactPhone"] = AdminContactPhone;
                arguments["AdminContactEmail"] = AdminContactEmail;
                arguments["AdminTitle"] = AdminTitle;
         

                reply = DownloadFileEx(WebServiceCallURL, arguments);


            }
            catch (Exception ex)
            {
                // Log entries from this method carry the SendSucessMailNewRegistration prefix, so
                // search the log for that text when tracing this call.
                GaldeTra.common.SetLogMessage("Error In SendSucessMailNewRegistration  " + ex.Message);
                GaldeTra.common.GenericExceptionMessage();
            }
            return reply;
        }

        /// <summary>
        /// Looks up a dealer code on the token-check page, copies the returned dealer fields into
        /// common and returns the raw reply unchanged.
        /// </summary>
        public string GetDealerinfoforNewRegistration(string DealerCode)
        {
            string reply = string.Empty;
           
            // The locals start empty, so a reply without a ';' still overwrites the common fields
            // below with empty strings.
            string _dlrCode = string.Empty;
            string _dlrName = string.Empty;
            string _streetaddress = string.Empty;
            string _city = string.Empty;
            string _state = string.Empty;
            string _Zip_Code = string.Empty;
            string _AdminContactName = string.Empty;
            try
            {
                string DealerStatusURL = "https://services.example/TokenCheck.aspx";

                System.Collections.Specialized.NameValueCollection arguments = new System.Collections.Specialized.NameValueCollection();
                arguments["DealerCode"] = DealerCode;
                reply = DownloadFileEx(DealerStatusURL, arguments);
                

                if (!(String.IsNullOrEmpty(reply)))
                {

                    // The reply is parsed only when it contains a ';'. Otherwise nothing is parsed
                    // and the reply is just returned.
                    if (reply.IndexOf(";") > -1)
                    {
                        // Fields are positional. D100;Shop;1 Main St;Town;ST;12345;Admin gives
                        // dealer code D100, name Shop, street 1 Main St, city Town, state ST, zip
                        // 12345 and admin contact Admin. A reply with fewer than seven fields
                        // throws IndexOutOfRangeException, which the catch handles; the common
                        // fields are then left untouched and the raw reply is still returned.
                        String[] values = reply.Split(';');
                        _dlrCode = values[0];
                        _dlrName = values[1];
                        _streetaddress = values[2];
                        _city = values[3];
                        _state = values[4];
                        _Zip_Code = values[5];
                        _AdminContactName = values[6];

                    }
                }
                
                // These assignments run even when nothing was parsed, so an empty or unsplit reply
                // clears dealer data set earlier. Setting _dlrCode also changes which file
                // common.CreateLog writes to from here on.
                common._dlrCode = _dlrCode;
                common._dealerName = _dlrName;
                common._compAddress = _streetaddress;
                common._clientCity = _city;
                common._clientState = _state;
                common._clientZip_Code = _Zip_Code;
              
               
            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error In GetDealerinfoforNewRegistration  " + ex.Message);
                common.GenericExceptionMessage();
            }
            return reply;
        }


        /// <summary>
        /// Reports a cancelled installation with the form data entered so far. The IPAddress field
        /// is filled from GetMachineName, and ZCode and Phone are sent without the '|' suffixes
        /// that CreateNewRegistration adds.
        /// </summary>
        public string CreateEntryOnCancelTALSAVEX(string cName, string POC, string address, string city, string state, string zip, string phone, string IPAddress, string ExistingCFAID, string AdminContactName,
            string AdminContactPhone, string AdminContactEmail, string AdminTitle, string AdminLastName)
        {
            string CancelURL = "https://services.example/SendMailToVendorOnCancel.aspx";

            string reply = string.Empty;

            try
            {

                string machineName = GetMachineName();
                System.Collections.Specialized.NameValueCollection arguments = new System.Collections.Specialized.NameValueCollection();
                arguments["CName"] = cName;
                arguments["POC"] = POC;
                arguments["Address"] = address;
                arguments["City"] = city;
                arguments["State"] = state;
                arguments["ZCode"] = zip;
                arguments["Phone"] = phone;
                arguments["IPAddress"] = machineName;
                arguments["ExistingCFAID"] = ExistingCFAID;

                arguments["AdminContactName"] = AdminContactName;
                arguments["AdminContactPhone"] = AdminContactPhone;
                arguments["AdminContactEmail"] = AdminContactEmail;
                arguments["AdminTitle"] = AdminTitle;
                arguments["AdminLastName"] = AdminLastName;

                reply = DownloadFileEx(CancelURL, arguments);

            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error Message Create New Registration: " + ex.Message);
                GaldeTra.common.GenericExceptionMessage();
            }
            return reply;
        }

        /// <summary>
        /// Works out a version label from files on the local disk and returns NA when none of the
        /// three folders holds a match. The checks run in order and each match overwrites the
        /// label, so a later folder wins. With matches under both the first and the last folder,
        /// the result is the 6.1.2 label.
        /// </summary>
        public string GetMitchelVersion()
        {
            string path32 = "C:\\Mitchell1\\";
            string mitchellVersion = "NA";

            if (Directory.Exists(path32))
            {
                // Only this search uses AllDirectories, so SMCORE32.MDB counts anywhere below the
                // folder; the other two searches look only in the folder itself. The loop body
                // ignores the file name, so any non-empty result sets the label.
                String[] Files = Directory.GetFiles(path32, "SMCORE32.MDB", System.IO.SearchOption.AllDirectories);
                foreach (string file in Files)
                {
                    mitchellVersion = "Mitchell 5.1";               
                }
            }


            String path64 = "C:\\Program Files\\M1-SK\\Teamworks\\Manager\\Data\\";
            if (Directory.Exists(path64))
            {
                String[] Files = Directory.GetFiles(path64, "ShopMgt.mdf");

                foreach (string file in Files)
                {
                    mitchellVersion = "Mitchell 6.1.2";
                }
            }

            String path64_1 = "C:\\Program Files (x86)\\M1-SK\\Teamworks\\Manager\\Data\\";

            if(Directory.Exists(path64_1))
            {
             String[] Files = Directory.GetFiles(path64_1, "ShopMgt.mdf");

             foreach (string file in Files)
             {
                 mitchellVersion = "Mitchell 6.1.2";
             }
            }

            return mitchellVersion;
        }

        public string GetMachineName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// Sends the request through an AsynchRequestResponse set up with the proxy address, port
        /// and credentials from common and 4096-byte buffers. The response bytes are decoded as
        /// ASCII, so any byte above 127 comes back as '?'. Any exception is logged, triggers the
        /// generic message and log upload, and yields an empty string.
        /// </summary>
        public String DownloadFileEx(string url, NameValueCollection querystring)
        {

            string reply = string.Empty;
            try
            {            

                int downloadBUFFERSIZE = 4096;
                int uploadBUFFERSIZE = 4096;
                // The proxy fields in common start as empty strings and are read fresh on every
                // call, so they must be set before the first request that needs a proxy.
                AsynchRequestResponse objasr = new AsynchRequestResponse(common._proxyServerIPAddress, common._proxyServerPort, common._proxyUsername, common._proxyPassword, uploadBUFFERSIZE, downloadBUFFERSIZE);

                byte[] downloadbuffer = objasr.downloadData(url, querystring);

                reply = System.Text.Encoding.ASCII.GetString(downloadbuffer);
            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error Message in New Registration in Download File : " + ex.Message);
                common.GenericExceptionMessage();
            }
            return reply;

        }

        /// <summary>
        /// Uninstalls the service package only when CheckProductExists finds it. On an error it
        /// logs, starts the log upload and shows the generic message, then returns without
        /// uninstalling.
        /// </summary>
        private void CheckExistingProductAndUninstall()
        {
            try
            {
                //Check whether we have the Service Installed.
                if (CheckProductExists())
                {

                    //Uninstall the Service...!!
                    uninstallSoftware();
                }

                return;
            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error Message in New Registration in CheckExistingProductAndUninstall : " + ex.Message);
                common.GenericExceptionMessage();
                return;
            }
        }

        private bool CheckProductExists()
        {
            try
            {
                bool returnResult = false;

                // The match is a substring test on each installed service's name, so any service
                // whose name contains the text counts, and the loop stops at the first hit.
                ServiceController[] serviceController = ServiceController.GetServices();

                foreach (ServiceController service in serviceController)
                {
                     if (service.ServiceName.Contains("QUAREBEXServiceLinkAutoUpdater2.0"))
                    {

                        returnResult = true;
                        break;
                    }
                }

                return returnResult;
            }
            catch (Exception ex)
            {

                GaldeTra.common.SetLogMessage("Error Message in New Registration in CheckProductExists : " + ex.Message);
                common.GenericExceptionMessage();
                // Returning false on an error means CheckExistingProductAndUninstall skips the
                // uninstall instead of failing.
                return false;
            }
        }


        /// <summary>
        /// Runs msiexec to remove the package. Errors are only logged here; no message box is
        /// shown.
        /// </summary>
        private void uninstallSoftware()
        {
            try
            {
                GaldeTra.common.SetLogMessage("Uninstalling Software TALSAVEX ServiceLink ");

                Process proc = new System.Diagnostics.Process();
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.UseShellExecute = true;
                proc.StartInfo.FileName = "msiexec.exe";
                // The package is given by a relative path, so it is looked up in the working
                // directory, the program's folder. /quiet and /qn give no UI, and /l* writes the
                // full msiexec log to log.cap.
                proc.StartInfo.Arguments = "/x DWWSessionManagerInstaller.msi /quiet /qn /l* log.cap";
                proc.StartInfo.WorkingDirectory = Application.StartupPath;
                proc.Start();
                // WaitForExit blocks until msiexec finishes, so the removal is done before
                // CheckExistingProductAndUninstall returns.
                proc.WaitForExit();
                proc.Close();
            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error In Uninstalling Software TALSAVEX ServiceLink : " + ex.Message);
            }
        }

        /// <summary>
        /// Sends refreshed shop details for a dealer and reuses the registration field names for
        /// other data: POC carries the version label, Address the machine name and City the IP
        /// address.
        /// </summary>
        public string SendUpdatedvalustoSXMfornewEXE(string DealerCode, string mitchellVersion, string machineName, string IPaddress, string ExistingCFAID)
        {
            String UpdateShopInfoURL = "https://services.example/TALSAVEXUpdateShopInfo.aspx";
            string reply = string.Empty;

            try
            {
                NameValueCollection arguments = new System.Collections.Specialized.NameValueCollection();
                arguments["DealerCode"] = DealerCode;
                arguments["POC"] = mitchellVersion;
                arguments["Address"] = machineName;
                arguments["City"] = IPaddress;
                arguments["ExistingCFAID"] = ExistingCFAID;


                reply = DownloadFileEx(UpdateShopInfoURL, arguments);


            }
            catch (Exception ex)
            {
                GaldeTra.common.SetLogMessage("Error In SendUpdatedvalustoSXMfornewEXE  " + ex.Message);
                common.GenericExceptionMessage();
            }
            return reply;
        }
      }
    }
