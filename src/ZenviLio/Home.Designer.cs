namespace ZenviLio
{
    partial class Home
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDealerCode = new System.Windows.Forms.Label();
            this.txtDealerCode = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblPointOfContact = new System.Windows.Forms.Label();
            this.txtPointOfContact = new System.Windows.Forms.TextBox();
            this.lblStreetAddress = new System.Windows.Forms.Label();
            this.txtStreetAddress = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblStateProvince = new System.Windows.Forms.Label();
            this.txtStateProvince = new System.Windows.Forms.TextBox();
            this.lblZipPostalCode = new System.Windows.Forms.Label();
            this.txtZipPostalCode = new System.Windows.Forms.TextBox();
            this.lblCompanyTelephone = new System.Windows.Forms.Label();
            this.txtCompanyTelephone = new System.Windows.Forms.TextBox();
            this.lblContactFirstName = new System.Windows.Forms.Label();
            this.txtContactFirstName = new System.Windows.Forms.TextBox();
            this.lblContactLastName = new System.Windows.Forms.Label();
            this.txtContactLastName = new System.Windows.Forms.TextBox();
            this.lblContactTitle = new System.Windows.Forms.Label();
            this.txtContactTitle = new System.Windows.Forms.TextBox();
            this.lblContactPhone = new System.Windows.Forms.Label();
            this.txtContactPhone = new System.Windows.Forms.TextBox();
            this.lblContactEmail = new System.Windows.Forms.Label();
            this.txtContactEmail = new System.Windows.Forms.TextBox();
            this.lblSalesRep = new System.Windows.Forms.Label();
            this.txtSalesRep = new System.Windows.Forms.TextBox();
            this.lblProxyAddress = new System.Windows.Forms.Label();
            this.txtProxyAddress = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyUsername = new System.Windows.Forms.Label();
            this.txtProxyUsername = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.btnValidate = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDealerCode
            // 
            this.lblDealerCode.AutoSize = true;
            this.lblDealerCode.BackColor = System.Drawing.Color.Transparent;
            this.lblDealerCode.Location = new System.Drawing.Point(30, 43);
            this.lblDealerCode.Name = "lblDealerCode";
            this.lblDealerCode.TabIndex = 0;
            this.lblDealerCode.Text = "Dealer Code";
            // 
            // txtDealerCode
            // 
            this.txtDealerCode.Location = new System.Drawing.Point(180, 40);
            this.txtDealerCode.Name = "txtDealerCode";
            this.txtDealerCode.Size = new System.Drawing.Size(170, 20);
            this.txtDealerCode.TabIndex = 1;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyName.Location = new System.Drawing.Point(30, 93);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.TabIndex = 2;
            this.lblCompanyName.Text = "Company Name";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(180, 90);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(170, 20);
            this.txtCompanyName.TabIndex = 3;
            // 
            // lblPointOfContact
            // 
            this.lblPointOfContact.AutoSize = true;
            this.lblPointOfContact.BackColor = System.Drawing.Color.Transparent;
            this.lblPointOfContact.Location = new System.Drawing.Point(30, 123);
            this.lblPointOfContact.Name = "lblPointOfContact";
            this.lblPointOfContact.TabIndex = 4;
            this.lblPointOfContact.Text = "Point of Contact";
            // 
            // txtPointOfContact
            // 
            this.txtPointOfContact.Location = new System.Drawing.Point(180, 120);
            this.txtPointOfContact.Name = "txtPointOfContact";
            this.txtPointOfContact.Size = new System.Drawing.Size(170, 20);
            this.txtPointOfContact.TabIndex = 5;
            // 
            // lblStreetAddress
            // 
            this.lblStreetAddress.AutoSize = true;
            this.lblStreetAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblStreetAddress.Location = new System.Drawing.Point(30, 153);
            this.lblStreetAddress.Name = "lblStreetAddress";
            this.lblStreetAddress.TabIndex = 6;
            this.lblStreetAddress.Text = "Street Address";
            // 
            // txtStreetAddress
            // 
            this.txtStreetAddress.Location = new System.Drawing.Point(180, 150);
            this.txtStreetAddress.Name = "txtStreetAddress";
            this.txtStreetAddress.Size = new System.Drawing.Size(170, 20);
            this.txtStreetAddress.TabIndex = 7;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.BackColor = System.Drawing.Color.Transparent;
            this.lblCity.Location = new System.Drawing.Point(30, 183);
            this.lblCity.Name = "lblCity";
            this.lblCity.TabIndex = 8;
            this.lblCity.Text = "City";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(180, 180);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(170, 20);
            this.txtCity.TabIndex = 9;
            // 
            // lblStateProvince
            // 
            this.lblStateProvince.AutoSize = true;
            this.lblStateProvince.BackColor = System.Drawing.Color.Transparent;
            this.lblStateProvince.Location = new System.Drawing.Point(30, 213);
            this.lblStateProvince.Name = "lblStateProvince";
            this.lblStateProvince.TabIndex = 10;
            this.lblStateProvince.Text = "State/Province";
            // 
            // txtStateProvince
            // 
            this.txtStateProvince.Location = new System.Drawing.Point(180, 210);
            this.txtStateProvince.Name = "txtStateProvince";
            this.txtStateProvince.Size = new System.Drawing.Size(170, 20);
            this.txtStateProvince.TabIndex = 11;
            // 
            // lblZipPostalCode
            // 
            this.lblZipPostalCode.AutoSize = true;
            this.lblZipPostalCode.BackColor = System.Drawing.Color.Transparent;
            this.lblZipPostalCode.Location = new System.Drawing.Point(30, 243);
            this.lblZipPostalCode.Name = "lblZipPostalCode";
            this.lblZipPostalCode.TabIndex = 12;
            this.lblZipPostalCode.Text = "Zip/Postal Code";
            // 
            // txtZipPostalCode
            // 
            this.txtZipPostalCode.Location = new System.Drawing.Point(180, 240);
            this.txtZipPostalCode.Name = "txtZipPostalCode";
            this.txtZipPostalCode.Size = new System.Drawing.Size(170, 20);
            this.txtZipPostalCode.TabIndex = 13;
            // 
            // lblCompanyTelephone
            // 
            this.lblCompanyTelephone.AutoSize = true;
            this.lblCompanyTelephone.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyTelephone.Location = new System.Drawing.Point(30, 273);
            this.lblCompanyTelephone.Name = "lblCompanyTelephone";
            this.lblCompanyTelephone.TabIndex = 14;
            this.lblCompanyTelephone.Text = "Company Telephone";
            // 
            // txtCompanyTelephone
            // 
            this.txtCompanyTelephone.Location = new System.Drawing.Point(180, 270);
            this.txtCompanyTelephone.Name = "txtCompanyTelephone";
            this.txtCompanyTelephone.Size = new System.Drawing.Size(170, 20);
            this.txtCompanyTelephone.TabIndex = 15;
            // 
            // lblContactFirstName
            // 
            this.lblContactFirstName.AutoSize = true;
            this.lblContactFirstName.BackColor = System.Drawing.Color.Transparent;
            this.lblContactFirstName.Location = new System.Drawing.Point(390, 93);
            this.lblContactFirstName.Name = "lblContactFirstName";
            this.lblContactFirstName.TabIndex = 16;
            this.lblContactFirstName.Text = "Contact First Name";
            // 
            // txtContactFirstName
            // 
            this.txtContactFirstName.Location = new System.Drawing.Point(530, 90);
            this.txtContactFirstName.Name = "txtContactFirstName";
            this.txtContactFirstName.Size = new System.Drawing.Size(170, 20);
            this.txtContactFirstName.TabIndex = 17;
            // 
            // lblContactLastName
            // 
            this.lblContactLastName.AutoSize = true;
            this.lblContactLastName.BackColor = System.Drawing.Color.Transparent;
            this.lblContactLastName.Location = new System.Drawing.Point(390, 123);
            this.lblContactLastName.Name = "lblContactLastName";
            this.lblContactLastName.TabIndex = 18;
            this.lblContactLastName.Text = "Last Name";
            // 
            // txtContactLastName
            // 
            this.txtContactLastName.Location = new System.Drawing.Point(530, 120);
            this.txtContactLastName.Name = "txtContactLastName";
            this.txtContactLastName.Size = new System.Drawing.Size(170, 20);
            this.txtContactLastName.TabIndex = 19;
            // 
            // lblContactTitle
            // 
            this.lblContactTitle.AutoSize = true;
            this.lblContactTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblContactTitle.Location = new System.Drawing.Point(390, 153);
            this.lblContactTitle.Name = "lblContactTitle";
            this.lblContactTitle.TabIndex = 20;
            this.lblContactTitle.Text = "Title";
            // 
            // txtContactTitle
            // 
            this.txtContactTitle.Location = new System.Drawing.Point(530, 150);
            this.txtContactTitle.Name = "txtContactTitle";
            this.txtContactTitle.Size = new System.Drawing.Size(170, 20);
            this.txtContactTitle.TabIndex = 21;
            // 
            // lblContactPhone
            // 
            this.lblContactPhone.AutoSize = true;
            this.lblContactPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblContactPhone.Location = new System.Drawing.Point(390, 183);
            this.lblContactPhone.Name = "lblContactPhone";
            this.lblContactPhone.TabIndex = 22;
            this.lblContactPhone.Text = "Phone";
            // 
            // txtContactPhone
            // 
            this.txtContactPhone.Location = new System.Drawing.Point(530, 180);
            this.txtContactPhone.Name = "txtContactPhone";
            this.txtContactPhone.Size = new System.Drawing.Size(170, 20);
            this.txtContactPhone.TabIndex = 23;
            // 
            // lblContactEmail
            // 
            this.lblContactEmail.AutoSize = true;
            this.lblContactEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblContactEmail.Location = new System.Drawing.Point(390, 213);
            this.lblContactEmail.Name = "lblContactEmail";
            this.lblContactEmail.TabIndex = 24;
            this.lblContactEmail.Text = "Email";
            // 
            // txtContactEmail
            // 
            this.txtContactEmail.Location = new System.Drawing.Point(530, 210);
            this.txtContactEmail.Name = "txtContactEmail";
            this.txtContactEmail.Size = new System.Drawing.Size(170, 20);
            this.txtContactEmail.TabIndex = 25;
            // 
            // lblSalesRep
            // 
            this.lblSalesRep.AutoSize = true;
            this.lblSalesRep.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesRep.Location = new System.Drawing.Point(390, 243);
            this.lblSalesRep.Name = "lblSalesRep";
            this.lblSalesRep.TabIndex = 26;
            this.lblSalesRep.Text = "Sales Rep";
            // 
            // txtSalesRep
            // 
            this.txtSalesRep.Location = new System.Drawing.Point(530, 240);
            this.txtSalesRep.Name = "txtSalesRep";
            this.txtSalesRep.Size = new System.Drawing.Size(170, 20);
            this.txtSalesRep.TabIndex = 27;
            // 
            // lblProxyAddress
            // 
            this.lblProxyAddress.AutoSize = true;
            this.lblProxyAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyAddress.Location = new System.Drawing.Point(30, 333);
            this.lblProxyAddress.Name = "lblProxyAddress";
            this.lblProxyAddress.TabIndex = 28;
            this.lblProxyAddress.Text = "Proxy Address";
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Location = new System.Drawing.Point(180, 330);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new System.Drawing.Size(170, 20);
            this.txtProxyAddress.TabIndex = 29;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyPort.Location = new System.Drawing.Point(390, 333);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.TabIndex = 30;
            this.lblProxyPort.Text = "Proxy Port";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(530, 330);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(170, 20);
            this.txtProxyPort.TabIndex = 31;
            // 
            // lblProxyUsername
            // 
            this.lblProxyUsername.AutoSize = true;
            this.lblProxyUsername.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyUsername.Location = new System.Drawing.Point(30, 363);
            this.lblProxyUsername.Name = "lblProxyUsername";
            this.lblProxyUsername.TabIndex = 32;
            this.lblProxyUsername.Text = "Proxy Username";
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.Location = new System.Drawing.Point(180, 360);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(170, 20);
            this.txtProxyUsername.TabIndex = 33;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblProxyPassword.Location = new System.Drawing.Point(390, 363);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.TabIndex = 34;
            this.lblProxyPassword.Text = "Proxy Password";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(530, 360);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(170, 20);
            this.txtProxyPassword.TabIndex = 35;
            // 
            // btnValidate
            // 
            this.btnValidate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(235)))));
            this.btnValidate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnValidate.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnValidate.Location = new System.Drawing.Point(360, 36);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(97, 32);
            this.btnValidate.TabIndex = 36;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = false;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(235)))));
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnNext.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnNext.Location = new System.Drawing.Point(438, 448);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(97, 32);
            this.btnNext.TabIndex = 37;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(235)))));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCancel.Location = new System.Drawing.Point(541, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 32);
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZenviLio.Properties.Resources.soft_design_final;
            this.ClientSize = new System.Drawing.Size(745, 533);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.txtProxyPassword);
            this.Controls.Add(this.lblProxyPassword);
            this.Controls.Add(this.txtProxyUsername);
            this.Controls.Add(this.lblProxyUsername);
            this.Controls.Add(this.txtProxyPort);
            this.Controls.Add(this.lblProxyPort);
            this.Controls.Add(this.txtProxyAddress);
            this.Controls.Add(this.lblProxyAddress);
            this.Controls.Add(this.txtSalesRep);
            this.Controls.Add(this.lblSalesRep);
            this.Controls.Add(this.txtContactEmail);
            this.Controls.Add(this.lblContactEmail);
            this.Controls.Add(this.txtContactPhone);
            this.Controls.Add(this.lblContactPhone);
            this.Controls.Add(this.txtContactTitle);
            this.Controls.Add(this.lblContactTitle);
            this.Controls.Add(this.txtContactLastName);
            this.Controls.Add(this.lblContactLastName);
            this.Controls.Add(this.txtContactFirstName);
            this.Controls.Add(this.lblContactFirstName);
            this.Controls.Add(this.txtCompanyTelephone);
            this.Controls.Add(this.lblCompanyTelephone);
            this.Controls.Add(this.txtZipPostalCode);
            this.Controls.Add(this.lblZipPostalCode);
            this.Controls.Add(this.txtStateProvince);
            this.Controls.Add(this.lblStateProvince);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtStreetAddress);
            this.Controls.Add(this.lblStreetAddress);
            this.Controls.Add(this.txtPointOfContact);
            this.Controls.Add(this.lblPointOfContact);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.txtDealerCode);
            this.Controls.Add(this.lblDealerCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Home";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dataware 6.2 Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDealerCode;
        private System.Windows.Forms.TextBox txtDealerCode;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblPointOfContact;
        private System.Windows.Forms.TextBox txtPointOfContact;
        private System.Windows.Forms.Label lblStreetAddress;
        private System.Windows.Forms.TextBox txtStreetAddress;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblStateProvince;
        private System.Windows.Forms.TextBox txtStateProvince;
        private System.Windows.Forms.Label lblZipPostalCode;
        private System.Windows.Forms.TextBox txtZipPostalCode;
        private System.Windows.Forms.Label lblCompanyTelephone;
        private System.Windows.Forms.TextBox txtCompanyTelephone;
        private System.Windows.Forms.Label lblContactFirstName;
        private System.Windows.Forms.TextBox txtContactFirstName;
        private System.Windows.Forms.Label lblContactLastName;
        private System.Windows.Forms.TextBox txtContactLastName;
        private System.Windows.Forms.Label lblContactTitle;
        private System.Windows.Forms.TextBox txtContactTitle;
        private System.Windows.Forms.Label lblContactPhone;
        private System.Windows.Forms.TextBox txtContactPhone;
        private System.Windows.Forms.Label lblContactEmail;
        private System.Windows.Forms.TextBox txtContactEmail;
        private System.Windows.Forms.Label lblSalesRep;
        private System.Windows.Forms.TextBox txtSalesRep;
        private System.Windows.Forms.Label lblProxyAddress;
        private System.Windows.Forms.TextBox txtProxyAddress;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.Label lblProxyUsername;
        private System.Windows.Forms.TextBox txtProxyUsername;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
    }
}
