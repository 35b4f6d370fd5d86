using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;

// Sends the site's HTML mails through the SmtpClient that web.config's system.net/mailSettings sets up.
public class Mail
{
    public void SendEmail(string body, string to, string subject)
    {
        MailMessage message = new MailMessage();
        message.To.Add(to);
        message.Subject = subject;
        message.Body = body;
        message.IsBodyHtml = true;
        using (SmtpClient client = new SmtpClient())
        {
            // Mono's SmtpClient reads the host and the from address from the settings, but not how to deliver.
            SmtpSection settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            client.DeliveryMethod = settings.DeliveryMethod;
            client.PickupDirectoryLocation = settings.SpecifiedPickupDirectory.PickupDirectoryLocation;
            client.Send(message);
        }
    }
}
