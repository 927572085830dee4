/*
 * A byte transport to the terminal: settings name the endpoint, Start connects, SendData writes,
 * and received chunks and transport faults come back as events.
 */
using System;
using System.Collections.Generic;

namespace DradaTec.Ecr
{
    public interface IEcrCommService
    {
        event EventHandler<byte[]> OnDataReceived;
        event EventHandler<string> OnException;
        Dictionary<string, string> settings { get; set; }
        bool Start();
        bool Stop();
        bool SendData(byte[] data);
    }
}
