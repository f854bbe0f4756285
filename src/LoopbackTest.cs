using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Gdl90;
using Gdl90.SkyLink;

namespace LoopbackTestApp
{
    /// <summary>
    /// Sends numbered loopback frames over an open link and counts the echoes that come back intact.
    /// </summary>
    public static class LoopbackTest
    {
        public static int Run(Receiver link, int frameCount, TimeSpan timeout)
        {
            var random = new Random();
            var outstanding = new Dictionary<ushort, byte[]>();
            for (ushort sequence = 0; sequence < frameCount; sequence++)
            {
                var data = new byte[64];
                random.NextBytes(data);
                outstanding[sequence] = data;
            }
            var frames = outstanding.Select(frame => new LoopbackMessage { sequence = frame.Key, data = frame.Value }).ToList();
            var allReturned = new ManualResetEventSlim(false);
            int returned = 0;

            EventHandler<MessageRxEventArgs> echoHandler = (sender, e) =>
            {
                if (e.Message.MessageId != Gdl90.Message.Id.Skylink
                    || new Gdl90.SkyLink.Message(e.Message).MessageSubtype != Gdl90.SkyLink.Message.SubType.LOOPBACK)
                {
                    return;
                }
                var echo = new LoopbackMessage(new Gdl90.SkyLink.Message(e.Message));
                lock (outstanding)
                {
                    if (outstanding.TryGetValue(echo.sequence, out byte[] sent) && sent.SequenceEqual(echo.data))
                    {
                        outstanding.Remove(echo.sequence);
                        returned++;
                        if (outstanding.Count == 0)
                        {
                            allReturned.Set();
                        }
                    }
                }
            };

            link.MessageReceivedEvent += echoHandler;
            try
            {
                foreach (LoopbackMessage frame in frames)
                {
                    link.Write(Frame.FrameMessage(frame));
                }
                allReturned.Wait(timeout);
            }
            finally
            {
                link.MessageReceivedEvent -= echoHandler;
            }
            lock (outstanding)
            {
                return returned;
            }
        }
    }
}
