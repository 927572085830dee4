/*
 * Carries raw bytes between the program and the payment terminal over one TCP connection. Start
 * reads deviceIp and devicePort from settings, connects synchronously and arms an asynchronous
 * read. Each completed read raises OnDataReceived and re-arms itself, so reading continues until
 * the connection closes or fails, and then Stop runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace DradaTec.Ecr
{
    public class EcrCommTcpService : IEcrCommService
    {
        private TcpClient _client;
        private NetworkStream _stream;
        /// <summary>
        /// Reused by every read; data is copied out before the next read is armed.
        /// </summary>
        private byte[] _readBuffer = new byte[2048];

        private string deviceIp;
        private int devicePort;

        public EcrCommTcpService() { }

        public event EventHandler<byte[]> OnDataReceived;
        public event EventHandler<string> OnException;

        public Dictionary<string, string> settings { get; set; }

        public bool Start()
        {
            // Missing keys or a non-numeric port throw here, before any connection is made.
            deviceIp = settings["deviceIp"];
            devicePort = int.Parse(settings["devicePort"]);

            _client = new TcpClient();

            _client.Connect(deviceIp, devicePort);
            _stream = _client.GetStream();

            _stream.BeginRead(_readBuffer, 0, _readBuffer.Length, new AsyncCallback(_clientReadCallback), null);

            return true;
        }

        public bool Stop()
        {
            // Cleared before closing, so the pending read that the close ends raises nothing. The
            // read callback may have stopped the connection already.
            var stream = _stream;
            var client = _client;
            _stream = null;
            _client = null;
            stream?.Close();
            client?.Close();
            return true;
        }

        public bool SendData(byte[] data)
        {
            _stream.Write(data, 0, data.Length);
            return true;
        }

        void _clientReadCallback(IAsyncResult ar)
        {
            // Stop sets _stream to null, so a read completing after shutdown ends here without
            // re-arming.
            if (_stream == null) return;

            int count = 0;

            try
            {
                count = _stream.EndRead(ar);

                // Each chunk is passed on as received; TCP may split or join terminal frames, so a
                // chunk need not be one whole message.
                if (count > 0)
                {
                    byte[] readData = new byte[count];
                    Array.Copy(_readBuffer, readData, count);
                    OnDataReceived?.Invoke(this, readData);
                    _stream.BeginRead(_readBuffer, 0, _readBuffer.Length, new AsyncCallback(_clientReadCallback), null);

                } else
                {
                    // A zero-byte read means the terminal closed the connection.
                    this.Stop();
                }
            } 
            catch (Exception ex)
            {
                // A read ended by Stop finds _stream cleared and is not reported.
                if (_stream != null)
                    OnException?.Invoke(this, ex.Message);
                this.Stop();

            }
        }

    }
}
