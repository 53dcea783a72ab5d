/*
 * These tests run SpinConnector against a real loopback TCP socket, with the test acting as
 * server. The server side reads and writes frames made of a 4-byte big-endian length followed by
 * protobuf bytes. Link connects the two sides and collects the connector's data, errors and state
 * changes into blocking collections. Tests take from those collections with a five-second limit.
 * The tests cover the outgoing envelope, frames split across reads, an unknown message uuid, a
 * refused connection and an oversize frame.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Google.ProtocolBuffers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Quests;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Codec;
using Pelnerix.Spin.Connector.Network;
using Xunit;

namespace Pelnerix.Tests
{
    public class ConnectorTests
    {
        /// <summary>
        /// Every take and socket read gives up after this delay, so a broken exchange fails the
        /// test instead of hanging it.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        /// <summary>
        /// A TcpListener on 127.0.0.1 (free port) and a SpinConnector for the quests protocol,
        /// connected to it.
        /// </summary>
        sealed class Link : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port. The port is read back from LocalEndpoint
            /// once the listener has started.
            /// </summary>
            public readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly SpinConnector Connector;
            public readonly NetworkStream Server;
            /// <summary>
            /// Connector events are added here and taken on the test thread. BlockingCollection
            /// allows this across threads and lets the test wait with a timeout.
            /// </summary>
            public readonly BlockingCollection<object> Received = new BlockingCollection<object>();
            public readonly BlockingCollection<Exception> Errors = new BlockingCollection<Exception>();
            public readonly BlockingCollection<ConnectionStatus> States = new BlockingCollection<ConnectionStatus>();
            readonly TcpClient accepted;

            public Link()
            {
                Listener.Start();
                var settings = new NetworkSettings(new Dictionary<string, string>
                {
                    { "hostname", "127.0.0.1" },
                    { "port", ((IPEndPoint)Listener.LocalEndpoint).Port.ToString() }
                });
                Connector = SpinConnector.Create(settings, new[] { typeof(QuestsPublicProtocol) });
                // The handlers are attached before Connect, so the first state changes are not
                // missed.
                Connector.OnDataReceived += Received.Add;
                Connector.OnError += Errors.Add;
                Connector.OnConnectionStateChange += States.Add;
                Connector.Connect();

                // Accepts the connector's connection, which Connect has just opened.
                accepted = Listener.AcceptTcpClient();
                Server = accepted.GetStream();
                // With a read timeout, a frame that never comes makes Read throw instead of
                // blocking forever.
                Server.ReadTimeout = (int)Wait.TotalMilliseconds;
                // The first two state changes must be CONNECTING, then CONNECTED.
                Assert.True(States.TryTake(out var connecting, Wait));
                Assert.Equal(ConnectionStatus.CONNECTING, connecting);
                Assert.True(States.TryTake(out var connected, Wait));
                Assert.Equal(ConnectionStatus.CONNECTED, connected);
            }

            public byte[] ReadFrame()
            {
                var header = ReadExactly(4);
                // Big-endian: header bytes 0, 0, 1, 2 give 258.
                int length = header[0] << 24 | header[1] << 16 | header[2] << 8 | header[3];
                return ReadExactly(length);
            }

            byte[] ReadExactly(int count)
            {
                var bytes = new byte[count];
                // Read can return fewer bytes than asked, so the loop continues until count bytes
                // are in. A zero return means the peer closed, which would otherwise loop forever.
                for (int read = 0; read < count;)
                {
                    int n = Server.Read(bytes, read, count - read);
                    Assert.True(n > 0, "connection closed");
                    read += n;
                }
                return bytes;
            }

            public void Dispose()
            {
                Connector.Dispose();
                accepted.Close();
                Listener.Stop();
            }
        }

        /// <summary>
        /// The length is a separate argument, so a header can state a length the content does not
        /// have, as the oversize test needs.
        /// </summary>
        static byte[] Framed(byte[] content, uint length)
        {
            var frame = new byte[4 + content.Length];
            // Most significant byte first, the inverse of ReadFrame.
            frame[0] = (byte)(length >> 24);
            frame[1] = (byte)(length >> 16);
            frame[2] = (byte)(length >> 8);
            frame[3] = (byte)length;
            Buffer.BlockCopy(content, 0, frame, 4, content.Length);
            return frame;
        }

        static byte[] Framed(byte[] content)
        {
            return Framed(content, (uint)content.Length);
        }

        /// <summary>
        /// Builds what the proxy would send: the message type's uuid and the message's serialized
        /// bytes.
        /// </summary>
        static byte[] ProxyToClientFor(CommonMessages.Uuid uuid, IMessageLite message)
        {
            return ProxyProtocol.ProxyToClient.CreateBuilder()
                .SetMessageUuid(uuid)
                .SetData(message.ToByteString())
                .Build().ToByteArray();
        }

        static QuestsPublicProtocol.ClaimRewardForQuestCmd Claim(params uint[] quests)
        {
            return QuestsPublicProtocol.ClaimRewardForQuestCmd.CreateBuilder().AddRangeQuestsUuid(quests).Build();
        }

        static CommonMessages.Uuid ClaimUuid
        {
            // The uuid is derived from the command's _messageId string. The tests use it to match
            // what the connector writes and recognizes.
            get { return Guid.Parse(QuestsPublicProtocol.ClaimRewardForQuestCmd._messageId).ToUuid(); }
        }

        [Fact]
        public void WriteSendsFramedClientToProxyWithUuidServiceIdAndBytes()
        {
            using (var link = new Link())
            {
                var message = Claim(7, 300);
                var service = CommonMessages.CreateServiceId("omg-players");

                link.Connector.Write(message, service);

                // One Write gives one frame, which holds a ClientToProxy envelope.
                var envelope = ProxyProtocol.ClientToProxy.ParseFrom(link.ReadFrame());
                // The uuid is compared through its two 64-bit halves.
                Assert.Equal(ClaimUuid.HighBits, envelope.MessageUuid.HighBits);
                Assert.Equal(ClaimUuid.LowBits, envelope.MessageUuid.LowBits);
                Assert.Equal("omg-players", envelope.ServiceId.Name);
                Assert.Equal(message.ToByteArray(), envelope.Data.ToByteArray());
            }
        }

        [Fact]
        public void WriteWithoutServiceIdIsRefused()
        {
            using (var link = new Link())
            {
                // A Write with no service id throws ArgumentException.
                Assert.Throws<ArgumentException>(() => link.Connector.Write(Claim(1)));
            }
        }

        [Fact]
        public void ReceivedFramesAreDecodedWhateverTheirSplitOverReads()
        {
            using (var link = new Link())
            {
                var first = Framed(ProxyToClientFor(ClaimUuid, Claim(1)));
                var second = Framed(ProxyToClientFor(ClaimUuid, Claim(2, 3)));
                var third = Framed(ProxyToClientFor(ClaimUuid, Claim()));

                // Pieces that cut the first length field, then end inside the second frame.
                var stream = new List<byte>();
                stream.AddRange(first);
                stream.AddRange(second);
                stream.AddRange(third);
                var bytes = stream.ToArray();
                // The first piece is 3 bytes, cutting the first length field. The second piece
                // runs to 5 bytes into the second frame: its 4-byte header and 1 content byte. The
                // last piece is the rest.
                int[] cuts = { 0, 3, first.Length + 5, bytes.Length };
                for (int i = 0; i + 1 < cuts.Length; i++)
                {
                    link.Server.Write(bytes, cuts[i], cuts[i + 1] - cuts[i]);
                    // The pause makes it likely that each piece arrives in a separate read, so the
                    // connector has to keep partial frames between reads.
                    System.Threading.Thread.Sleep(50);
                }

                // Messages must come out in the order their frames were written. Claim() carries
                // no quest and is still a valid message.
                foreach (var expected in new[] { Claim(1), Claim(2, 3), Claim() })
                {
                    Assert.True(link.Received.TryTake(out var received, Wait));
                    Assert.Equal(expected, received);
                }
                Assert.Empty(link.Errors);
            }
        }

        [Fact]
        public void UnknownUuidGivesUnknownMessageExceptionThroughOnError()
        {
            using (var link = new Link())
            {
                // A fresh random Guid matches no registered message type.
                var unknown = Guid.NewGuid().ToUuid();
                var frame = Framed(ProxyToClientFor(unknown, Claim(1)));
                link.Server.Write(frame, 0, frame.Length);

                Assert.True(link.Errors.TryTake(out var error, Wait));
                var unknownMessage = Assert.IsType<UnknownMessageException>(error);
                Assert.Equal(unknown.LowBits, unknownMessage.ProxyMessage.MessageUuid.LowBits);
                Assert.Empty(link.Received);
                // An unknown message is reported through OnError but does not close the
                // connection.
                Assert.Equal(ConnectionStatus.CONNECTED, link.Connector.State);
            }
        }

        [Fact]
        public void RefusedConnectionGivesErrorAndDisconnected()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            // The port was just free and nothing listens on it after Stop, so the connection is
            // refused.
            probe.Stop();
            var settings = new NetworkSettings(new Dictionary<string, string> { { "hostname", "127.0.0.1" }, { "port", port.ToString() } });
            var errors = new BlockingCollection<Exception>();
            var states = new BlockingCollection<ConnectionStatus>();

            using (var connector = SpinConnector.Create(settings, new[] { typeof(QuestsPublicProtocol) }))
            {
                connector.OnError += errors.Add;
                connector.OnConnectionStateChange += states.Add;
                connector.Connect();

                Assert.True(errors.TryTake(out var error, Wait));
                Assert.IsType<SocketException>(error);
                // A refused connection goes from CONNECTING directly to DISCONNECTED.
                Assert.Equal(new[] { ConnectionStatus.CONNECTING, ConnectionStatus.DISCONNECTED }, new[] { states.Take(), states.Take() });
                Assert.Equal(ConnectionStatus.DISCONNECTED, connector.State);
            }
        }

        [Fact]
        public void FrameLongerThanMaximumFrameSizeIsRefused()
        {
            using (var link = new Link())
            {
                uint tooLong = link.Connector.Settings.MaximumFrameSize + 1;
                // Only a header is sent. The stated length alone, one past MaximumFrameSize, must
                // be enough for the connector to refuse the frame.
                var header = Framed(new byte[0], tooLong);
                link.Server.Write(header, 0, header.Length);

                Assert.True(link.Errors.TryTake(out var error, Wait));
                Assert.IsType<InvalidDataException>(error);
                // The oversize frame closes the connection, and nothing is decoded.
                Assert.True(link.States.TryTake(out var state, Wait));
                Assert.Equal(ConnectionStatus.DISCONNECTED, state);
                Assert.Empty(link.Received);
            }
        }
    }
}
