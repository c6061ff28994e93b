/*
 * CheckConnection opens a TCP connection to the host and port of the configured ServiceURL. It
 * returns a DMResult whose status string is "1" on success, or "0" with a message.
 */
using System;
using System.Net.Sockets;
using ClientServer.Properties;

namespace ClientServer.Classes
{
    public class DMResult
    {
        public string status { get; set; }
        public string message { get; set; }
    }

    public static class Misc
    {
        /// <summary>
        /// Read once from Settings.Default when the class is first used; later settings changes do
        /// not update these fields.
        /// </summary>
        public static string SERVICE_BASE_USER_NAME = Settings.Default.ServiceUserName;
        public static string SERVICE_BASE_PASSWORD = Settings.Default.ServicePassword;

        /// <summary>
        /// Checks that the sign-in service's address answers.
        /// </summary>
        public static DMResult CheckConnection()
        {
            Uri uri = new Uri(Settings.Default.ServiceURL);
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // Wait returns false if the connection has not finished within 5000 ms. A
                    // connection error raises an exception that the empty catch absorbs, so both
                    // cases end in the failure result.
                    if (client.ConnectAsync(uri.Host, uri.Port).Wait(5000))
                    {
                        return new DMResult { status = "1", message = "" };
                    }
                }
            }
            catch (Exception)
            {

            }
            return new DMResult { status = "0", message = "Cannot reach the sign-in service at " + uri.GetLeftPart(UriPartial.Authority) + "." };
        }
    }
}
