/*
 * Moves the dealer, shop, contact and proxy values between this form's boxes and the static fields
 * of common, which is the only state it shares with the later screens. Validate writes the proxy
 * fields first, asks for the code's status and, on "3", copies the details held in common into the
 * boxes. Next copies the boxes back out, so edits made after validation win. The
 * validatedDealerCode field links the two handlers and decides whether Next reports the validated
 * dealer or a new registration.
 */
using System;
using System.Windows.Forms;
using GaldeTra;

namespace ZenviLio
{
    /// <summary>
    /// First screen: an existing dealer code to validate, or the details of a new shop, and the
    /// proxy that every web call goes through. Next hands the values on in common and opens the
    /// terms screen.
    /// </summary>
    public partial class Home : Form
    {
        // The dealer code Validate answered "3" (ready for installation) for.
        string validatedDealerCode = null;

        public Home()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called at the start of both Validate and Next, so common holds whatever proxy values
        /// were in the boxes at each click. A proxy changed between the two clicks is therefore
        /// picked up.
        /// </summary>
        private void SetProxy()
        {
            common._proxyServerIPAddress = txtProxyAddress.Text;
            common._proxyServerPort = txtProxyPort.Text;
            common._proxyUsername = txtProxyUsername.Text;
            common._proxyPassword = txtProxyPassword.Text;
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            SetProxy();
            // Cleared before the call, so a failed validation leaves no earlier code counted as
            // validated. A return code other than 1, 2 or 3 shows nothing and changes no box.
            validatedDealerCode = null;
            string returnCode = new ValidateTALSAVEXLocation().ValidateClientCode(txtDealerCode.Text);
            if (returnCode == "3")
            {
                validatedDealerCode = txtDealerCode.Text;
                // The values are read from common after the call and overwrite what the user
                // typed. The boxes stay editable.
                txtCompanyName.Text = common._dealerName;
                txtPointOfContact.Text = common._Tech_Name;
                txtStreetAddress.Text = common._compAddress;
                txtCity.Text = common._clientCity;
                txtStateProvince.Text = common._clientState;
                txtZipPostalCode.Text = common._clientZip_Code;
                txtCompanyTelephone.Text = common._RegisterCompanyPh1;
                txtContactFirstName.Text = common._AdminContactName;
                txtContactLastName.Text = common._AdminLastName;
                txtContactTitle.Text = common._AdminTitle;
                txtContactPhone.Text = common._AdminContactPhone;
                txtContactEmail.Text = common._AdminContactEmail;
            }
            else if (returnCode == "1")
            {
                MessageBox.Show(this, "Invalid Dealer Code, Please enter correct Dealer Code.", "TALSAVEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (returnCode == "2")
            {
                MessageBox.Show(this, "Dealer Code already in use, Please enter another Dealer Code.", "TALSAVEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Copies every box, empty ones included, without any checks. The phone and contact
            // values replace the ones that Validate loaded into common.
            common._compCode = txtDealerCode.Text;
            common._RegisterCompanyName = txtCompanyName.Text;
            common._companyPOC = txtPointOfContact.Text;
            common._RegisterStreetAddress = txtStreetAddress.Text;
            common._RegisterCity = txtCity.Text;
            common._RegisterStateProvince = txtStateProvince.Text;
            common._RegisterZipPostalCode = txtZipPostalCode.Text;
            common._RegisterCompanyPh1 = txtCompanyTelephone.Text;
            common._AdminContactName = txtContactFirstName.Text;
            common._AdminLastName = txtContactLastName.Text;
            common._AdminTitle = txtContactTitle.Text;
            common._AdminContactPhone = txtContactPhone.Text;
            common._AdminContactEmail = txtContactEmail.Text;
            common._TALSAVEXSalesRep = txtSalesRep.Text;
            // Example: validating D1001 and then retyping D1002 before Next gives 2, because the
            // comparison below uses the text at Next. With no successful validation the field is
            // null, so the result is also 2.
            SetProxy();
            // 1: the validated dealer, whose code common already holds; 2: a new registration.
            common._formUsed = validatedDealerCode == txtDealerCode.Text ? 1 : 2;
            // The form is hidden, not closed, so it stays among the open forms.
            new QUAREBEXWelcome().Show();
            this.Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            common.CancelEvent();
        }
    }
}
