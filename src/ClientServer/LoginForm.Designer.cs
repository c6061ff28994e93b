namespace ClientServer
{
    partial class LoginForm
    {
        private System.Windows.Forms.Panel PnlLoader;
        private System.Windows.Forms.PictureBox PBMessage;
        private System.Windows.Forms.LinkLabel lbLoadingBack;
        private System.Windows.Forms.Label lblPleaseWait;
        private System.ComponentModel.BackgroundWorker bgWorkerLoginRequest;
        private System.Windows.Forms.LinkLabel linkForgotPassword;
        private System.Windows.Forms.Panel PnlLogin;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private TextBoxWaterMark txtUserName;
        private System.Windows.Forms.Panel panel2;
        private TextBoxWaterMark txtPassword;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnNewLogin;
        private System.Windows.Forms.Panel panel4;
        private TextBoxWaterMark txtEventID;
        private System.Windows.Forms.Label versionLabel;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.PnlLoader = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.PBMessage = new System.Windows.Forms.PictureBox();
            this.lbLoadingBack = new System.Windows.Forms.LinkLabel();
            this.bgWorkerLoginRequest = new System.ComponentModel.BackgroundWorker();
            this.linkForgotPassword = new System.Windows.Forms.LinkLabel();
            this.PnlLogin = new System.Windows.Forms.Panel();
            this.versionLabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnNewLogin = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtEventID = new TextBoxWaterMark();
            this.txtPassword = new TextBoxWaterMark();
            this.txtUserName = new TextBoxWaterMark();
            this.PnlLoader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBMessage)).BeginInit();
            this.PnlLogin.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlLoader
            // 
            this.PnlLoader.Controls.Add(this.pictureBox2);
            this.PnlLoader.Controls.Add(this.lblPleaseWait);
            this.PnlLoader.Controls.Add(this.PBMessage);
            this.PnlLoader.Controls.Add(this.lbLoadingBack);
            this.PnlLoader.Location = new System.Drawing.Point(313, 0);
            this.PnlLoader.Name = "PnlLoader";
            this.PnlLoader.Size = new System.Drawing.Size(310, 445);
            this.PnlLoader.TabIndex = 15;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ClientServer.Properties.Resources.logo;
            this.pictureBox2.Location = new System.Drawing.Point(30, 60);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(250, 67);
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoEllipsis = true;
            this.lblPleaseWait.Location = new System.Drawing.Point(58, 246);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(194, 26);
            this.lblPleaseWait.TabIndex = 15;
            this.lblPleaseWait.Text = "Please Wait...";
            this.lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PBMessage
            // 
            this.PBMessage.Image = global::ClientServer.Properties.Resources.loader;
            this.PBMessage.Location = new System.Drawing.Point(134, 214);
            this.PBMessage.Name = "PBMessage";
            this.PBMessage.Size = new System.Drawing.Size(32, 32);
            this.PBMessage.TabIndex = 14;
            this.PBMessage.TabStop = false;
            // 
            // lbLoadingBack
            // 
            this.lbLoadingBack.AutoSize = true;
            this.lbLoadingBack.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbLoadingBack.LinkColor = System.Drawing.Color.FromArgb(20, 123, 233);
            this.lbLoadingBack.Location = new System.Drawing.Point(27, 391);
            this.lbLoadingBack.Name = "lbLoadingBack";
            this.lbLoadingBack.Size = new System.Drawing.Size(32, 13);
            this.lbLoadingBack.TabIndex = 13;
            this.lbLoadingBack.TabStop = true;
            this.lbLoadingBack.Text = "Back";
            this.lbLoadingBack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbLoadingBack_LinkClicked);
            // 
            // bgWorkerLoginRequest
            // 
            this.bgWorkerLoginRequest.WorkerReportsProgress = true;
            this.bgWorkerLoginRequest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoginRequest_DoWork);
            // 
            // linkForgotPassword
            // 
            this.linkForgotPassword.AutoSize = true;
            this.linkForgotPassword.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkForgotPassword.LinkColor = System.Drawing.Color.FromArgb(20, 123, 233);
            this.linkForgotPassword.Location = new System.Drawing.Point(174, 376);
            this.linkForgotPassword.Name = "linkForgotPassword";
            this.linkForgotPassword.Size = new System.Drawing.Size(109, 13);
            this.linkForgotPassword.TabIndex = 1;
            this.linkForgotPassword.TabStop = true;
            this.linkForgotPassword.Text = "Need help singing in?";
            // 
            // PnlLogin
            // 
            this.PnlLogin.Controls.Add(this.versionLabel);
            this.PnlLogin.Controls.Add(this.panel4);
            this.PnlLogin.Controls.Add(this.panel3);
            this.PnlLogin.Controls.Add(this.panel2);
            this.PnlLogin.Controls.Add(this.panel1);
            this.PnlLogin.Controls.Add(this.pictureBox1);
            this.PnlLogin.Controls.Add(this.linkForgotPassword);
            this.PnlLogin.Location = new System.Drawing.Point(0, 0);
            this.PnlLogin.Name = "PnlLogin";
            this.PnlLogin.Size = new System.Drawing.Size(310, 445);
            this.PnlLogin.TabIndex = 0;
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(27, 376);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(35, 13);
            this.versionLabel.TabIndex = 23;
            this.versionLabel.Text = "label1";
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::ClientServer.Properties.Resources.bgLoginBorders;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel4.Controls.Add(this.txtEventID);
            this.panel4.Location = new System.Drawing.Point(28, 275);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(255, 35);
            this.panel4.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ClientServer.Properties.Resources.bgLoginBorders;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel3.Controls.Add(this.btnNewLogin);
            this.panel3.Location = new System.Drawing.Point(28, 323);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(255, 35);
            this.panel3.TabIndex = 21;
            // 
            // btnNewLogin
            // 
            this.btnNewLogin.FlatAppearance.BorderSize = 0;
            this.btnNewLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNewLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNewLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnNewLogin.ForeColor = System.Drawing.SystemColors.GrayText;
            this.btnNewLogin.Location = new System.Drawing.Point(3, 5);
            this.btnNewLogin.Name = "btnNewLogin";
            this.btnNewLogin.Size = new System.Drawing.Size(248, 25);
            this.btnNewLogin.TabIndex = 22;
            this.btnNewLogin.Text = "Sign In";
            this.btnNewLogin.UseVisualStyleBackColor = true;
            this.btnNewLogin.Click += new System.EventHandler(this.btnNewLogin_Click);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::ClientServer.Properties.Resources.bgLoginBorders;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel2.Controls.Add(this.txtPassword);
            this.panel2.Location = new System.Drawing.Point(28, 225);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(255, 35);
            this.panel2.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ClientServer.Properties.Resources.bgLoginBorders;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.txtUserName);
            this.panel1.Location = new System.Drawing.Point(28, 175);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(255, 35);
            this.panel1.TabIndex = 19;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ClientServer.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(30, 60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 67);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // txtEventID
            // 
            this.txtEventID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEventID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtEventID.Location = new System.Drawing.Point(5, 9);
            this.txtEventID.Name = "txtEventID";
            this.txtEventID.Size = new System.Drawing.Size(246, 15);
            this.txtEventID.TabIndex = 0;
            this.txtEventID.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtEventID.WaterMarkText = "Event ID";
            this.txtEventID.WordWrap = false;
            this.txtEventID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEventID_KeyUp);
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtPassword.Location = new System.Drawing.Point(5, 10);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(246, 15);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPassword.WaterMarkText = "Password";
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtUserName.Location = new System.Drawing.Point(5, 9);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(246, 15);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtUserName.WaterMarkText = "Email";
            this.txtUserName.WordWrap = false;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(680, 473);
            this.Controls.Add(this.PnlLoader);
            this.Controls.Add(this.PnlLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.PnlLoader.ResumeLayout(false);
            this.PnlLoader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBMessage)).EndInit();
            this.PnlLogin.ResumeLayout(false);
            this.PnlLogin.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
