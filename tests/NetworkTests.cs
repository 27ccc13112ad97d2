/*
 * Exercises the TCP, UDP, DNS and SlimWebClient helpers against loopback peers opened inside the
 * tests, plus one HTTP server named by SOLRITO_HTTP_URL. The socket tests bind port 0, read the
 * port the system picked and point the helper at it, while a background task or thread plays the
 * other end. Listeners and sockets are closed in finally or using blocks, so a failed assertion
 * does not leave them bound.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class NetworkTests
    {
        [Fact]
        public async Task TcpSendsTextAndReceivesTheReplyWithoutPadding()
        {
            // Port 0 lets the system choose a free port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                // The peer accepts one connection and returns what a single read brings, cut to
                // the bytes actually read.
                Task<string> received = Task.Run(() =>
                {
                    using (var peer = listener.AcceptTcpClient())
                    {
                        var buffer = new byte[64];
                        int n = peer.GetStream().Read(buffer, 0, buffer.Length);
                        return Encoding.ASCII.GetString(buffer, 0, n);
                    }
                });
                // ConnectSend connects and sends the text, and the peer's task then yields it.
                TCP.ConnectSend("127.0.0.1", port, "ping");
                Assert.Equal("ping", await received);

                // The listener queues the pending connection, so it can be accepted after
                // ConnectToRemoteServer returns.
                TcpClient client = TCP.ConnectToRemoteServer("127.0.0.1", port);
                using (var peer = listener.AcceptTcpClient())
                {
                    peer.GetStream().Write(Encoding.ASCII.GetBytes("pong"), 0, 4);
                    // Only the four bytes sent come back, with no trailing zeros from the receive
                    // buffer.
                    Assert.Equal("pong", TCP.ReceiveSync(ref client));
                }
                // ReceiveSync sets the client to null through the ref after reading.
                Assert.Null(client);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void UdpListenerKeepsTheTextAndSyncReceiveReturnsIt()
        {
            using (var udp = new UDP())
            {
                // ReceivedAsync binds to port 0 and starts ThreadReceive.
                udp.ReceivedAsync(0);
                int port = ((IPEndPoint)udp.RecvClientUDP.Client.LocalEndPoint).Port;
                UDP.ConnectSend("127.0.0.1", port, "hello udp");
                // The thread ends after one datagram, which it stores in ReceivedText while
                // ReceiveError stays null.
                Assert.True(udp.ThreadReceive.Join(5000));
                Assert.Equal("hello udp", udp.ReceivedText);
                Assert.Null(udp.ReceiveError);
            }
            var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            try
            {
                UDP.ConnectSend("127.0.0.1", ((IPEndPoint)receiver.Client.LocalEndPoint).Port, "sync");
                // The static ReceiveSync reads one datagram from the given client.
                Assert.Equal("sync", UDP.ReceiveSync(ref receiver));
            }
            finally
            {
                receiver.Close();
            }
        }

        [Fact]
        public void UdpListenerClosedWhileWaitingKeepsTheErrorInsteadOfThrowing()
        {
            var udp = new UDP();
            udp.ReceivedAsync(0);
            Thread thread = udp.ThreadReceive;
            // The pause lets the thread reach its blocking receive before the socket is closed
            // under it.
            Thread.Sleep(200);
            udp.RecvClientUDP.Close();
            Assert.True(thread.Join(5000));
            Assert.Null(udp.ReceivedText);
            // The receive thread catches the failure, leaves the text null and keeps an exception
            // with a fixed message.
            Assert.Equal("Error receiving bytes from UDP server.", udp.ReceiveError.Message);
        }

        [Fact]
        public void DnsResolvesLoopbackBothWays()
        {
            Assert.Contains(DNS.GetIPFromHostname("localhost"), IPAddress.IsLoopback);
            Assert.Contains(DNS.GetIPFromHostname(DNS.GetHostnameFromIP("127.0.0.1")), IPAddress.IsLoopback);
        }

        [Fact]
        public void WebClientDownloadsFromTheHttpPeer()
        {
            // 5000 is the timeout; the 500 case further down shows its effect.
            using (var client = new SlimWebClient(5000))
            {
                // The URL is expected to end in a slash.
                Assert.Equal("hello from http.server\n", client.DownloadString(PgDb.Env("SOLRITO_HTTP_URL") + "hello.txt"));
            }
        }

        [Fact]
        public async Task WebClientTimesOutAndAsksToCloseTheConnection()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClient peer = null;
            try
            {
                // The peer reads the request but never answers, so the client has to time out.
                Task<string> request = Task.Run(() =>
                {
                    peer = listener.AcceptTcpClient();
                    var buffer = new byte[4096];
                    int n = peer.GetStream().Read(buffer, 0, buffer.Length);
                    return Encoding.ASCII.GetString(buffer, 0, n);
                });
                using (var client = new SlimWebClient(500))
                {
                    var ex = Assert.Throws<WebException>(() => client.DownloadString("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/"));
                    Assert.Equal(WebExceptionStatus.Timeout, ex.Status);
                }
                // The request asked the server to close the connection.
                Assert.Contains("Connection: close", await request, StringComparison.OrdinalIgnoreCase);
            }
            finally
            {
                // peer is set inside the task and stays null if no connection arrived.
                peer?.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void WebClientRefusesAnUnknownClientCertificate()
        {
            // A certificate name that cannot exist makes the constructor throw a plain Exception.
            var ex = Assert.Throws<Exception>(() => new SlimWebClient(1000, "solrito-no-such-cert-" + Guid.NewGuid().ToString("N")));
            Assert.Equal("Unable to locate the client certificate.", ex.Message);
        }
    }
}
