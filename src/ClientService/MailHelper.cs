using System.Net.Mail;
using Microsoft.Extensions.Configuration;

namespace ClientService
{
    /// <summary>Sends a message through the SMTP server of the "Smtp" settings (Host, Port, From).</summary>
    public static class MailHelper
    {
        public static async Task Send(IConfiguration configuration, string to, string subject, string body)
        {
            var smtp = configuration.GetSection("Smtp");
            using var client = new SmtpClient(smtp["Host"], int.Parse(smtp["Port"] ?? "25"));
            await client.SendMailAsync(new MailMessage(smtp["From"], to, subject, body));
        }
    }
}
