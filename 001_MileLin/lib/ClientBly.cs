using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace InterProcessComm
{
    /// <summary>
    /// The viewer's end of the link with a program that drives it ("-Interprocess=code"): connects
    /// to host on the TCP port given by the code and hands each received line to the callback, on
    /// its own thread. With keepAliveUntilStop it connects again after the link drops, until Stop.
    /// </summary>
    public class ClientBly
    {
        public delegate void MessageReceivedD(string message);

        public bool keepAliveUntilStop;
        readonly string host;
        readonly int port;
        readonly MessageReceivedD received;
        volatile bool stopped;
        TcpClient client;

        public ClientBly(string host_, string code, MessageReceivedD received_)
        {
            host = host_;
            port = int.Parse(code);
            received = received_;
            var t = new Thread(Run) { IsBackground = true, Name = "ClientBly" };
            t.Start();
        }

        void Run()
        {
            do
            {
                try
                {
                    client = new TcpClient(host, port);
                    using (var r = new StreamReader(client.GetStream(), Encoding.UTF8))
                    {
                        string line;
                        while (!stopped && (line = r.ReadLine()) != null)
                            received(line);
                    }
                }
                catch (Exception e)
                {
                    if (!stopped) MileLin.Macro.g_f_f("ClientBly: " + e.Message);
                }
                if (!stopped && keepAliveUntilStop) Thread.Sleep(500);
            } while (!stopped && keepAliveUntilStop);
        }

        /// <summary>Sends one line to the other program.</summary>
        public void Send(string message)
        {
            var b = Encoding.UTF8.GetBytes(message + "\n");
            client.GetStream().Write(b, 0, b.Length);
        }

        public void Stop()
        {
            stopped = true;
            client?.Close();
        }
    }
}
