/*
 * Serves one TCP client on the loopback address. Start listens, waits up to connectTimeout for a
 * single connection, then stops listening and begins an asynchronous read loop. Each chunk read is
 * decoded with code page encodingCode and raised through eReceived on the thread that completes
 * the read, and Send writes text back with the same encoding. The loop ends when a chunk is
 * exactly QUIT, or when the stream ends or fails, in which case QUIT is raised to subscribers.
 * Stop closes the stream and the client.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using si.renvilio.tablelink.misc;

namespace si.renvilio.tablelink.io
{
    class SocketIO
    {
        private TcpListener tcpListener;
        private TcpClient tcpClient;
        private NetworkStream tcpClientStream;
        private byte[] receiveBuffer;

        public event EhStr eReceived;

        private int encodingCode = 1250;
        private int tcpPort = 13242;
        private IPAddress tcpAddress = IPAddress.Loopback;
        private int receiveBufferSize = 10240;

        private int receiveTimeout = 10000;
        private int sendTimeout = 10000;
        private int connectTimeout = 20000;

        public SocketIO()
        {

        }

        /// <summary>
        /// Polls Pending every 25 ms instead of blocking in AcceptTcpClient, so Start returns false
        /// after about 20000 ms with no client. Only the first client is accepted, and the listener
        /// is stopped whether or not one arrived. Returns true only once the first read has been
        /// started.
        /// </summary>
        public bool Start()
        {
            bool lResult = false;

            tcpListener = new TcpListener(tcpAddress, tcpPort);
            tcpListener.Server.ReceiveTimeout = receiveTimeout;
            tcpListener.Server.SendTimeout = sendTimeout;
            try
            {
                tcpListener.Start();

                Stopwatch timer = new Stopwatch();
                timer.Start();
                while (timer.Elapsed < new TimeSpan(0, 0, 0, 0, connectTimeout))
                {
                    if (tcpListener.Pending())
                    {
                        Console.WriteLine("TcpListener: AcceptingTcpClient");
                        tcpClient = tcpListener.AcceptTcpClient();
                        break;
                    }

                    Thread.Sleep(25);
                }
                timer.Stop();
                timer = null;

                if (tcpClient != null)
                {
                    tcpClientStream = tcpClient.GetStream();

                    receiveBuffer = new byte[receiveBufferSize];
                    tcpClientStream.BeginRead(receiveBuffer, 0, receiveBufferSize, new AsyncCallback(tcpClient_BeginReadCallback), null);
                    lResult = true;
                }

                tcpListener.Stop();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            finally
            {
                tcpListener.Stop();
            }

            tcpListener = null;

            return lResult;
        }

        /// <summary>
        /// A read still pending when Stop runs completes in the callback's error path, which raises
        /// QUIT.
        /// </summary>
        public bool Stop()
        {
            if (tcpListener != null)
                tcpListener = null;
            if (tcpClientStream != null)
                tcpClientStream.Close();
            tcpClientStream = null;
            if (tcpClient != null)
                tcpClient.Close();
            tcpClient = null;

            return true;
        }

        /// <summary>
        /// Writes synchronously with no length prefix or delimiter, so the receiver sees only the
        /// raw encoded bytes.
        /// </summary>
        public bool Send(string data)
        {
            if (tcpClient == null)
                return false;

            byte[] sendBytes = Encoding.GetEncoding(encodingCode).GetBytes(data);
            tcpClientStream.Write(sendBytes, 0, sendBytes.Length);
            sendBytes = null;

            return true;
        }

        private void tcpClient_BeginReadCallback(IAsyncResult result)
        {
            int bytesRead = 0;
            try
            {
                bytesRead = tcpClientStream.EndRead(result);
            }
            catch
            {
                bytesRead = 0;
            }

            // Zero bytes means the peer closed the stream or EndRead failed above; both cases are
            // reported as QUIT.
            if (bytesRead > 0)
            {
                string receivedData = Encoding.GetEncoding(encodingCode).GetString(receiveBuffer, 0, bytesRead);

                if (eReceived != null)
                    eReceived(receivedData);

                // Compares the whole chunk, so reading stops only when one read returns exactly
                // those four characters; QUIT is still raised to subscribers first.
                if (receivedData == "QUIT")
                    return;
            }
            else
            {
                if (eReceived != null)
                    eReceived("QUIT");

                return;
            }

            try
            {
                tcpClientStream.BeginRead(receiveBuffer, 0, receiveBufferSize, new AsyncCallback(tcpClient_BeginReadCallback), tcpClientStream);
            }
            catch
            {
                // A stream nulled or closed by Stop during delivery ends the loop like end of
                // stream.
                if (eReceived != null)
                    eReceived("QUIT");
            }
        }
    }
}
