/*
 * Opens TCP connections, sends an ASCII string over them and reads one short ASCII reply, using
 * static helpers that pass a TcpClient from call to call. ConnectToRemoteServer returns a
 * connected client that Send or ReceiveSync then use, and ConnectSend chains connect, send and
 * close for one-way messages. Each failure is rethrown inside a new exception with a short
 * message.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace SOLRITO.Utils
{
    public class TCP
    {
        public static TcpClient ConnectToRemoteServer(string strAddr, int intPort)
        {
            try
            {
                TcpClient pClientTCP = new TcpClient();
                pClientTCP.Connect(strAddr, intPort);
                // The 30-second send timeout is set only after Connect returns, so it does not
                // limit the connect attempt itself.
                pClientTCP.SendTimeout = 30000;
                return pClientTCP;
            }
            catch (Exception e)
            {
                throw new Exception("Error connecting to TCP server.", e);
            }
        }

        public static void Send(ref TcpClient clientTCP, string strText)
        {
            try
            {
                byte[] writeBuffer = new byte[0];
                // Encoding.ASCII replaces each character outside the 7-bit range with '?', so
                // non-ASCII text is not sent as written.
                writeBuffer = Encoding.ASCII.GetBytes(strText);
                NetworkStream stream = clientTCP.GetStream();
                stream.Write(writeBuffer, 0, writeBuffer.Length);
                stream.Close();
            }
            catch (Exception e)
            {
                throw new Exception("Error sending bytes to TCP server.", e);
            }
        }

        public static void ConnectSend(string strAddr, int intPort, string strText)
        {
            TcpClient pClientTCP = new TcpClient();
            pClientTCP = TCP.ConnectToRemoteServer(strAddr, intPort);
            TCP.Send(ref pClientTCP, strText);
            pClientTCP.Close();
            pClientTCP = null;
        }
        
        public static string ReceiveSync(ref TcpClient clientTCP, int intPort = 0)
        {
            try
            {
                // Only one Read is done, of up to 257 bytes, and only the bytes read are decoded.
                byte[] readBuffer = new byte[257];
                NetworkStream stream = clientTCP.GetStream();
                // A Read that gets no data for 30 seconds fails and lands in the catch below.
                clientTCP.ReceiveTimeout = 30000;
                int intRead = stream.Read(readBuffer, 0, readBuffer.Length);
                string sRESP000 = Encoding.ASCII.GetString(readBuffer, 0, intRead);
                stream.Close();
                clientTCP.Close();
                // Because clientTCP is passed by ref, the caller's variable is null after a
                // successful receive, so that client cannot be used again.
                clientTCP = null;
                return sRESP000;
            }
            catch (Exception e)
            {
                throw new Exception("Error receiving bytes from TCP server.", e);
            }

        }
    }
}
