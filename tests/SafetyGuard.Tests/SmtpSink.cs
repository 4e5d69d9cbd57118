/*
 * Runs a minimal SMTP server on a loopback port chosen by the system and serves clients one at a
 * time on a background thread, answering every command with a fixed reply. Each connection's
 * lines, commands and message body alike, are stored as one string in Mails once the client closes
 * the stream. Dispose stops the listener, which ends the serving thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SafetyGuard.Tests
{
    // A small SMTP server on 127.0.0.1 that keeps what each received mail says (envelope and data).
    sealed class SmtpSink : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system assign a free port, which Port reads back.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// One entry per connection, added from the server thread under a lock on the list itself.
        /// </summary>
        public readonly List<string> Mails = new List<string>();

        public SmtpSink()
        {
            // Start binds the socket, so Port only reports the assigned port after this call.
            _listener.Start();
            // Background, so a thread still blocked in accept does not keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        private void Serve()
        {
            try
            {
                // Connections are handled strictly in turn; a second client waits until the first
                // one disconnects.
                while (true)
                    using (TcpClient client = _listener.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                    using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        StringBuilder mail = new StringBuilder();
                        writer.WriteLine("220 sink");
                        // The loop ends only when the client closes the stream (ReadLine gives
                        // null), not on QUIT; QUIT just gets "221 bye" and every other line gets
                        // "250 ok".
                        for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                        {
                            mail.AppendLine(line);
                            if (line.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 go on");
                                // Body lines up to the lone "." are stored, the dot is not, and
                                // line is then "." so the reply after the body is "250 ok".
                                for (line = reader.ReadLine(); line != null && line != "."; line = reader.ReadLine())
                                    mail.AppendLine(line);
                            }
                            writer.WriteLine(line != null && line.StartsWith("QUIT") ? "221 bye" : "250 ok");
                        }
                        lock (Mails)
                            Mails.Add(mail.ToString());
                    }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes the blocked AcceptTcpClient throw, and Serve catches
            // that and returns.
            _listener.Stop();
        }
    }
}
