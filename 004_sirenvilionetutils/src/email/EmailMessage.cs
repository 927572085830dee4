/*
 * Collects the parts of one email (sender, recipients, subject, body, HTML flag and attachment
 * paths), which EmailSend reads to build a MailMessage. The constructor creates both lists. COM
 * clients cannot see the List properties, so they change the lists only through the add and clear
 * methods.
 */
namespace si.renvilio.net.utils.email
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("E80DA4C0-7895-4C9E-A4A4-6F3FBEF87A57")]
    public class EmailMessage : _EmailMessage
    {
        private List<_EmailContact> listToEmailContact;
        private List<string> listAttachements;

        public EmailMessage()
        {
            listToEmailContact = new List<_EmailContact>();
            listAttachements = new List<string>();
        }
        public _EmailContact fromEmailContact { get; set; }

        public List<_EmailContact> toEmailContactList
        {
            get { return listToEmailContact; }
        }

        public string subject { get; set; }
        public bool isBodyHtml { get; set; }
        public string body { get; set; }

        public List<string> attachementList
        {
            get { return listAttachements; }
        }

        /// <summary>
        /// Always returns true. Duplicate recipients are kept, and each one becomes its own To
        /// entry.
        /// </summary>
        public bool toEmailContactAdd(_EmailContact emailContact)
        {
            listToEmailContact.Add(emailContact);
            return true;
        }

        public bool toEmailContactsClear()
        {
            listToEmailContact.Clear();
            return true;
        }

        public bool attachementAdd(string file)
        {
            bool result = false;
            // A path already in the list is refused with false. The comparison is ordinal and
            // case-sensitive, so "a.txt" and "A.TXT" are both stored.
            if (listAttachements.Contains(file)) return result;

            listAttachements.Add(file);
            result = true;
            return result;
        }

        public bool attachementsClear()
        {
            listAttachements.Clear();
            return true;
        }
    }
}
