/*
 * Dispatch interface for building mail step by step. The caller sets the sender, template number
 * and subject, then adds recipients, parameters and attachments, each list with its own Reset
 * call. The message is then sent over SMTP or handled as an .eml file. Failures are read
 * afterwards through the error methods rather than returned.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.email
{
    /// <summary>
    /// Builds one message at a time; errors are read with the error calls.
    /// </summary>
    [ComVisible(true)]
    [Guid("C4BEDE7D-6F8E-41C7-A8DF-3CAF5B2A9380")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EmailService
    {
        [DispId(10)]
        _EmailContactModel emailFrom { get; set; }
        /// <summary>
        /// messageTemplate is an int so that COM callers can pass an EmailTemplateEnum value; for
        /// example 0 selects HTML_BASIC.
        /// </summary>
        [DispId(20)]
        int messageTemplate { get; set; }
        [DispId(30)]
        string messageSubject { get; set; }
        [DispId(100)]
        bool emailToAdd(_EmailContactModel emailTo);
        [DispId(110)]
        bool emailToReset();
        [DispId(120)]
        bool messageParamaterAdd(_EmailParameterModel parameter);
        [DispId(130)]
        bool messageParameterReset();
        [DispId(140)]
        bool messageAttachementAdd(_EmailAttachementModel parameter);
        [DispId(150)]
        bool messageAttachementReset();
        [DispId(160)]
        bool mailNew();
        [DispId(170)]
        bool mailSendSmtp(_EmailSmtpModel smtp);
        [DispId(180)]
        bool mailSendEml(string path);
        /// <summary>
        /// Unlike the other calls, mailSaveEml returns a string and not a bool.
        /// </summary>
        [DispId(190)]
        string mailSaveEml(string path);
        /// <summary>
        /// The error details are methods, not properties: a code, a message and extra text, with
        /// errorClean as the separate call that resets them.
        /// </summary>
        [DispId(200)]
        int errorCode();
        [DispId(210)]
        string errorMessage();
        [DispId(220)]
        string errorExtra();
        [DispId(230)]
        bool errorClean();
    }
}
