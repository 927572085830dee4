/*
 * Builds an email step by step for COM callers and then either sends it over SMTP or writes it out
 * as an .eml file. Setters and the Add and Reset methods edit one EmailMessageModel held in the
 * instance, and mailNew swaps it for an empty one. Both output paths go through
 * generateMailMessage, which turns the model into a MailMessage with an HTML body from
 * EmailTemplateRepository. mailSendSmtp reports failure by returning false and storing a code,
 * message and extra text, which errorCode, errorMessage and errorExtra return until errorClean
 * resets them.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace si.renvilio.net.utils.email
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("297CAEA8-F316-40A9-B9A5-051BA05EFE6D")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EmailService : _EmailService
    {
        /// <summary>
        /// Last failure recorded by mailSendSmtp; a later successful send does not clear it, only
        /// errorClean does.
        /// </summary>
        private int _lastErrorCode = 0;
        private string _lastErrorMessage = string.Empty;
        private string _lastErrorExtra = string.Empty;

        /// <summary>
        /// Draft shared by every setter and send call, so successive sends reuse the same
        /// recipients, parameters and attachments until they are reset or mailNew is called.
        /// </summary>
        private EmailMessageModel emailModel = new EmailMessageModel();

        public _EmailContactModel emailFrom
        {
            get
            {
                return this.emailModel.emailFrom;
            }
            set
            {
                this.emailModel.emailFrom = value;
            }
        }

        public bool emailToAdd(_EmailContactModel emailTo)
        {
            this.emailModel.emailTo.Add(emailTo);
            return true;
        }

        public bool emailToReset()
        {
            this.emailModel.emailTo.Clear();
            return true;
        }

        public int messageTemplate
        {
            get
            {
                return (int)this.emailModel.template;
            }
            set
            {
                // The int is cast without a range check; a value with no case in
                // EmailTemplateRepository.GetTemplate yields an empty template and so an empty
                // body.
                this.emailModel.template = (EmailTemplateEnum)value;
            }
        }

        public string messageSubject
        {
            get
            {
                return this.emailModel.subject;
            }
            set
            {
                this.emailModel.subject = value;
            }
        }

        public bool messageParamaterAdd(_EmailParameterModel parameter)
        {
            this.emailModel.parameters.Add(parameter);
            return true;
        }

        public bool messageParameterReset()
        {
            this.emailModel.parameters.Clear();
            return true;
        }

        public bool messageAttachementAdd(_EmailAttachementModel parameter)
        {
            this.emailModel.attachements.Add(parameter);
            return true;
        }

        public bool messageAttachementReset()
        {
            this.emailModel.attachements.Clear();
            return true;
        }

        public bool mailNew()
        {
            this.emailModel = new EmailMessageModel();
            return true;
        }

        /// <summary>
        /// Returns true on success; when Send throws it returns false and leaves details for the
        /// error accessors. Exceptions from building the message or the client, such as a null
        /// emailFrom, happen outside the try and reach the caller.
        /// </summary>
        public bool mailSendSmtp(_EmailSmtpModel smtp)
        {
            using (MailMessage mailMessage = this.generateMailMessage())
            using (var smtpClient = new SmtpClient(smtp.server, smtp.port))
            {
                smtpClient.EnableSsl = smtp.enableSsl;

                // Credentials are set only when a username is given; otherwise the client's
                // default credential settings are left as they are.
                if (!string.IsNullOrEmpty(smtp.username))
                {
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(smtp.username, smtp.password);
                }

                try
                {
                    smtpClient.Send(mailMessage);
                    return true;
                }
                catch (SmtpFailedRecipientsException ex)
                {
                    this._lastErrorCode = (int)ex.StatusCode;
                    this._lastErrorMessage = ex.Message;
                    this._lastErrorExtra = ex.FailedRecipient;
                }
                catch (SmtpFailedRecipientException ex)
                {
                    this._lastErrorCode = (int)ex.StatusCode;
                    this._lastErrorMessage = ex.Message;
                    this._lastErrorExtra = ex.FailedRecipient;
                }
                catch (SmtpException ex)
                {
                    this._lastErrorCode = (int)ex.StatusCode;
                    this._lastErrorMessage = ex.Message;
                    // Extra holds the inner exception's message, or null when there is no inner
                    // exception.
                    this._lastErrorExtra = ex.InnerException?.Message;
                }
                catch (Exception ex)
                {
                    // int.MaxValue marks a failure that carries no SMTP status; extra gets the
                    // full exception text including the stack trace.
                    this._lastErrorCode = int.MaxValue;
                    this._lastErrorMessage = ex.Message;
                    this._lastErrorExtra = ex.ToString();
                }
                
            }

            return false;
        }

        /// <summary>
        /// Saves the message as an .eml under path and opens it with Process.Start, which hands the
        /// file to whatever the shell associates with that extension; it returns true once that
        /// call returns.
        /// </summary>
        public bool mailSendEml(string path)
        {
            var emlPath = this.mailSaveEml(path);

            emlPath = (emlPath == null) ? "" : emlPath;

            Process.Start(emlPath);
            return true;
        }

        /// <summary>
        /// Writes the message through pickup-directory delivery into a fresh subfolder named by a
        /// new GUID, copies the file produced there to path/&lt;guid&gt;.eml, deletes the subfolder
        /// and returns the .eml path. Example: path C:\out and GUID g give the temporary folder
        /// C:\out\g and the result C:\out\g.eml.
        /// </summary>
        public string mailSaveEml(string path)
        {
            var tmpGuid = Guid.NewGuid().ToString();
            var pickUpdir = System.IO.Path.Combine(path, tmpGuid);

            disk.DiskUtils.DirectoryCreate(pickUpdir);

            using (MailMessage mailMessage = this.generateMailMessage())
            {
                // X-Unsent: 1 marks the saved file as an unsent draft for mail clients that honour
                // the header, so it opens for editing rather than as received mail.
                mailMessage.Headers.Add("X-Unsent", "1");

                using (SmtpClient smtpClient = new SmtpClient())
                {
                    // No server is contacted: pickup-directory delivery only writes the message
                    // into pickUpdir as a file.
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    smtpClient.PickupDirectoryLocation = pickUpdir;
                    smtpClient.EnableSsl = false;

                    smtpClient.Send(mailMessage);
                }
            }

            // The subfolder is new and receives only this call's message, so the first file listed
            // there is that message.
            var pickUpFile = pickupDirectoryFile(pickUpdir);

            var emlFullPath = System.IO.Path.Combine(path, tmpGuid + ".eml");

            System.IO.File.Copy(pickUpFile, emlFullPath);

            // Deleted only after the copy, because pickUpFile lives inside this folder.
            disk.DiskUtils.DirectoryDelete(pickUpdir);

            return emlFullPath;
        }

        public int errorCode()
        {
            return this._lastErrorCode;
        }

        public string errorMessage()
        {
            return this._lastErrorMessage;
        }

        public string errorExtra()
        {
            return this._lastErrorExtra;
        }

        public bool errorClean()
        {
            this._lastErrorCode = 0;
            this._lastErrorMessage = string.Empty;
            this._lastErrorExtra = string.Empty;

            return true;
        }

        /// <summary>
        /// Maps the draft onto a new MailMessage that the caller disposes; the body is always
        /// marked as HTML and comes from filling the chosen template with the parameters.
        /// </summary>
        private MailMessage generateMailMessage()
        {
            MailMessage mailMessage = new MailMessage();
            // emailFrom must be set before sending: a null sender throws here, and MailAddress
            // also throws on an address it cannot parse.
            mailMessage.From = new MailAddress(this.emailModel.emailFrom.address, this.emailModel.emailFrom.name);

            foreach (var recipient in this.emailModel.emailTo)
            {
                mailMessage.To.Add(new MailAddress(recipient.address, recipient.name));
            }

            mailMessage.Subject = this.emailModel.subject;
            mailMessage.IsBodyHtml = true;
            mailMessage.Body = EmailTemplateRepository.BuildFromTemplate(
                this.emailModel.template,
                this.emailModel.parameters
            );

            foreach(var priponka in this.emailModel.attachements)
            {
                // Each Attachment reads the file at fullPath, so a missing file makes this method
                // throw; disposing the MailMessage also disposes its attachments.
                mailMessage.Attachments.Add(new Attachment(priponka.fullPath));
            }

            return mailMessage;
        }

        /// <summary>
        /// Returns the first file listed in path, or an empty string when the folder holds none.
        /// </summary>
        private string pickupDirectoryFile(string path)
        {
            string result = string.Empty;

            var fileList = disk.DiskUtils.FileList(path);
            if (fileList.Count() > 0) result = fileList.First();

            return result;
        }
    }
}
