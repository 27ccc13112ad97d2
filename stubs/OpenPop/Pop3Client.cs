// Stand-in for OpenPop's POP3 client (not served by any registry): a MailKit Pop3Client behind
// the members MailBoxManager.cs calls. Message numbers count from 1.
using System;
using MailKit.Security;

namespace OpenPop.Pop3
{
    public class Pop3Client : IDisposable
    {
        private readonly MailKit.Net.Pop3.Pop3Client client = new MailKit.Net.Pop3.Pop3Client();

        public void Connect(string hostname, int port, bool useSsl)
        {
            client.Connect(hostname, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Authenticate(string username, string password)
        {
            client.Authenticate(username, password);
        }

        /// <summary>Ends the session with QUIT, which commits the deletions.</summary>
        public void Disconnect()
        {
            client.Disconnect(true);
        }

        public int GetMessageCount()
        {
            return client.Count;
        }

        public Mime.Message GetMessage(int messageNumber)
        {
            return new Mime.Message(client.GetMessage(messageNumber - 1));
        }

        public void DeleteMessage(int messageNumber)
        {
            client.DeleteMessage(messageNumber - 1);
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
