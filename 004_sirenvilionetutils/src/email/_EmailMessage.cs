/*
 * Defines the dispatch interface COM clients use to fill a message. They add or clear recipients
 * and attachments only through methods, because the generic List properties are hidden from COM
 * and serve .NET callers such as EmailSend.
 */
namespace si.renvilio.net.utils.email
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("D3B6ADA9-B9C7-44A4-9DE1-5B2C02984F33"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EmailMessage
    {
        [DispId(100)]
        _EmailContact fromEmailContact { get; set; }

        [DispId(110)]
        bool toEmailContactAdd(_EmailContact emailContact);

        [DispId(112)]
        bool toEmailContactsClear();

        [ComVisible(false)]
        List<_EmailContact> toEmailContactList { get; }

        [DispId(200)]
        string subject { get; set; }

        [DispId(250)]
        bool isBodyHtml { get; set; }

        [DispId(252)]
        string body { get; set; }

        [DispId(300)]
        bool attachementAdd(string file);

        [DispId(302)]
        bool attachementsClear();

        [ComVisible(false)]
        List<string> attachementList { get; }
    }
}
