/*
 * Holds process-wide static state and the logging and log-upload helpers that NewRegistration
 * calls. The proxy settings here feed each AsynchRequestResponse. Once
 * GetDealerinfoforNewRegistration sets _dlrCode, that code picks the log file name. SetLogMessage
 * writes each message to a timestamped file in the program folder, and UploadFile sends that file
 * to the upload page on a separate thread. GenericExceptionMessage and CancelEvent both start that
 * upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Collections.Specialized;
using System.ServiceProcess;
using System.Security.Cryptography;
using NetlinkMaximHttpController;

namespace GaldeTra
{
    public class common
    {

        public static int _formUsed = 0;
        public static String _proxyServerIPAddress = String.Empty;
        public static String _proxyServerPort = String.Empty;
        public static String _proxyUsername = String.Empty;
        public static String _proxyPassword = String.Empty;
        public static String _dlrCode = String.Empty;
        public static String _dealerName = String.Empty;
        public static String _compAddress = String.Empty;
        public static String _outputMessage = String.Empty;
        public static String _compCode = String.Empty;
        public static String _companyName = String.Empty;
        public static String _companyAddress = String.Empty;
        public static String _RegisterCompanyName = String.Empty;
        public static String _companyPOC = String.Empty;
        public static String _RegisterStreetAddress = String.Empty;
        public static String _RegisterCity = String.Empty;
        public static String _RegisterStateProvince = String.Empty;
        public static String _RegisterZipPostalCode = String.Empty;
        public static String _RegisterCompanyPh1 = String.Empty;
        public static String _RegisterCompanyPh2 = String.Empty;
        public static String _RegisterCompanyPh3 = String.Empty;
        public static String _clientCity = String.Empty;
        public static String _clientState = String.Empty;
        public static String _clientZip_Code = String.Empty;
        public static String _Tech_Name = String.Empty;
        public static String _ContactNo = String.Empty;
        public static String _FranchiseCode = String.Empty;
        public static String _AdminContactName = String.Empty;
        public static String _AdminContactPhone = String.Empty;
        public static String _AdminContactEmail = String.Empty;
        public static String _AdminTitle = String.Empty;
        public static String _AdminLastName = String.Empty;
        public static String _TALSAVEXSalesRep = string.Empty;

        /// <summary>
        /// Serves both as a one-message buffer and as the lock object; it is emptied after every
        /// write.
        /// </summary>
        public static StringBuilder _InstallerLog = new StringBuilder();

        public static void SetLogMessage(String logMessage)
        {
            // The lock serialises appends and file writes, because UploadFileToServer can log from
            // its own thread while the UI thread logs too.
            lock (_InstallerLog)
            {
                _InstallerLog.Append(logMessage);
                CreateLog(_InstallerLog.ToString());
                _InstallerLog.Remove(0, _InstallerLog.Length);
            }
        }

        /// <summary>
        /// Computed once when the class is first used, so every log line of a run goes to the same
        /// file name. The first part adds year, month and day as integers before joining, while the
        /// time parts are concatenated as digits with no separators.
        /// </summary>
        static string timeStamp = (DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day) + "_" + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond;

        /// <summary>
        /// Resolved during type initialisation. AddressList[0] is whatever address the resolver
        /// lists first, which may be IPv6.
        /// </summary>
        public static String _clientMachineIPAddress = Dns.GetHostEntry(Environment.MachineName).AddressList[0].ToString();

        public static String _clientMachineUserName = Environment.UserName;
        public static String _clientMachineName = Environment.MachineName;
        public static int _systemInfo = 0;
        public static int _systemInfoCCode = 0; 

        public static void CreateLog(string message)
        {
            // Both branches must build the same name as UploadFileToServer, which recomputes it to
            // find the file. Once _dlrCode is set, messages go to a new file prefixed with the
            // trimmed dealer code.
            if ((_dlrCode == null) || (_dlrCode == "" ))
            {
           
                File.AppendAllText(Application.StartupPath + "\\TALSAVEXServiceLink3.0_" + _clientMachineName + "_" + timeStamp + "_Log.txt", Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " :: " + message);
            }
            else
            {
                File.AppendAllText(Application.StartupPath + "\\" + _dlrCode.Trim() + "_TALSAVEXServiceLink3.0_" + _clientMachineName + "_" + timeStamp + "_Log.txt", Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " :: " + message);
            }
        }

        /// <summary>
        /// Asks for confirmation; on Yes it logs the cancel, starts the upload and exits the
        /// message loop. The upload thread is a foreground thread, so the process keeps running
        /// until it finishes even after Application.Exit.
        /// </summary>
        public static void CancelEvent()
        {
            try
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure, you want to cancel installation?", "Cancel Installation", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                     SetLogMessage("Installation Canceled.");
                     UploadFile();
                     Application.Exit();
                }
     
            }
            catch (Exception ex)
            {
                SetLogMessage("Exception in Cancel Event : " + ex.Message);
                MessageBox.Show("Some problem occured in cancel installation. Please Check your network connection.");
            }
        }

        /// <summary>
        /// Starts the log upload and then always shows the same network message, whether or not the
        /// upload started. The message box blocks the calling thread until dismissed.
        /// </summary>
        public static void GenericExceptionMessage()
        {
            try
            {
                UploadFile();  
            }
            catch (System.Threading.ThreadAbortException)
            {         

            }
            catch (Exception ex)
            {
                common.SetLogMessage("Exception in GenericExceptionMessage : " + ex.Message);
            }
             MessageBox.Show("Some problem occured in installation. Please Check your network connection.");       
      
        }

        /// <summary>
        /// Returns as soon as the thread starts. Errors during the upload itself are handled inside
        /// UploadFileToServer, not here.
        /// </summary>
        public static void UploadFile()
        {
            try
            {
                new System.Threading.Thread(UploadFileToServer).Start();    
            }
            catch (System.Threading.ThreadStartException)
            {

            }
            catch (System.Threading.ThreadAbortException)
            {

            }
            catch(Exception ex)
            {
                common.SetLogMessage("Exception in UploadFile : " + ex.Message);
            }
        }

        public static void UploadFileToServer()
        {
            try
            {
                string FilePath = string.Empty;
                // Uses the same file-name rule as CreateLog, evaluated at upload time, so the file
                // sent is the one for the current _dlrCode.
                if ((_dlrCode == null) || (_dlrCode == ""))
                {

                    FilePath = Application.StartupPath + "\\TALSAVEXServiceLink3.0_" + _clientMachineName + "_" + timeStamp + "_Log.txt";
                }
                else
                {
                    FilePath = Application.StartupPath + "\\" + _dlrCode.Trim() + "_TALSAVEXServiceLink3.0_" + _clientMachineName + "_" + timeStamp + "_Log.txt";
                }


                String URL = "https://services.example/fileUpload.aspx";
                System.Collections.Specialized.NameValueCollection arguments = new System.Collections.Specialized.NameValueCollection();
                // Fixed arguments: an empty dealerID, isCompressed set to 0 and nothing in
                // inboxFileToDelete.
                arguments["dealerID"] = "";
                arguments["isCompressed"] = "0";
                arguments["inboxFileToDelete"] = "";
                int uploadBUFFERSIZE = 4096;
                int downloadBUFFERSIZE = 4096;
                AsynchRequestResponse objasr = new AsynchRequestResponse(_proxyServerIPAddress, _proxyServerPort, _proxyUsername, _proxyPassword, uploadBUFFERSIZE, downloadBUFFERSIZE);
     	        
		        // Any error is caught below and passed to SetLogMessage, which appends it to the
		        // same log file.
		        objasr.uploadData(URL, arguments, FilePath);
            }
            catch(Exception ex)
            {
                common.SetLogMessage("Exception in UploadFile : " + ex.Message);
            }
	    }
	
    }
}
