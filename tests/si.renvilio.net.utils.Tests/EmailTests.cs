/*
 * Checks the two e-mail APIs. EmailService collects sender, recipients, subject, an HTML template
 * with parameters and a file attachment, then either sends over SMTP or saves an .eml draft.
 * EmailSend with an EmailMessage only writes the message file. The SMTP test starts aiosmtpd with
 * its Maildir handler on a free loopback port and reads the delivered file back with MimeKit.
 * AssertMessage checks each parsed message for sender, recipients, subject and the decoded
 * attachment.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using MimeKit;
using si.renvilio.net.utils.email;
using Xunit;

// The e-mail jobs: SMTP send into Debian's aiosmtpd (its Maildir handler) on 127.0.0.1, and the
// .eml files of both APIs.
public class EmailTests : IDisposable
{
    /// <summary>
    /// One folder per test instance, since xUnit builds one instance per test. It holds the
    /// attachment and all output, and Dispose deletes it.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "emailtests-" + Guid.NewGuid());
    readonly string attachment;

    public EmailTests()
    {
        Directory.CreateDirectory(dir);
        attachment = Path.Combine(dir, "racun.txt");
        File.WriteAllText(attachment, "Racun 42");
    }

    public void Dispose() => Directory.Delete(dir, true);

    EmailService NewService()
    {
        var mail = new EmailService();
        mail.emailFrom = new EmailContactModel { address = "erp@example.si", name = "ERP" };
        mail.emailToAdd(new EmailContactModel { address = "kupec@example.si", name = "Kupec" });
        mail.messageSubject = "Racun 42";
        // HTML_BASIC is filled from TITLE and CONTENT. The SMTP and .eml tests expect the CRLF in
        // CONTENT to appear as </br> in the body.
        mail.messageTemplate = (int)EmailTemplateEnum.HTML_BASIC;
        mail.messageParamaterAdd(new EmailParameterModel { code = "TITLE", value = "Pozdravljeni" });
        mail.messageParamaterAdd(new EmailParameterModel { code = "CONTENT", value = "vrstica 1\r\nvrstica 2" });
        mail.messageAttachementAdd(new EmailAttachementModel { name = "racun.txt", fullPath = attachment });
        return mail;
    }

    /// <summary>
    /// Binding port 0 lets the OS pick a free port. The listener is stopped before the port is
    /// used, so nothing listens on it until a server is started there.
    /// </summary>
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static void AssertMessage(MimeMessage m, string from, string to, string subject)
    {
        Assert.Equal(from, ((MailboxAddress)m.From.Single()).Address);
        Assert.Equal(to, string.Join(",", m.To.Mailboxes.Select(x => x.Address)));
        Assert.Equal(subject, m.Subject);
        var part = (MimePart)m.Attachments.Single();
        Assert.Equal("racun.txt", part.FileName);
        var content = new MemoryStream();
        // DecodeTo undoes the attachment's transfer encoding, so the original file bytes are
        // compared.
        part.Content.DecodeTo(content);
        Assert.Equal("Racun 42", System.Text.Encoding.UTF8.GetString(content.ToArray()));
    }

    [Fact]
    public void MailSendSmtpDeliversTheFilledTemplateAndAttachment()
    {
        int port = FreePort();
        string maildir = Path.Combine(dir, "maildir");
        var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
            $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox {maildir}") { UseShellExecute = false });
        try
        {
            // Tries to connect every 100 ms until the server accepts. After 20 s the exception
            // filter no longer holds, and the SocketException fails the test.
            for (var until = DateTime.Now.AddSeconds(20); ; Thread.Sleep(100))
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) when (DateTime.Now < until) { }

            var mail = NewService();
            Assert.True(mail.mailSendSmtp(new EmailSmtpModel { server = "127.0.0.1", port = port }), mail.errorExtra());

            // aiosmtpd's Mailbox handler stores each message as one file in the Maildir's new
            // folder and adds the envelope recipient as X-RcptTo.
            var m = MimeMessage.Load(Directory.GetFiles(Path.Combine(maildir, "new")).Single());
            Assert.Equal("kupec@example.si", m.Headers["X-RcptTo"]);
            AssertMessage(m, "erp@example.si", "kupec@example.si", "Racun 42");
            Assert.Contains("<title>Pozdravljeni</title>", m.HtmlBody);
            Assert.Contains("<td>vrstica 1</br>vrstica 2</td>", m.HtmlBody);
            Assert.DoesNotContain("[%", m.HtmlBody);
            Assert.Equal(0, mail.errorCode());
        }
        finally { server.Kill(); server.WaitForExit(5000); }
    }

    [Fact]
    public void MailSendSmtpToAClosedPortSetsTheErrorFields()
    {
        var mail = NewService();
        Assert.False(mail.mailSendSmtp(new EmailSmtpModel { server = "127.0.0.1", port = FreePort() }));
        // With nothing listening, the send reports GeneralFailure and fills the message and extra
        // text; errorClean resets them.
        Assert.Equal((int)System.Net.Mail.SmtpStatusCode.GeneralFailure, mail.errorCode());
        Assert.NotEmpty(mail.errorMessage());
        Assert.NotEmpty(mail.errorExtra());

        mail.errorClean();
        Assert.Equal(0, mail.errorCode());
        Assert.Equal("", mail.errorMessage());
    }

    [Fact]
    public void MailSaveEmlWritesAnUnsentDraftAndRemovesThePickupFolder()
    {
        var path = NewService().mailSaveEml(dir);

        Assert.Equal(dir, Path.GetDirectoryName(path));
        Assert.Equal(".eml", Path.GetExtension(path));
        // The saved file sits directly in dir and no subfolder is left behind; the X-Unsent 1
        // header marks it as a draft.
        Assert.Empty(Directory.GetDirectories(dir));
        var m = MimeMessage.Load(path);
        Assert.Equal("1", m.Headers["X-Unsent"]);
        AssertMessage(m, "erp@example.si", "kupec@example.si", "Racun 42");
        Assert.Contains("<td>vrstica 1</br>vrstica 2</td>", m.HtmlBody);
    }

    [Fact]
    public void EmailSendGenerateOnlyWritesTheMessageUnderTempPath()
    {
        var message = new EmailMessage { subject = "Opomin", body = "plain body", isBodyHtml = false };
        message.fromEmailContact = new EmailContact { emailAddress = "erp@example.si", friendlyName = "ERP" };
        message.toEmailContactAdd(new EmailContact { emailAddress = "a@example.si" });
        message.toEmailContactAdd(new EmailContact { emailAddress = "b@example.si", friendlyName = "B" });
        Assert.True(message.attachementAdd(attachment));
        // Adding the same file a second time is refused.
        Assert.False(message.attachementAdd(attachment));

        var path = new EmailSend { tempPath = dir }.SendGenerateOnly(message);

        // SendGenerateOnly returns a path one folder below tempPath.
        Assert.Equal(dir, Path.GetDirectoryName(Path.GetDirectoryName(path)));
        var m = MimeMessage.Load(path);
        AssertMessage(m, "erp@example.si", "a@example.si,b@example.si", "Opomin");
        Assert.Equal("", m.To.Mailboxes.First().Name ?? "");
        Assert.Equal("plain body", m.TextBody.Trim());
    }
}
