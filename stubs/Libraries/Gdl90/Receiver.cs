// Stand-in for the GDL90 library: receivers that read frames on their own thread and raise
// MessageReceivedEvent and ErrorEvent there.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Gdl90
{
    public class MessageRxEventArgs : EventArgs
    {
        public Message Message { get; }
        public MessageRxEventArgs(Message message) { Message = message; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public Exception Exception { get; }
        public ErrorEventArgs(Exception exception) { Exception = exception; }
    }

    /// <summary>
    /// Reading starts when the first MessageReceivedEvent handler is attached, so nothing that
    /// arrives before is lost.
    /// </summary>
    public abstract class Receiver
    {
        EventHandler<MessageRxEventArgs> messageReceived;
        Action reader;

        public event EventHandler<MessageRxEventArgs> MessageReceivedEvent
        {
            add
            {
                messageReceived += value;
                Action readOnce = Interlocked.Exchange(ref reader, null);
                if (readOnce != null)
                {
                    StartThread(readOnce);
                }
            }
            remove
            {
                messageReceived -= value;
            }
        }

        public event EventHandler<ErrorEventArgs> ErrorEvent;

        /// <summary>True from opening until Close.</summary>
        public bool Active { get; private set; }

        readonly List<byte> frameBytes = new List<byte>();

        public abstract void Write(byte[] data);

        public virtual void Close()
        {
            Active = false;
        }

        protected void RaiseError(Exception exception)
        {
            ErrorEvent?.Invoke(this, new ErrorEventArgs(exception));
        }

        /// <summary>
        /// Collects the bytes between flags and raises MessageReceivedEvent for each frame whose CRC
        /// matches.
        /// </summary>
        protected void Received(byte[] data, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (data[i] != Frame.FlagByte)
                {
                    frameBytes.Add(data[i]);
                    continue;
                }
                if (frameBytes.Count == 0)
                {
                    continue;
                }
                Message message = Frame.Decode(frameBytes);
                frameBytes.Clear();
                try
                {
                    if (message == null)
                    {
                        throw new InvalidDataException("GDL90 frame with a bad CRC dropped");
                    }
                    messageReceived?.Invoke(this, new MessageRxEventArgs(message));
                }
                catch (Exception exception)
                {
                    RaiseError(exception);
                }
            }
        }

        /// <summary>
        /// Runs readOnce on a background thread until Close, from the first MessageReceivedEvent
        /// handler on. An exception ends the reading and is raised as an error unless the receiver
        /// was closed.
        /// </summary>
        protected void StartReading(Action readOnce)
        {
            Active = true;
            reader = readOnce;
        }

        void StartThread(Action readOnce)
        {
            new Thread(() =>
            {
                try
                {
                    while (Active)
                    {
                        readOnce();
                    }
                }
                catch (Exception exception)
                {
                    if (Active)
                    {
                        RaiseError(exception);
                    }
                }
            })
            { IsBackground = true, Name = GetType().Name }.Start();
        }

        protected void WriteTo(Action write)
        {
            try
            {
                lock (frameBytes)
                {
                    write();
                }
            }
            catch (Exception exception)
            {
                RaiseError(exception);
            }
        }
    }

    public class TcpReceiver : Receiver
    {
        readonly TcpClient client;
        readonly NetworkStream stream;

        public TcpReceiver(string hostname, int port) : this(Connect(hostname, port)) { }

        public TcpReceiver(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
            var buffer = new byte[4096];
            StartReading(() =>
            {
                int count = stream.Read(buffer, 0, buffer.Length);
                if (count == 0)
                {
                    throw new EndOfStreamException("TCP connection closed by the other side");
                }
                Received(buffer, count);
            });
        }

        static TcpClient Connect(string hostname, int port)
        {
            var client = new TcpClient();
            if (!client.ConnectAsync(hostname, port).Wait(2000))
            {
                client.Close();
                throw new TimeoutException($"No TCP connection to {hostname}:{port}");
            }
            return client;
        }

        public override void Write(byte[] data)
        {
            WriteTo(() => stream.Write(data, 0, data.Length));
        }

        public override void Close()
        {
            base.Close();
            client.Close();
        }
    }

    public class UdpReceiver : Receiver
    {
        readonly UdpClient client;
        IPEndPoint remote;

        /// <summary>
        /// The device address: the one given, else the sender of the last datagram.
        /// </summary>
        public string Hostname => remote?.Address.ToString() ?? "0.0.0.0";

        /// <summary>
        /// Listens on port. With hostname 0.0.0.0 nothing is sent until a datagram tells the
        /// device address.
        /// </summary>
        public UdpReceiver(string hostname, int port)
            : this(new IPEndPoint(IPAddress.Any, port), hostname == "0.0.0.0" ? null : new IPEndPoint(IPAddress.Parse(hostname), port)) { }

        public UdpReceiver(IPEndPoint local, IPEndPoint remote)
        {
            this.remote = remote;
            client = new UdpClient();
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            client.Client.Bind(local);
            StartReading(() =>
            {
                IPEndPoint sender = null;
                byte[] datagram = client.Receive(ref sender);
                this.remote = sender;
                Received(datagram, datagram.Length);
            });
        }

        public override void Write(byte[] data)
        {
            IPEndPoint destination = remote;
            if (destination != null)
            {
                WriteTo(() => client.Send(data, data.Length, destination));
            }
        }

        public override void Close()
        {
            base.Close();
            client.Close();
        }
    }

    /// <summary>
    /// Mono's SerialPort.Open fails on a pseudo-terminal, so the device file is opened directly and
    /// its speed and raw mode are set with stty. Reads time out after 0.1 s so Close ends the thread.
    /// Frames are written by a thread of their own: like a UART, a write never waits for the other
    /// side to read. While nobody reads, at most 64 frames wait and a new one pushes out the oldest,
    /// so an answer is never lost behind stale frames. Reading and writing each have their own
    /// stream: a Mono FileStream is not safe for two threads, and one shared between the reader and
    /// the writer sent some frames twice and lost others.
    /// </summary>
    public class SerialReceiver : Receiver
    {
        readonly FileStream input, output;
        readonly BlockingCollection<byte[]> outgoing = new BlockingCollection<byte[]>(64);

        public SerialReceiver(string portName, int baudRate, bool raw)
        {
            var stty = Process.Start(new ProcessStartInfo("stty", $"-F {portName} {baudRate} {(raw ? "raw -echo" : "")} min 0 time 1")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            });
            string error = stty.StandardError.ReadToEnd();
            stty.WaitForExit();
            if (stty.ExitCode != 0)
            {
                throw new IOException($"Cannot open {portName}: {error}");
            }
            input = new FileStream(portName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(portName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            var buffer = new byte[4096];
            StartReading(() => Received(buffer, input.Read(buffer, 0, buffer.Length)));
            new Thread(() =>
            {
                foreach (byte[] data in outgoing.GetConsumingEnumerable())
                {
                    try
                    {
                        output.Write(data, 0, data.Length);
                        output.Flush();
                    }
                    catch (Exception exception)
                    {
                        RaiseError(exception);
                    }
                }
            })
            { IsBackground = true, Name = "SerialReceiver writer" }.Start();
        }

        public override void Write(byte[] data)
        {
            WriteTo(() =>
            {
                while (!outgoing.TryAdd(data))
                {
                    outgoing.TryTake(out byte[] oldest);
                }
            });
        }

        public override void Close()
        {
            base.Close();
            outgoing.CompleteAdding();
            input.Dispose();
            output.Dispose();
        }
    }
}
