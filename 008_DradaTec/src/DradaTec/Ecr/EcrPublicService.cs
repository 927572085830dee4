/*
 * Exposes the terminal service to COM clients. Start creates one internal service, subscribes to
 * its reply events and connects; the sale, refund and cancel methods then hand requests to it.
 * Each reply it raises becomes either a COM event or an EcrEventMessage in a queue, depending on
 * useEvents, and queued messages are taken one at a time with GetEventMessage. A second Start does
 * nothing until Stop has dropped the internal service.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(_EcrServiceEvents))]
    [Guid("82521AB5-E36A-4CE0-920F-B6FC4520D7D4")]
    [ComVisible(true)]
    [ProgId("Renvilio.EcrPublicService")]
    public class EcrPublicService : _EcrService
    {
        /** Public code which is often used, keep it as simple as possible! **/
        public event EhComEcrVoid MessageAck;
        public event EhComEcrError MessageError;
        public event EhComEcrHold MessageHold;
        public event EhComEcrTransaction MessageTransaction;
        public event EhComEcrTransactionCancel MessageCancelTransaction;
        public event EhComEcrTimeout MessageTimeout;

        private EcrServiceInternal _service = null;
        private ConcurrentQueue<EcrEventMessage> _eventQueue = new ConcurrentQueue<EcrEventMessage>();
        /// <summary>
        /// Chooses between raising COM events and queuing; only StartNoEvents clears it and nothing
        /// sets it back, so an instance once switched to queuing stays that way across Stop and
        /// Start.
        /// </summary>
        private bool useEvents = true;

        public bool Start(EcrPublicConfig config)
        {
            // Returns true without doing anything if already started, so a new config is ignored
            // until Stop.
            if (_service != null) return true;

            _service = new EcrServiceInternal(config); ;
            _service.OnCancelCurrentTransactionMessage += _serviceOnCancelCurrentTransactionMessage;
            _service.OnCardDataMessage += _serviceOnCardDataMessage;
            _service.OnDataReceived += _serviceOnDataReceived;
            _service.OnErrorMessage += _serviceOnErrorMessage;
            _service.OnHoldMessage += _serviceOnHoldMessage;
            _service.OnTransactionMessage += _serviceOnTransactionMessage;
            _service.OnTimeoutMaxed += _serviceOnTimeoutMaxed;
            _service.OnAckMessage += _serviceOnAckMessage;
            // A Start that throws keeps no service, so the next Start connects.
            try { _service.Start(); } catch { _service = null; throw; }

            return true;
        }

        /// <summary>
        /// Clears useEvents before Start; if a service is already running it is kept, and its
        /// replies are queued from now on.
        /// </summary>
        public bool StartNoEvents(EcrPublicConfig config)
        {
            useEvents = false;
            return Start(config);
        }

        /// <summary>
        /// Drops the internal service so the next Start builds a new one; events already queued
        /// stay in the queue.
        /// </summary>
        public bool Stop()
        {
            if (_service != null)
                _service.Stop();
            _service = null;
            return true;
        }

        /// <summary>
        /// Returns the oldest queued event, or null when the queue is empty.
        /// </summary>
        public EcrEventMessage GetEventMessage()
        {
            if (_eventQueue.TryDequeue(out EcrEventMessage message))
            {
                return message;
            }
            return null;
        }

        /// <summary>
        /// Start must have run first, otherwise _service is null and this throws
        /// NullReferenceException. The flags are written onto the caller's own object, and true is
        /// returned whatever the send result.
        /// </summary>
        public bool StartTransactionSale(EcrPublicTransactionMessage data)
        {
            data.isSale = true;
            data.isRefund = false;
            _service.SendTransactionPublic(data);
            return true;
        }

        public bool StartTransactionRefund(EcrPublicTransactionMessage data)
        {
            data.isSale = false;
            data.isRefund = true;
            _service.SendTransactionPublic(data);
            return true;
        }

        public bool StartTransactionCancelCurrent()
        {
            _service.SendTransactionCancelCurrent();
            return true;
        }

        private void _serviceOnDataReceived(object sender, EcrMessageRecv e)
        {
        }

        /// <summary>
        /// The message that ran out of retries is not passed on; clients only get a fixed text.
        /// </summary>
        private void _serviceOnTimeoutMaxed(object sender, EcrMessageSend e)
        {
            if (useEvents)
                MessageTimeout?.Invoke("Timeout maxed");
            else _eventQueue.Enqueue(new EcrEventMessage() { eventType = "Timeout", data = "Timeout maxed" });
        }

        private void _serviceOnTransactionMessage(object sender, EcrMessageRecv e)
        {
            // transactionType 1 maps to isSale and 5 to isRefund, any other type leaves both
            // false. isSuccessfull is set true for every transaction reply, status and
            // transactionState both copy transactionStatus, and cardType comes from creditType.
            EcrPublicTransactionMessage msg = new EcrPublicTransactionMessage()
            {
                amount = e.transactionData.transactionAmount1,
                cardNumber = e.transactionData.cardNumber,
                cardSource = e.transactionData.cardDataSource,
                cardType = e.transactionData.creditType,
                isRefund = e.transactionData.transactionType == 5,
                isSale = e.transactionData.transactionType == 1,
                isSuccessfull = true,
                status = e.transactionData.transactionStatus,
                transactionDate = e.transactionData.transactionDate,
                transactionTime = e.transactionData.transactionTime,
                transactionNumber = e.transactionData.transactionNumber.ToString(),
                transactionState = e.transactionData.transactionStatus
            };
            if (useEvents)
                MessageTransaction?.Invoke(msg);
            else _eventQueue.Enqueue(new EcrEventMessage() { eventType = "Transaction", data = msg });
        }

        private void _serviceOnHoldMessage(object sender, EcrMessageRecv e)
        {
            // An extended hold carries its text in holdExtendedData.
            if (useEvents)
                MessageHold?.Invoke(e.holdData?.displayMessage ?? e.holdExtendedData?.displayMessage);
            else _eventQueue.Enqueue(new EcrEventMessage() { eventType = "Hold", data = e.holdData?.displayMessage ?? e.holdExtendedData?.displayMessage });
        }

        private void _serviceOnErrorMessage(object sender, EcrMessageRecv e)
        {
            // sender is the internal service, so the reported source is its type name; the text is
            // errorData.displayMessage, or errorExtendedData.displayMessage when that is null.
            if (useEvents)
                MessageError?.Invoke(sender.GetType().Name, e.errorData?.displayMessage ?? e.errorExtendedData?.displayMessage);
            else _eventQueue.Enqueue(new EcrEventMessage() { eventType = "Error", data = (e.errorData?.displayMessage ?? e.errorExtendedData?.displayMessage) });
        }

        private void _serviceOnAckMessage(object sender, EcrMessageRecv e)
        {
            if (useEvents)
                MessageAck?.Invoke();
            else _eventQueue.Enqueue(new EcrEventMessage() { eventType = "Ack", data = null });
        }

        private void _serviceOnCardDataMessage(object sender, EcrMessageRecv e)
        {
        }

        private void _serviceOnCancelCurrentTransactionMessage(object sender, EcrMessageRecv e)
        {
            if (useEvents)
                MessageCancelTransaction?.Invoke(e.cancelCurrentTransactionData.responseMessage);
            else _eventQueue.Enqueue(new EcrEventMessage() { eventType = "CancelTransaction", data = e.cancelCurrentTransactionData.responseMessage });
        }
    }
}
