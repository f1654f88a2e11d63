namespace Veldazo
{
    partial class TradeDesktopLoginForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeDesktopLoginForm));
            this.groupBox_ProxyDetails = new System.Windows.Forms.GroupBox();
            this.passwordEdit__ProxyPassword = new Veldazo.PasswordEdit();
            this.generalTextEdit_ProxyUserID = new Veldazo.GeneralTextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Password = new System.Windows.Forms.Label();
            this.label_UserID = new System.Windows.Forms.Label();
            this.passwordEdit_UserPassword = new Veldazo.PasswordEdit();
            this.generalTextEdit_Site = new Veldazo.GeneralTextEdit();
            this.switchEdit_RememberMe = new Veldazo.SwitchEdit();
            this.generalTextEdit_UserID = new Veldazo.GeneralTextEdit();
            this.generalTextEdit_Database = new Veldazo.GeneralTextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_ProxyDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(510, 275);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(344, 275);
            this.button_Accept.Size = new System.Drawing.Size(144, 22);
            this.button_Accept.Text = "Accept / Login (F10)";
            // 
            // groupBox_ProxyDetails
            // 
            this.groupBox_ProxyDetails.Controls.Add(this.passwordEdit__ProxyPassword);
            this.groupBox_ProxyDetails.Controls.Add(this.generalTextEdit_ProxyUserID);
            this.groupBox_ProxyDetails.Controls.Add(this.label5);
            this.groupBox_ProxyDetails.Controls.Add(this.label3);
            this.groupBox_ProxyDetails.Controls.Add(this.label4);
            this.groupBox_ProxyDetails.Location = new System.Drawing.Point(4, 131);
            this.groupBox_ProxyDetails.Name = "groupBox_ProxyDetails";
            this.groupBox_ProxyDetails.Size = new System.Drawing.Size(610, 119);
            this.groupBox_ProxyDetails.TabIndex = 10;
            this.groupBox_ProxyDetails.TabStop = false;
            this.groupBox_ProxyDetails.Text = "Proxy Server Details";
            // 
            // passwordEdit__ProxyPassword
            // 
            this.passwordEdit__ProxyPassword.Location = new System.Drawing.Point(27, 79);
            this.passwordEdit__ProxyPassword.Name = "passwordEdit__ProxyPassword";
            this.passwordEdit__ProxyPassword.PasswordChar = '*';
            this.passwordEdit__ProxyPassword.Size = new System.Drawing.Size(164, 20);
            this.passwordEdit__ProxyPassword.TabIndex = 3;
            // 
            // generalTextEdit_ProxyUserID
            // 
            this.generalTextEdit_ProxyUserID.Location = new System.Drawing.Point(27, 39);
            this.generalTextEdit_ProxyUserID.Name = "generalTextEdit_ProxyUserID";
            this.generalTextEdit_ProxyUserID.Size = new System.Drawing.Size(164, 20);
            this.generalTextEdit_ProxyUserID.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(233, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(342, 80);
            this.label5.TabIndex = 4;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(27, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(164, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Proxy Server Password";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(27, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "Proxy Server User ID";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(262, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(325, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Website (As provided by your wholesaler http://www.site.co.nz)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Password
            // 
            this.label_Password.Location = new System.Drawing.Point(35, 51);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(164, 20);
            this.label_Password.TabIndex = 2;
            this.label_Password.Text = "Password";
            this.label_Password.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_UserID
            // 
            this.label_UserID.Location = new System.Drawing.Point(35, 11);
            this.label_UserID.Name = "label_UserID";
            this.label_UserID.Size = new System.Drawing.Size(164, 20);
            this.label_UserID.TabIndex = 0;
            this.label_UserID.Text = "User ID";
            this.label_UserID.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // passwordEdit_UserPassword
            // 
            this.passwordEdit_UserPassword.Location = new System.Drawing.Point(35, 71);
            this.passwordEdit_UserPassword.Name = "passwordEdit_UserPassword";
            this.passwordEdit_UserPassword.PasswordChar = '*';
            this.passwordEdit_UserPassword.Size = new System.Drawing.Size(164, 20);
            this.passwordEdit_UserPassword.TabIndex = 3;
            this.passwordEdit_UserPassword.Leave += new System.EventHandler(this.passwordEdit_UserPassword_Leave);
            // 
            // generalTextEdit_Site
            // 
            this.generalTextEdit_Site.Location = new System.Drawing.Point(262, 31);
            this.generalTextEdit_Site.Name = "generalTextEdit_Site";
            this.generalTextEdit_Site.Size = new System.Drawing.Size(294, 20);
            this.generalTextEdit_Site.TabIndex = 5;
            this.generalTextEdit_Site.Leave += new System.EventHandler(this.generalTextEdit_Site_Leave);
            // 
            // switchEdit_RememberMe
            // 
            this.switchEdit_RememberMe.Location = new System.Drawing.Point(262, 99);
            this.switchEdit_RememberMe.Name = "switchEdit_RememberMe";
            this.switchEdit_RememberMe.Size = new System.Drawing.Size(147, 20);
            this.switchEdit_RememberMe.TabIndex = 8;
            this.switchEdit_RememberMe.Text = "Remember Me";
            this.switchEdit_RememberMe.UseVisualStyleBackColor = true;
            // 
            // generalTextEdit_UserID
            // 
            this.generalTextEdit_UserID.Location = new System.Drawing.Point(35, 31);
            this.generalTextEdit_UserID.Name = "generalTextEdit_UserID";
            this.generalTextEdit_UserID.Size = new System.Drawing.Size(164, 20);
            this.generalTextEdit_UserID.TabIndex = 1;
            this.generalTextEdit_UserID.Leave += new System.EventHandler(this.generalTextEdit_UserID_Leave);
            // 
            // generalTextEdit_Database
            // 
            this.generalTextEdit_Database.Location = new System.Drawing.Point(262, 71);
            this.generalTextEdit_Database.Name = "generalTextEdit_Database";
            this.generalTextEdit_Database.Size = new System.Drawing.Size(294, 20);
            this.generalTextEdit_Database.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(262, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(294, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "Database ( Normally blank or as provided by your wholesaler)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TradeDesktopLoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 328);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.generalTextEdit_Database);
            this.Controls.Add(this.generalTextEdit_UserID);
            this.Controls.Add(this.switchEdit_RememberMe);
            this.Controls.Add(this.generalTextEdit_Site);
            this.Controls.Add(this.passwordEdit_UserPassword);
            this.Controls.Add(this.groupBox_ProxyDetails);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.label_UserID);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point( 0, 0 );
            this.Name = "TradeDesktopLoginForm";
            this.Text = "Veldazo Login Form";
            this.Load += new System.EventHandler(this.LoginTradeDesktopForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label_UserID, 0);
            this.Controls.SetChildIndex(this.label_Password, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.groupBox_ProxyDetails, 0);
            this.Controls.SetChildIndex(this.passwordEdit_UserPassword, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Site, 0);
            this.Controls.SetChildIndex(this.switchEdit_RememberMe, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_UserID, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Database, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.groupBox_ProxyDetails.ResumeLayout(false);
            this.groupBox_ProxyDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_ProxyDetails;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_UserID;
        private Veldazo.PasswordEdit passwordEdit__ProxyPassword;
        private Veldazo.GeneralTextEdit generalTextEdit_ProxyUserID;
        private Veldazo.PasswordEdit passwordEdit_UserPassword;
        private Veldazo.GeneralTextEdit generalTextEdit_Site;
        private Veldazo.SwitchEdit switchEdit_RememberMe;
        private Veldazo.GeneralTextEdit generalTextEdit_UserID;
        private Veldazo.GeneralTextEdit generalTextEdit_Database;
        private System.Windows.Forms.Label label1;
    }
}
