/*
 * Checks a dealer code against a second endpoint and stores the fuller dealer and contact record
 * it returns. ValidateClientCode sends the code through DownloadFileEx and treats any reply
 * containing "CLIENTCODENOT" as a not-found result. Otherwise it splits a semicolon-separated
 * reply of at least sixteen fields and copies most of them into the static fields on common. It
 * then maps the last field to a status string. DownloadFileEx builds its client from the proxy
 * settings on common, so those must be set first. Failures are logged and reported through common,
 * and the caller sees only an empty string.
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
using System.Data.Common;
using System.Xml.XPath;
using System.Net.NetworkInformation; 

namespace GaldeTra
{
    public class ValidateTALSAVEXLocation
    {
        private const string MESSAGE_1 = "Dealer Code should not blank.";
        private const string MESSAGE_2 = "Some problem occurs in installation.Check your network connection.";
        private const string MESSAGE_3 = "Dealer Code already in use, Please enter another Dealer Code. ";
        private const string MESSAGE_4 = "Invalid Dealer Code, Please enter correct Dealer Code.";

        /// <summary>
        /// Endpoint queried by ValidateClientCode; the parsing there expects sixteen fields from
        /// it, against nine in ValidateCompCode.
        /// </summary>
        private const string URL = "https://dealercheck.example/CheckDealerForValidation.aspx";

        public ValidateTALSAVEXLocation()
        {
        }
        /// <summary>
        /// This function is used to validate the client code
        /// </summary>
        public string ValidateClientCode(string compCode)
        {
            string outputMessage = string.Empty;
            string outputMachinemsg = string.Empty;
            string outputLastAccessDate = string.Empty;
            string outputinstadmin_dlr_cd = string.Empty;
            string outputinstdlr_number = string.Empty;
            string outputinstdlr_addr1 = string.Empty;
            string outputinstdlr_city_nm = string.Empty;
            string outputinstdlr_state_prov_cd = string.Empty;
            string outputinstpostal_cd = string.Empty;
            string outputtech_Contact_Person_Name = string.Empty;
            string outputtech_Contact_Person_Phone = string.Empty;
            string outputfrnchs_sign_cd = string.Empty;
            string outputdlr_cntct_nm = string.Empty;
            string outputdlr_cntct_last_nm = string.Empty;
            string outputdlr_cntct_title_desc = string.Empty;
            string outputdlr_cntct_tel_nmbr = string.Empty;
            string outputdlr_cntct_email_addr = string.Empty;
            string returnCode = string.Empty;
            try
            {
                // The only parameter sent is CompCode; the machine name is not part of this
                // request.
                System.Collections.Specialized.NameValueCollection querystring = new System.Collections.Specialized.NameValueCollection();

                // There is no blank check here, so an empty code is sent to the service as is.
                querystring["CompCode"] = compCode;
                outputMessage = DownloadFileEx(URL, querystring);
                // An empty reply, which is also what a failed download returns, skips everything
                // below. In that case common, including _outputMessage, keeps values from earlier
                // calls and the method returns an empty string.
                if (!string.IsNullOrEmpty(outputMessage))
                {
                    // The marker is matched anywhere in the reply, so it takes precedence over
                    // parsing. On a hit no dealer fields are written, and common keeps its earlier
                    // dealer details.
                    if (outputMessage.Contains("CLIENTCODENOT"))
                    {
                        outputMachinemsg = "CLIENTCODENOT";
                    }
                    else
                    {
                        // Fields 0 to 15 are all read before any assignment to common, so a reply
                        // with fewer than sixteen fields throws into the catch with common
                        // untouched. Fields past 15 are ignored.
                        string[] lines = outputMessage.Split(';');
                        outputinstadmin_dlr_cd = lines[0];
                        outputinstdlr_number = lines[1];
                        outputinstdlr_addr1 = lines[2];
                        outputinstdlr_city_nm = lines[3];
                        outputinstdlr_state_prov_cd = lines[4];
                        outputinstpostal_cd = lines[5];
                        outputtech_Contact_Person_Name = lines[6];
                        outputtech_Contact_Person_Phone = lines[7];
                        outputfrnchs_sign_cd = lines[8];
                        outputdlr_cntct_nm = lines[9];
                        outputdlr_cntct_last_nm = lines[10];
                        outputdlr_cntct_title_desc = lines[11];
                        outputdlr_cntct_tel_nmbr = lines[12];
                        outputdlr_cntct_email_addr = lines[13];
                        outputLastAccessDate = lines[14];
                        outputMachinemsg = lines[15];
                        // Positions do not pair with like-named fields one to one: the second
                        // field goes to _dealerName, and the eighth, the technical contact phone,
                        // goes to _RegisterCompanyPh1.
                        common._dlrCode = outputinstadmin_dlr_cd;
                        common._dealerName = outputinstdlr_number;
                        common._compAddress = outputinstdlr_addr1;
                        common._clientCity = outputinstdlr_city_nm;
                        common._clientState = outputinstdlr_state_prov_cd;
                        common._clientZip_Code = outputinstpostal_cd;
                        common._Tech_Name = outputtech_Contact_Person_Name;
                        common._RegisterCompanyPh1 = outputtech_Contact_Person_Phone;
                        common._FranchiseCode = outputfrnchs_sign_cd;
                        common._AdminContactName = outputdlr_cntct_nm;
                        common._AdminLastName = outputdlr_cntct_last_nm;
                        common._AdminContactPhone = outputdlr_cntct_tel_nmbr;
                        common._AdminContactEmail = outputdlr_cntct_email_addr;
                        common._AdminTitle = outputdlr_cntct_title_desc;
                    }
                    // Set for both the marker case and a parsed reply, so later code can read the
                    // raw status text even when it matches none of the cases below.
                    common._outputMessage = outputMachinemsg;
                    // The not-found text here is "CLIENTCODENOT", which differs from the text
                    // matched in ValidateCompCode. Unmatched text leaves an empty result.
                    switch (outputMachinemsg)
                    {
                        case "CLIENTCODENOT":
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
            }
            catch (Exception e)
            {
                // Reached on index errors from a short reply or any other exception in the try.
                // DownloadFileEx handles its own failures, so network errors arrive as an empty
                // reply instead.
                common.SetLogMessage("Error Message ValidateTALSAVEXCode : " + e.Message);
                common.GenericExceptionMessage();
            }
            return returnCode;
        }


        public string GetMachineName()
        {
            return System.Environment.MachineName;
        }


        /// <summary>
        /// Returns the response body as UTF-8 text, or an empty string if the request fails.
        /// Failures are logged and shown here, and nothing is rethrown to the caller.
        /// </summary>
        public string DownloadFileEx(string url, System.Collections.Specialized.NameValueCollection querystring)
        {
           
            string returnValue = string.Empty;
            try
            {
                int uploadBufferSize = 4096;
                int downloadBufferSize = 4096;

                // Proxy address, port and credentials are read from common on each call, so
                // changes to those settings apply to the next request. Both buffers are fixed at
                // 4096 bytes.
                AsynchRequestResponse arr = new AsynchRequestResponse(
                    common._proxyServerIPAddress,
                    common._proxyServerPort,
                    common._proxyUsername,
                    common._proxyPassword,
                    uploadBufferSize,
                    downloadBufferSize
                );
                byte[] bytes = arr.downloadData(url, querystring);
                // ValidateClientCode's marker search and semicolon split both work on this decoded
                // text.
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
