/*
 * Drives the Windows Forms client end to end. The first test starts a local Python sign-in
 * service, fills in and submits the login form from inside its own message loop, and then checks
 * the saved settings. The second test shows the server form and checks that the back end answers
 * at its configured URL while the form is open and stops answering once it closes. Both tests wait
 * through WaitFor, which keeps pumping window messages between tries, and both write to the shared
 * Settings.Default.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ClientServer.Classes;
using ClientServer.Properties;
using Xunit;

namespace ClientServer.Desktop.Tests
{
    public class DesktopTests
    {
        /// <summary>
        /// Five levels above the test assembly folder, which the tests expect to be the repository
        /// root. The script path and the "src" back-end folder are both resolved against it.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));

        [Fact]
        public void GoodSignInSavesSettingsAndOpensServerForm()
        {
            // UseShellExecute false with a WorkingDirectory starts the script as a direct child
            // process, so its relative path resolves from Root. Its port argument must match the
            // URL set just below.
            Process stub = Process.Start(new ProcessStartInfo("python3", "stubs/signin-service/signin_service.py 18085") { WorkingDirectory = Root, UseShellExecute = false });
            try
            {
                // The chained assignment points both the stored setting and the form's static base
                // URL at the same local service.
                Settings.Default["ServiceURL"] = LoginForm.SERVICE_BASE_URL = "http://127.0.0.1:18085/";
                // Waits until the connection check reports status "1", at most 600 tries of 100 ms
                // (about a minute), so the form never opens before the service listens.
                Assert.True(WaitFor(() => Misc.CheckConnection().status == "1"));
                LoginForm form = new LoginForm();
                // Filling the fields and clicking inside Shown runs the sign-in within the message
                // loop that Application.Run starts below.
                form.Shown += (s, e) =>
                {
                    form.Controls.Find("txtUserName", true)[0].Text = "operator@example.com";
                    form.Controls.Find("txtPassword", true)[0].Text = "secret";
                    form.Controls.Find("txtEventID", true)[0].Text = "1001";
                    ((Button)form.Controls.Find("btnNewLogin", true)[0]).PerformClick();
                };
                // After 30 seconds the timer closes the form, so Application.Run returns even if
                // the sign-in never closes the form itself.
                new System.Windows.Forms.Timer { Interval = 30000, Enabled = true }.Tick += (s, e) => form.Close();
                Application.Run(form);
            }
            finally
            {
                // Runs in finally so the Python process is stopped even if the form's loop throws.
                stub.Kill();
            }
            Assert.True(Program.OpenServerFormOnClose);
            // Rereads the stored settings, so the assertions check what was persisted and not only
            // the in-memory values.
            Settings.Default.Reload();
            Assert.Equal("operator@example.com", Settings.Default.Current_Email);
            Assert.True(DateTime.Now - Convert.ToDateTime(Settings.Default.Last_Login) < TimeSpan.FromMinutes(1));
            Assert.Contains("Opérateur", Settings.Default.UserInfo);
            // The password is kept protected, and still fills the next sign-in.
            Assert.DoesNotContain("secret", Settings.Default.Current_Pass);
            // A fresh form reads the stored password back and shows it in plain text in its
            // password box.
            using (LoginForm next = new LoginForm())
            {
                Assert.Equal("secret", next.Controls.Find("txtPassword", true)[0].Text);
            }
        }

        [Fact]
        public void ServerFormRunsTheBackEndUntilClosed()
        {
            string url = "http://127.0.0.1:15080/";
            // The back end is started from Root/src and is expected to answer at port 15080.
            Settings.Default["BackEndDir"] = Path.Combine(Root, "src");
            Settings.Default["BackEndURL"] = url;
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.True(WaitFor(() => Answers(url)));
                form.Close();
            }
            // By now the form has been closed and disposed, so a live response here means the back
            // end outlived it.
            Assert.False(Answers(url));
        }

        /// <summary>
        /// Any HTTP reply counts as "up", including an error status such as 404, because a
        /// WebException that carries a Response still came from a server. Only a failure with no
        /// response, such as a refused connection, returns false. Other exception types are not
        /// caught.
        /// </summary>
        static bool Answers(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadString(url);
                }
                return true;
            }
            catch (WebException e)
            {
                return e.Response != null;
            }
        }

        /// <summary>
        /// Tries up to 600 times, 100 ms apart (about 60 s). Application.DoEvents lets a form shown
        /// on this thread keep handling messages while the test waits.
        /// </summary>
        static bool WaitFor(Func<bool> ok)
        {
            for (int i = 0; i < 600; i++)
            {
                if (ok())
                {
                    return true;
                }
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return false;
        }
    }
}
