/*
 * Mutable message draft that EmailService fills through its setters and Add methods; lists start
 * empty rather than null, the template defaults to HTML_BASIC, and emailFrom stays null until set.
 */
using System.Collections.Generic;

namespace si.renvilio.net.utils.email
{
    public class EmailMessageModel
    {
        public _EmailContactModel emailFrom { get; set; } = null;
        public List<_EmailContactModel> emailTo { get; set; } = new List<_EmailContactModel>();

        public EmailTemplateEnum template { get; set; } = EmailTemplateEnum.HTML_BASIC;
        public string subject { get; set; } = "";
        public List<_EmailParameterModel> parameters { get; set; } = new List<_EmailParameterModel>();

        public List<_EmailAttachementModel> attachements { get; set; } = new List<_EmailAttachementModel>();
    }
}
