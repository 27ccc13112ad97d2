using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SOLRITO.Utils
{

    public class UDP : IDisposable
    {
        private bool disposedValue;

        public UdpClient RecvClientUDP;
        public Thread ThreadReceive;

        public IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
        // Set by the listener thread: the text received, or the error that ended the wait.
        public string ReceivedText;
        public Exception ReceiveError;


        /// <summary>
        /// Parses a literal IPv4 or IPv6 address only, with no name lookup, and throws on invalid
        /// text.
        /// </summary>
        public static IPAddress StringToIpADDR(string strAddr) => IPAddress.Parse(strAddr);
        public static string IdAddrToString(IPAddress ipAddr) => ipAddr.ToString();


        public static UdpClient ConnectToRemoteServer(string strAddr, int intPort)
        {
            try
            {
                var client = new UdpClient();
                // Connect on UDP sends nothing; it only fixes the default remote endpoint so Send
                // can omit it.
                client.Connect(strAddr, intPort);
                return client;
            }
            catch (Exception ex)
            {
                throw new Exception("Error connecting to UDP server.", ex);
            }
        }

        /// <summary>
        ///     Функция, отправляет бинарные данные на UDP сервер
        /// </summary>
        /// <param name="clientUDP">UdpClient</param>
        /// <param name="strText">Текст</param>
        public static void Send(ref UdpClient clientUDP, string strText)
        {
            try
            {
                var byteBuff = new byte[0];
                // ASCII turns any non-ASCII character into '?'; a null strText throws and is
                // wrapped below.
                byteBuff = Encoding.ASCII.GetBytes(strText);
                clientUDP.Send(byteBuff, byteBuff.Length);
            }
            catch (Exception ex)
            {
                throw new Exception("Error sending bytes to UDP server.", ex);
            }
        }

        public static void ConnectSend(string strAddr, int intPort, string strText)
        {
            UdpClient cl = null;
            try
            {
                cl = ConnectToRemoteServer(strAddr, intPort);
                Send(ref cl, strText);
                cl.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Close already released the socket on success; this covers the path where
                // connecting or sending throws.
                if (cl != null) ((IDisposable)cl).Dispose();
            }
        }

        /// <summary>
        ///     Функция, принимает бинарные данные с UDP сервера
        /// </summary>
        /// <param name="clientUDP">UdpClient</param>
        /// <param name="intPort">Порт</param>
        public static string ReceiveSync(ref UdpClient clientUDP, int intPort = 0)
        {
            try
            {
                // intPort only seeds the endpoint passed by ref; Receive replaces it with the
                // sender, so it does not choose the listening port.
                var remoteIpEndPoint = new IPEndPoint(IPAddress.Any, intPort);
                var recieveByteBuffer = clientUDP.Receive(ref remoteIpEndPoint);
                return Encoding.ASCII.GetString(recieveByteBuffer);
            }
            catch (Exception ex)
            {
                throw new Exception("Error receiving bytes from UDP server.", ex);
            }
        }

        private void ReceiveMessages()
        {
            try
            {
                // Blocks until one datagram arrives and then overwrites RemoteIpEndPoint with the
                // sender's address and port, so the field holds whoever sent the last message.
                var recieveByteBuffer = RecvClientUDP.Receive(ref RemoteIpEndPoint);
                ReceivedText = Encoding.ASCII.GetString(recieveByteBuffer);
            }
            catch (Exception ex)
            {
                // Kept for the caller: thrown on the listener thread it would end the process.
                ReceiveError = new Exception("Error receiving bytes from UDP server.", ex);
            }
        }

        /// <summary>
        ///     Метод, предназаначенные для приема бинарных данные с UDP сервера устанавливает слушателя. Слушатель запускается в отдельном потоке
        /// </summary>
        public void ReceivedAsync(int intPort = 0)
        {
            // Binds the local port; 0 lets the system pick a free one. The listener thread
            // receives a single message and then ends.
            RecvClientUDP = new UdpClient(intPort);
            ThreadReceive = new Thread(ReceiveMessages);
            ThreadReceive.Start();
        }

        #region IDisposable Support

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (RecvClientUDP != null)
                    {
                        RecvClientUDP.Dispose();
                        RecvClientUDP = null;
                    }

                    if (RemoteIpEndPoint != null) RemoteIpEndPoint = null;
                    if (ThreadReceive != null) ThreadReceive = null;
                }
            }

            // Set on every call, so later Dispose calls do nothing.
            disposedValue = true;
        }

        // Этот код добавлен для корректной реализации шаблона высвобождаемого класса.
        public void Dispose()
        {
            // Не изменяйте этот код. Разместите код очистки выше в методе Dispose(bool disposing).
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

}
