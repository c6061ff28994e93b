/*
 * Runs the back end as a child `dotnet` process while the form is open. On load it starts the
 * configured DLL on the configured URL and streams each line the process writes to stdout or
 * stderr into the output box. On closing it kills that process. The `backEnd` field links load to
 * closing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ClientServer.Properties;

namespace ClientServer
{
    public partial class Form1 : Form
    {
        private Process backEnd;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                //run the back end of this repository: dotnet <built dll> --urls URL
                Process process = new Process();
                // The DLL path is quoted so that a path with spaces stays one argument. The
                // working directory is resolved against the application's base directory. Output
                // can only be redirected when `UseShellExecute` is false.
                process.StartInfo = new ProcessStartInfo("dotnet", "\"" + Settings.Default.BackEndDll + "\" --urls " + Settings.Default.BackEndURL)
                {
                    WorkingDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.BackEndDir)),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                // Both streams feed the same handler, so errors and normal output appear together
                // in the box.
                process.OutputDataReceived += backEnd_DataReceived;
                process.ErrorDataReceived += backEnd_DataReceived;
                process.Start();
                // `backEnd` is set only after `Start` succeeds. If `Start` throws, closing finds
                // null and skips the kill.
                backEnd = process;
                backEnd.BeginOutputReadLine();
                backEnd.BeginErrorReadLine();
                lblAddress.Text = "Back end: " + Settings.Default.BackEndURL;
            }
            catch (Exception ex)
            {
                // A failed start, such as `dotnet` not being found, is shown in the box instead of
                // ending the load.
                txtOutput.AppendText("Error: " + ex.Message + Environment.NewLine);
            }
        }

        private void backEnd_DataReceived(object sender, DataReceivedEventArgs e)
        {
            try
            {
                if (e.Data != null)
                {
                    // The events arrive off the UI thread, so the append is marshalled through
                    // `BeginInvoke`. A null `Data` marks the end of a stream.
                    this.BeginInvoke((MethodInvoker)(() => txtOutput.AppendText(e.Data + Environment.NewLine)));
                }
            }
            catch (Exception)
            {

            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backEnd != null && !backEnd.HasExited)
            {
                backEnd.Kill();
                // Waiting after `Kill` lets the form close only once the child process has
                // actually ended.
                backEnd.WaitForExit();
            }
        }
    }
}
