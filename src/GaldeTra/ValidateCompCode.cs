/*
 * Checks a dealer code against a remote service and records the dealer details it returns.
 * ValidateClientCode joins the code to the local machine name, sends it through DownloadFileEx,
 * splits the semicolon-separated reply into nine fields and copies them into the static fields on
 * common. It then maps the last field to a status string. DownloadFileEx builds its HTTP client
 * from the proxy settings held on common, so those must be set before a call. Errors in either
 * method are logged and reported through common rather than thrown, so callers see only an empty
 * result.
 */
using System;
using System.IO;
using System.Web;
using System.Text;
using System.Data;
using NetlinkMaximHttpController;
using Microsoft.Win32;

using System.ServiceProcess;

using System.Configuration.Install;
using System.Configuration;
using System.Data.Common;
using System.Xml.XPath;
using System.Net.NetworkInformation; 

namespace GaldeTra
{
    public class ValidateCompCode
    {

        /// <summary>
        /// Thrown for an empty code into the catch below, so this text only reaches the log and the
        /// caller gets an empty string.
        /// </summary>
        private const string MESSAGE_1 = "Dealer Code should not blank.";
        private const string MESSAGE_2 = "Some problem occurs in installation.Check your network connection.";
        private const string MESSAGE_3 = "Dealer Code already in use, Please enter another Dealer Code. ";
        private const string MESSAGE_4 = "Invalid Dealer Code, Please enter correct Dealer Code.";

        /// <summary>
        /// Endpoint queried by ValidateClientCode with a single CompCode parameter.
        /// </summary>
        private const string URL = "https://dealercheck.example/CheckDealer.aspx";

        //Constructor
        public ValidateCompCode()
        {
        }
        /// <summary>
        /// This function is used to validate the client code
        /// </summary>
        public string ValidateClientCode(string compCode)
        {
            string outputMessage = string.Empty;
            string outputDlrCode = string.Empty;
            string outputDealerName = string.Empty;
            string outputMachinemsg = string.Empty;
            string returnCode = string.Empty;
            string outputcompAddress = string.Empty;
            string outputclientCity = string.Empty;
            string outputclientState = string.Empty;
            string outputclientZipCode = string.Empty;
            string outputTechName = string.Empty;
            string outputRegisterCompanyPh1 = string.Empty;
            try
            {
                // A null compCode throws here too, and both cases end in the catch with an empty
                // return value.
                if (compCode.Length == 0)
                {
                    throw new System.Configuration.Install.InstallException(MESSAGE_1);
                }
                System.Collections.Specialized.NameValueCollection querystring = new System.Collections.Specialized.NameValueCollection();

                string machineName = GetMachineName();

                // The code and machine name travel as one value joined by a bar; for example, code
                // "D100" on machine "PC1" is sent as "D100|PC1".
                querystring["CompCode"] = compCode + "|" + machineName;
                outputMessage = DownloadFileEx(URL, querystring);
                // DownloadFileEx returns an empty string on failure, so a network error ends up
                // here and not in the catch block. A reply without a semicolon skips parsing and
                // leaves every field empty.
                if (!string.IsNullOrEmpty(outputMessage) && outputMessage.IndexOf(";") > -1)
                {
                    // Needs at least nine fields and ignores any extra ones. With fewer fields an
                    // index access throws into the catch before common is touched.
                    string[] lines = outputMessage.Split(';');
                    outputDlrCode = lines[0];
                    outputDealerName = lines[1];
                    outputcompAddress = lines[2];
                    outputclientCity = lines[3];
                    outputclientState = lines[4];
                    outputclientZipCode = lines[5];
                    outputTechName = lines[6];
                    outputRegisterCompanyPh1 = lines[7];
                    outputMachinemsg = lines[8];
                }
                // These assignments run even when no reply was parsed, so a failed or unexpected
                // reply clears dealer details stored by an earlier call.
                common._dlrCode = outputDlrCode;
                common. _dealerName = outputDealerName;
                common._compAddress = outputcompAddress;
                common._clientCity = outputclientCity;
                common._clientState = outputclientState;
                common._clientZip_Code = outputclientZipCode;
                common._Tech_Name = outputTechName;
                common._RegisterCompanyPh1 = outputRegisterCompanyPh1;
                common._outputMessage = outputMachinemsg;
                // The ninth field decides the result: "1", "2" or "3" for the three known texts.
                // Any other text, including an empty one, returns an empty string.
                switch (outputMachinemsg)
                {
                    case "CLIENTCODE NOT EXIST":
                        returnCode = "1";
                        break;

                    case "DEALER ALREADY INSTALLED":
                        returnCode = "2";
                        break;

                    case "READY FOR INSTALLATION":
                        returnCode = "3";
                        break;
                }
            }
            catch (Exception e)
            {
                // Logs and reports the failure through common; returnCode is still empty here
                // because the switch is the last step in the try.
                common.SetLogMessage("Error Message ValidateTALSAVEXCode : " + e.Message);
                common.GenericExceptionMessage();
            }
            return returnCode;
        }


        public string GetMachineName()
        {
            //Get Machine Name
            return System.Environment.MachineName;
        }


        /// <summary>
        /// Sends the request through AsynchRequestResponse with the proxy settings from common and
        /// decodes the reply bytes as UTF-8. On any exception it logs, reports through common and
        /// returns an empty string.
        /// </summary>
        public string DownloadFileEx(string url, System.Collections.Specialized.NameValueCollection querystring)
        {
           
            string returnValue = string.Empty;
            try
            {
                int uploadBufferSize = 4096;
                int downloadBufferSize = 4096;

                AsynchRequestResponse arr = new AsynchRequestResponse(
                    common._proxyServerIPAddress,
                    common._proxyServerPort,
                    common._proxyUsername,
                    common._proxyPassword,
                    uploadBufferSize,
                    downloadBufferSize
                );
                byte[] bytes = arr.downloadData(url, querystring);
                returnValue = System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch (Exception e)
            {
                common.SetLogMessage("Error Message in Validate TALSAVEXCode in Download File : " + e.Message);
                common.GenericExceptionMessage();
            }

            return returnValue;
        }
    }
}
