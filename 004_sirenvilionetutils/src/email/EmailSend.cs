/*
 * Turns an _EmailMessage into a message file and can open it. SendGenerateOnly creates a new
 * GUID-named folder under tempPath and builds a MailMessage. SmtpClient then writes the message
 * into that folder as a pickup file, with no network delivery. The file's path is found by listing
 * the folder. SendWithExecute does all this and then hands the path to the shell. tempPath must be
 * set before either call.
 */
namespace si.renvilio.net.utils.email
{
    using si.renvilio.net.utils.disk;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Mail;
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("70FBDB5D-1913-4B62-B244-6479CD6F99B4")]
    public class EmailSend : _EmailSend
    {
        public string tempPath { get; set; }
        public string SendGenerateOnly(_EmailMessage emailMessage)
        {
            string result = string.Empty;

            // Each call gets its own new folder, so the file written below is the only one in it.
            // That is why pickupDirectoryFile can simply take the first entry.
            string tempPathEmailMessage = generatePath();
            DiskUtils.DirectoryCreate(tempPathEmailMessage);

            using (MailMessage email = generateMailMessage(emailMessage))
            using (SmtpClient smtp = new SmtpClient())
            {
                // With this delivery method, Send writes the message to PickupDirectoryLocation and
                // never connects to a host.
                smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                smtp.PickupDirectoryLocation = tempPathEmailMessage;
                smtp.EnableSsl = false;
                smtp.Send(email);
            }

            string filePath = pickupDirectoryFile(tempPathEmailMessage);

            return filePath;
        }

        public bool SendWithExecute(_EmailMessage emailMessage)
        {
            string tempFilePath = SendGenerateOnly(emailMessage);
            String values = String.Format(@"{0}", tempFilePath);
            // Starting a file path opens the file with the program associated with its extension.
            Process.Start(values);
            return true;
        }



        private string generatePath()
        {
            // Path.Combine throws if tempPath is null. For example, C:\Temp gives C:\Temp\
            // followed by a fresh GUID.
            return Path.Combine(tempPath, Guid.NewGuid().ToString());
        }

        private MailMessage generateMailMessage(_EmailMessage message)
        {
            MailMessage email = new MailMessage();
            email.From = generateMailAddress(message.fromEmailContact);
            message.toEmailContactList.ForEach(x => email.To.Add(generateMailAddress(x)));
            email.Subject = message.subject;
            email.IsBodyHtml = message.isBodyHtml;
            email.Body = message.body;
            // Each Attachment opens its file here, so a missing path fails before anything is
            // written.
            message.attachementList.ForEach(x => email.Attachments.Add(new Attachment(x)));
            return email;
        }

        private MailAddress generateMailAddress(_EmailContact contact)
        {
            MailAddress mail = null;
            // A null or empty display name falls back to the address-only constructor. MailAddress
            // throws on a malformed address.
            if (string.IsNullOrEmpty(contact.friendlyName))
                mail = new MailAddress(contact.emailAddress);
            else
                mail = new MailAddress(contact.emailAddress, contact.friendlyName);
            return mail;
        }

        private string pickupDirectoryFile(string path)
        {
            string filePath = string.Empty;
            IEnumerable<string> fileList = DiskUtils.FileList(path);
            // Leaves the result as an empty string when the folder holds no file.
            if (fileList.Count() > 0)
                filePath = fileList.First();
            return filePath;
        }

        private void executeHiddenCmd(string command)
        {
        }

    }
}
