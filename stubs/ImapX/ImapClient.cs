// Stand-in for ImapX's IMAP client (not served by any registry): a MailKit ImapClient behind the
// members MailBoxManager.cs calls.
using System;
using MailKit.Security;

namespace ImapX
{
    public class ImapClient : IDisposable
    {
        internal readonly MailKit.Net.Imap.ImapClient Client = new MailKit.Net.Imap.ImapClient();

        public ImapClient()
        {
            Folders = new FolderCollection(this);
        }

        public FolderCollection Folders { get; }

        public bool Connect(string host, int port, bool useSsl, bool validateServerCertificate)
        {
            if (!validateServerCertificate)
                Client.ServerCertificateValidationCallback = (sender, cert, chain, errors) => true;
            Client.Connect(host, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
            return Client.IsConnected;
        }

        /// <summary>False when the server refuses the credentials.</summary>
        public bool Login(string login, string password)
        {
            try
            {
                Client.Authenticate(login, password);
                return true;
            }
            catch (AuthenticationException)
            {
                return false;
            }
        }

        public void Disconnect()
        {
            Client.Disconnect(true);
        }

        public void Dispose()
        {
            Client.Dispose();
        }
    }

    public class FolderCollection
    {
        private readonly ImapClient owner;
        private Folder inbox;

        internal FolderCollection(ImapClient owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Only the INBOX is offered here, created on first read and then reused; ImapX's folder
        /// collection also lists the server's other folders.
        /// </summary>
        public Folder Inbox => inbox ?? (inbox = new Folder(owner.Client));
    }
}
