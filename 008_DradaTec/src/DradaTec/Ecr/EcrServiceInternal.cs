/*
 * Runs the request and reply exchange with the terminal over a TCP comm service. Each outgoing
 * message is framed, sent and guarded by one shared timer that resends it on expiry, while
 * incoming bytes are buffered until a whole reply can be cut out and parsed. _state records what
 * the last request is waiting for, and processBuffer uses it to decide whether an ACK or hold
 * reply starts the next, longer wait. Results leave through one event per reply type.
 */
using DradaTec.Other;
using System;
using System.Collections.Generic;
using System.Timers;

namespace DradaTec.Ecr
{
    public class EcrServiceInternal
    {
        private IEcrCommService _commService = null;

        public event EventHandler<EcrMessageRecv> OnAckMessage;
        public event EventHandler<EcrMessageRecv> OnHoldMessage;
        public event EventHandler<EcrMessageRecv> OnErrorMessage;
        public event EventHandler<EcrMessageRecv> OnTransactionMessage;
        public event EventHandler<EcrMessageRecv> OnCancelCurrentTransactionMessage;
        public event EventHandler<EcrMessageRecv> OnCardDataMessage;
        public event EventHandler<EcrMessageSend> OnTimeoutMaxed;
        public event EventHandler<EcrMessageRecv> OnDataReceived;

        private Timer _timer = new Timer();
        private EcrMessageSend _lastSentMessage = null;
        /// <summary>
        /// Wait times in milliseconds, used as Timer.Interval: 5 s for the first reply, 30 s for a
        /// cancel outcome, 60 s for a transaction outcome after a hold.
        /// </summary>
        private int _shortWaitTime = 5000;
        private int _midWaitTime = 30000;
        private int _longWaitTime = 60000;
        private int _retryCurrent = 0;
        private int _retryCount = 3;
        private EcrEnumCommState _state = EcrEnumCommState.READY;
        Dictionary<string, string> _commSettings = new Dictionary<string, string>();

        /// <summary>
        /// Nothing connects until Start; the endpoint reaches the comm service as the deviceIp and
        /// devicePort settings entries.
        /// </summary>
        public EcrServiceInternal(EcrPublicConfig config)
        {
            _commSettings.Add("deviceIp", config.networkIp);
            _commSettings.Add("devicePort", config.networkPort.ToString());
            /** Setup communication service **/
            _commService = new EcrCommTcpService();
            _commService.settings = _commSettings;
            _commService.OnDataReceived += commServiceOnDataReceived;
            _commService.OnException += commServiceOnException;
            /** Setup timer to handle waiting for messages **/
            _timer.Elapsed += _timerOnElapsed;
        }

        public bool Start()
        {
            _commService.Start();
            return true;
        }

        public bool Stop()
        {
            _commService.Stop();
            return true;
        }

        public bool SendACK()
        {
            EcrMessageSend msg = new EcrMessageSend();
            msg.messageType = EcrEnumSendType.ACK;
            return Send(msg, false);
        }

        // USED
        public bool SendTransactionPublic(EcrPublicTransactionMessage ptm)
        {
            int financeId = 978; // EUR
            int amount = ptm.amount;
            EcrMessageSend msg = new EcrMessageSend();
            msg.messageType = EcrEnumSendType.TRANSACTION;
            // The caller's amount is sent unchanged with exponent "+0"; printReceip maps to
            // printerFlag 1 or 0.
            msg.transactionData = new EcrMessageSendTransaction()
            {
                transactionAmount1 = amount,
                amountExponent = "+0",
                amountCurrency = financeId,
                printerFlag = ptm.printReceip ? 1 : 0
            };
            // If both isSale and isRefund are true, the refund check runs last and wins.
            if (ptm.isSale)
                msg.transactionData.transactionType = EcrEnumTransactionType.SALE;
            if (ptm.isRefund)
                msg.transactionData.transactionType = EcrEnumTransactionType.REFUND;
            _retryCurrent = 0;
            var result = Send(msg);
            _state = EcrEnumCommState.SENT_TRANSACTION_WAIT_FOR_HOLD;
            // Send has already started the timer with the Interval left from before; setting
            // Interval on a running System.Timers.Timer restarts the countdown, so the hold wait
            // is 5000 ms from here.
            _timer.Interval = _shortWaitTime;
            return result;
        }

        // USED
        public bool SendTransactionCancelCurrent()
        {
            EcrMessageSend msg = new EcrMessageSend();
            _state = EcrEnumCommState.SENT_TRANSACTION_CANCEL_CURRENY_WAIT_FOR_ACK;
            msg.messageType = EcrEnumSendType.CANCEL_CURRENT_TRANSACTION;
            msg.cancelCurrentTransaction = new EcrMessageSendCancelCurrentTransaction(); ;
            _timer.Interval = _shortWaitTime;
            _retryCurrent = 0;
            var result = Send(msg);
            return result;
        }

        /// <summary>
        /// Each new request starts with _retryCurrent at 0; each timer elapse adds one and resends,
        /// and when it reaches _retryCount (3) Send raises OnTimeoutMaxed with the last message and
        /// returns false without sending. So one send and two resends go out before the third
        /// elapse reports the timeout. _retryCurrent also returns to 0 in processBuffer.
        /// </summary>
        private bool Send(EcrMessageSend msg, bool startTimer = true)
        {
            if (_retryCurrent >= _retryCount)
            {
                // Maxed out retries!
                _state = EcrEnumCommState.TIMEOUTMAX;
                OnTimeoutMaxed?.Invoke(this, _lastSentMessage);
                return false;
            }
            _lastSentMessage = msg;
            var data = msg.GetMessageBytes();
            EcrUtils.PrintByteArray(data, ConsoleColor.Red);
            if (startTimer)
                _timer.Start();
            return _commService.SendData(data);
        }

        /// <summary>
        /// Stops the timer, reconnects the comm service and returns to READY; _retryCurrent and
        /// _lastSentMessage are kept.
        /// </summary>
        public void Reset()
        {
            _timer.Stop();
            Stop();
            Start();
            _state = EcrEnumCommState.READY;
        }

        /// <summary>
        /// The timer is stopped before resending and Send starts it again, so only one countdown
        /// runs per resend.
        /// </summary>
        private void _timerOnElapsed(object sender, ElapsedEventArgs e)
        {
            _retryCurrent++;
            _timer.Stop();
            Send(_lastSentMessage);
        }

        private byte[] _receiveBuffer = System.Array.Empty<byte>();
        private void commServiceOnDataReceived(object sender, byte[] data)
        {
            EcrUtils.PrintByteArray(data, ConsoleColor.Green);
            /* Add existing buffer data */
            int length = _receiveBuffer.Length + data.Length;
            byte[] combinedData = new byte[length];
            System.Array.Copy(_receiveBuffer, combinedData, _receiveBuffer.Length);
            System.Array.Copy(data, 0, combinedData, _receiveBuffer.Length, data.Length);
            _receiveBuffer = combinedData;
            /* Analysis */
            // Check if received data is ACK
            if (length >= 30 && _receiveBuffer[0] == AsciiControlCodes.ACK)
            {
                // When at least 30 bytes are buffered and the first is 0x06, those first 30 bytes
                // are handed on as one ACK reply; a shorter buffer starting with 0x06 waits for
                // more data. Bytes after those 30 stay buffered and go through the framed-message
                // check below in this same call.
                byte[] ackData = new byte[30];
                System.Array.Copy(_receiveBuffer, ackData, 30);
                processBuffer(ackData);
                // Check for extra data
                if (length > 30)
                {
                    // We have extra data after ACK, push it into buffer and check next iteration

                    byte[] overflow = new byte[length - 30];
                    System.Array.Copy(_receiveBuffer, 30, overflow, 0, length - 30);
                    _receiveBuffer = overflow;
                }
                else
                {
                    // We have all data, reset buffer and return
                    _receiveBuffer = System.Array.Empty<byte>();
                    return;
                }
            }
            int buffLen = _receiveBuffer.Length;
            // A framed reply ends at the first 0x03 plus one LRC byte, so a frame is taken only
            // when 0x03 is past index 0 and a byte follows it. Example: buffer 02 41 03 42 gives
            // eotIndex 2, and 3 < 4, so all 4 bytes are extracted; 02 41 03 alone waits for the
            // LRC.
            int eotIndex = System.Array.IndexOf(_receiveBuffer, AsciiControlCodes.ETX);
            // Check if end of transmission (EOT) is received or not
            if (eotIndex > 0 && eotIndex + 1 < buffLen) // Do not start at 0 (STX) and do not end at last possible index
            {
                byte[] extractedData = new byte[eotIndex + 2];
                System.Array.Copy(_receiveBuffer, extractedData, eotIndex + 2);
                processBuffer(extractedData);
                // Do we still have more data in the buffer, if so push it and try again
                if (buffLen > eotIndex + 2)
                {
                    // Only one frame is taken per call; leftover bytes wait until the next data
                    // arrives.
                    byte[] overflow = new byte[buffLen - (eotIndex + 2)];
                    System.Array.Copy(_receiveBuffer, eotIndex + 2, overflow, 0, buffLen - (eotIndex + 2));
                    _receiveBuffer = overflow;
                }
                else
                {
                    _receiveBuffer = System.Array.Empty<byte>();
                }
            }
        }

        /// <summary>
        /// Transport exceptions are raised as an ordinary error reply with identifier 999 and the
        /// exception text, so OnErrorMessage listeners handle both the same way.
        /// </summary>
        private void commServiceOnException(object sender, string error)
        {
            _state = EcrEnumCommState.READY;
            OnErrorMessage?.Invoke(this, new EcrMessageRecv()
            {
                messageType = EcrEnumRecvType.ERROR,
                errorData = new EcrMessageRecvError()
                {
                    identifier = 999,
                    displayMessage = error
                }
            });
        }

        /// <summary>
        /// Every parsed reply first clears the retry count and stops the timer; only the two
        /// waiting transitions below restart it, so replies that end an exchange leave no timer
        /// running.
        /// </summary>
        private void processBuffer(byte[] data)
        {
            EcrMessageRecv m = EcrMessageRecv.Parse(data);
            _retryCurrent = 0;
            _timer.Stop();
            switch (m.messageType)
            {
                case EcrEnumRecvType.ACK:
                    // Only after a cancel request does an ACK start the 30000 ms wait for the
                    // cancel outcome; in other states it just raises OnAckMessage.
                    if (_state == EcrEnumCommState.SENT_TRANSACTION_CANCEL_CURRENY_WAIT_FOR_ACK)
                    {
                        _state = EcrEnumCommState.SENT_TRANSACTION_CANCEL_CURRENY_WAIT_FOR_OUTCOME;
                        _timer.Interval = _midWaitTime;
                        _timer.Start();
                    }
                    OnAckMessage?.Invoke(this, m);
                    break;
                case EcrEnumRecvType.HOLD:
                case EcrEnumRecvType.EXTENDED_HOLD:
                    // The first hold after a transaction request starts the 60000 ms outcome wait;
                    // later holds leave the state as it is and the timer stopped. Every hold is
                    // acknowledged before listeners hear of it.
                    if (_state == EcrEnumCommState.SENT_TRANSACTION_WAIT_FOR_HOLD)
                    {
                        _state = EcrEnumCommState.SENT_TRANSACTION_WAIT_FOR_OUTCOME;
                        _timer.Interval = _longWaitTime;
                        _timer.Start();
                    }
                    SendACK();
                    OnHoldMessage?.Invoke(this, m);
                    break;
                case EcrEnumRecvType.ERROR:
                case EcrEnumRecvType.EXTENDED_ERROR:
                    _state = EcrEnumCommState.READY;
                    SendACK();
                    OnErrorMessage?.Invoke(this, m);
                    break;
                case EcrEnumRecvType.TRANSACTION:
                    _state = EcrEnumCommState.READY;
                    SendACK();
                    OnTransactionMessage?.Invoke(this, m);
                    break;
                case EcrEnumRecvType.CANCEL_CURRENT_TRANSACTION:
                    _state = EcrEnumCommState.READY;
                    SendACK();
                    OnCancelCurrentTransactionMessage?.Invoke(this, m);
                    break;
                // Card data and unrecognised replies return to READY without sending an ACK.
                case EcrEnumRecvType.CARD_DATA:
                    _state = EcrEnumCommState.READY;
                    OnCardDataMessage?.Invoke(this, m);
                    break;
                default:
                    _state = EcrEnumCommState.READY;
                    OnDataReceived?.Invoke(this, m);
                    break;
            }
        }
    }
}
