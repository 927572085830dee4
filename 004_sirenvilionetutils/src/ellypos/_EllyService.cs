/*
 * Dispatch interface of the payment gateway service. The calls report success as a bool or a
 * returned model, and lastError is where COM callers read the details of a failure.
 */
using System;
using System.Collections.Generic;
using si.renvilio.net.utils.ellypos.ellymodels;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos
{
    /// <summary>
    /// Elly POS gateway: Initialize and Authenticate first, then the payment calls.
    /// </summary>
    [ComVisible(true)]
    [Guid("58EFF055-77FF-4571-8CDE-034B766F0EB2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EllyService
    {
        [DispId(10)]
        string languageIso2 { get; set; }
        /// <summary>
        /// lastError has only a getter, so COM callers can read it but cannot replace it.
        /// </summary>
        [DispId(20)]
        _EllyErrorModel lastError { get; }
        [DispId(100)]
        bool Initialize(EllyConfigModel config);
        [DispId(110)]
        string GenerateIdentifier();
        [DispId(120)]
        bool Authenticate();
        /// <summary>
        /// PaymentStart and PaymentInfo both return the status model, so a started payment and a
        /// later lookup by paymentIdentifier give the same fields.
        /// </summary>
        [DispId(130)]
        EllyPaymentStatusModel PaymentStart(EllyPaymentInfoModel info);
        [DispId(140)]
        EllyPaymentStatusModel PaymentInfo(string paymentIdentifier);
        [DispId(150)]
        bool PaymentResend(string paymentIdentifier);
        [DispId(160)]
        bool PaymentCancel(string paymentIdentifier);
        /// <summary>
        /// PaymentVoid takes its own model with two identifiers and a timeout, while PaymentResend
        /// and PaymentCancel take only a payment id.
        /// </summary>
        [DispId(170)]
        bool PaymentVoid(EllyPaymentVoidModel info);
        [DispId(180)]
        IEnumerable<EllyTerminalModel> TerminalList();
    }
}
