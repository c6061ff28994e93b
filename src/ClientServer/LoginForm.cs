/*
 * Collects email, password and event ID, validates them, and posts them to a remote login service
 * on a background worker while a loader panel replaces the input panel. A successful response is
 * saved to application settings, with the password encrypted for the current Windows user, and the
 * form closes with Program.OpenServerFormOnClose set so Program starts the next form. Credentials
 * saved by a login less than two days old prefill the fields on the next start.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClientServer.Properties;
using Newtonsoft.Json.Linq;
using ClientServer.Classes;



namespace ClientServer
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// The worker builds the login URL by appending the endpoint name to this value directly,
        /// with no separator added.
        /// </summary>
        public static string SERVICE_BASE_URL = Settings.Default.ServiceURL;
        public LoginForm()
        {
            try
            {

                InitializeComponent();

                Refresh();
                // The designer client area is 680 wide, with PnlLoader at x=313 beside PnlLogin;
                // shrinking the window to 317 shows only the login panel until LoginUser moves the
                // loader to (0,0).
                this.Size = new Size(317, 450);

                versionLabel.Text = Settings.Default.Version;

                // Prefill only when Last_Login is less than two days old: a login stamped three
                // days ago gives AddDays(2) in the past, so the fields stay empty. An unparseable
                // date or missing key throws and is swallowed below.
                if (Settings.Default["Last_Login"] != null && !String.IsNullOrEmpty(Settings.Default["Last_Login"].ToString()) && Convert.ToDateTime(Settings.Default["Last_Login"].ToString()).AddDays(2) > DateTime.Now)
                {
                    txtEventID.Text = Settings.Default["Current_EventID"].ToString();
                    txtUserName.Text = Settings.Default["Current_Email"].ToString();
                    // Reverses the DPAPI encryption done in the worker and only works for the same
                    // Windows user; if it throws, the event ID and email are already filled and
                    // the password stays blank.
                    txtPassword.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Settings.Default["Current_Pass"].ToString()), null, DataProtectionScope.CurrentUser));
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Signature used to re-enter ShowMessage on the UI thread through Invoke.
        /// </summary>
        private delegate void MessageDelegate(string strMessage, MessageType messageType);

        private void LoginForm_Load(object sender, EventArgs e)
        {
            try
            {
                txtUserName.Focus();
                btnNewLogin.TabStop = false;

                btnNewLogin.FlatStyle = FlatStyle.Flat;
                btnNewLogin.FlatAppearance.BorderSize = 0;
                // Alpha 0 makes the flat border fully transparent.
                btnNewLogin.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            }
            catch (Exception)
            {
                
            }
            
        }

        private void btnNewLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // LoginUser reports validation and connection problems itself; this catch only
                // shows unexpected exceptions.
                LoginUser();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private void LoginUser()
        {
            btnNewLogin.FlatStyle = FlatStyle.Flat;
            btnNewLogin.FlatAppearance.BorderSize = 0;
            btnNewLogin.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            string strValidationResult = "";
            bool isValid = true;

            /* Validation of Email */
            bool EmailMatch = Regex.IsMatch(txtUserName.Text.Trim(), @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z");
            // Input is trimmed first; the pattern lists only lowercase letters and no IgnoreCase
            // option is passed, so an address with capitals does not match.
            if (!EmailMatch)
            {
                strValidationResult = strValidationResult + "Please Enter a valid Email Address" + System.Environment.NewLine;
                isValid = false;
            }

            // Failing checks accumulate into one message, each on its own line, so the user sees
            // every problem at once.
            if (!(txtPassword.Text.Trim().Length > 0))
            {
                strValidationResult = strValidationResult + "Please Enter Password." + System.Environment.NewLine;
                isValid = false;
            }

            if (!(txtEventID.Text.Trim().Length > 0))
            {
                strValidationResult = strValidationResult + "Please Enter Event ID." + System.Environment.NewLine;
                isValid = false;
            }

            // Accepts only digits and hyphens. An empty ID also matches here, so it is reported
            // only by the check above, while "12-A" adds the numbers-only message.
            if (!Regex.IsMatch(txtEventID.Text.Trim(), "^[0-9-]*$"))
            {
                strValidationResult = strValidationResult + "Please Enter Numbers only.";
                isValid = false;
            }

            if (isValid == false)
            {
                MessageBox.Show(strValidationResult, "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Only status "1" lets the request go ahead; otherwise the returned message is
                // shown and the login panel stays visible.
                DMResult result = Misc.CheckConnection();
                if (result.status == "1")
                {
                    PnlLogin.Visible = false;
                    PnlLoader.Visible = true;
                    ShowMessage("Please Wait...", MessageType.Loading);
                    PnlLoader.Location = new Point(0, 0);
                    // Values are trimmed here, so the password that is sent and later saved has no
                    // leading or trailing spaces.
                    bgWorkerLoginRequest.RunWorkerAsync(new[] { txtUserName.Text.Trim(), txtPassword.Text.Trim(), txtEventID.Text.Trim() });
                }
                else
                {
                    MessageBox.Show(result.message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        private void ShowMessage(string strMessage, MessageType messageType)
        {
            // The worker thread may call this; Invoke re-runs the method on the UI thread and
            // blocks until it returns.
            if (lblPleaseWait.InvokeRequired)
            {
                lblPleaseWait.Invoke(new MessageDelegate(ShowMessage), new object[] { strMessage, messageType });
            }
            else
            {


                if (messageType == MessageType.Loading)
                {
                    PBMessage.Image = Resources.loader;
                    lblPleaseWait.Text = strMessage;
                    lblPleaseWait.ForeColor = Color.Black;
                }
                else if (messageType == MessageType.Error)
                {
                    PBMessage.Image = Resources.Trans_notics;
                    lblPleaseWait.Text = strMessage;
                    lblPleaseWait.ForeColor = Color.Red;
                }
                else if (messageType == MessageType.Success)
                {

                    PBMessage.Image = Resources.Trans_notics;
                    lblPleaseWait.Text = strMessage;
                    lblPleaseWait.ForeColor = Color.Green;
                    // Success closes the form, which ends Application.Run in Program.
                    this.Close();
                }
                else
                {
                    PBMessage.Image = Resources.Trans_notics;
                    lblPleaseWait.Text = strMessage;
                    lblPleaseWait.ForeColor = Color.YellowGreen;
                }

                // Forces an immediate repaint so the new text and image appear at once.
                this.Refresh();
            }
        }

        /// <summary>
        /// Returns from the loader to the input panel. The worker's exception path also calls this
        /// through Invoke with null arguments, which this handler never reads.
        /// </summary>
        private void lbLoadingBack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Text = "Login";
            PnlLoader.Visible = false;
            PnlLogin.Visible = true;
            PnlLogin.Location = new Point(0, 0);
            this.Refresh();  
        }

        private void txtEventID_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the event ID box submits the same way as the Sign In button.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    LoginUser();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }

            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so every control change is marshalled with Invoke; only
        /// DoWork is wired, so success and failure are both handled here.
        /// </summary>
        private void bgWorkerLoginRequest_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //use the remote service to check username password (e.Argument: email, password, event ID, read on the UI thread)
                string[] login = (string[])e.Argument;
                string srvlogin = SERVICE_BASE_URL + "badgeAdminUserLogin";
                NameValueCollection values = new NameValueCollection { { "email", login[0] }, { "password", login[1] }, { "event_code", login[2] } };

                byte[] bytes = null;
                using (WebClient webClient = new WebClient())
                {
                    // Service credentials travel as request headers, while the user's credentials
                    // go in the form body.
                    webClient.Headers.Add("username", Misc.SERVICE_BASE_USER_NAME);
                    webClient.Headers.Add("password", Misc.SERVICE_BASE_PASSWORD);
                    // UploadValues sends the collection as a URL-encoded form POST and returns the
                    // raw response body.
                    bytes = webClient.UploadValues(srvlogin, values);
                }
                string jsonstr = Encoding.UTF8.GetString(bytes);

                // A body that is not JSON throws here and lands in the catch, which restores the
                // login panel.
                JObject JsonData = JObject.Parse(jsonstr);

                // If the status key is missing, GetValue returns null and ToString throws, which
                // also reaches the catch.
                if (JsonData.GetValue("status").ToString() == "1")
                {

                    string userinfolist = JsonData.GetValue("user_info").ToString();

                    // Last_Login is stamped now, so the constructor's two-day prefill window
                    // starts from this login.
                    Settings.Default["UserInfo"] = jsonstr;
                    Settings.Default["Current_EventID"] = login[2];
                    // Encrypted with DPAPI for the current Windows user, matching the Unprotect
                    // call in the constructor.
                    Settings.Default["Current_Pass"] = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(login[1]), null, DataProtectionScope.CurrentUser));
                    Settings.Default["Current_Email"] = login[0];
                    Settings.Default["Last_Login"] = DateTime.Now.ToString();
                    Settings.Default["Current_IP"] = JsonData.GetValue("ip_address").ToString();
                    // Saving before the form closes puts the values on disk before Program moves
                    // on.
                    Settings.Default.Save();
                   this.Invoke((MethodInvoker)(() =>
                    {
                        // The flag must be set before Close so Program.Main sees it once
                        // Application.Run returns.
                        Program.OpenServerFormOnClose = true;
                        this.Close();
                    }));
                    

                }
                else
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.Text = "Login";
                        PnlLoader.Visible = false;
                        PnlLogin.Visible = true;
                        PnlLogin.Location = new Point(0, 0);
                        this.Refresh();
                    }));
                    // Shown after the panels are restored, using the server's own message text.
                    MessageBox.Show(JsonData.GetValue("message").ToString());
                }
            }
            catch (Exception ex)
            {
                // Reuses the Back link handler to restore the input panel before the error is
                // reported.
                this.Invoke((MethodInvoker)(() => lbLoadingBack_LinkClicked(null, null)));
                MessageBox.Show("Error: " + ex.Message);
            }
        }
    }
}
