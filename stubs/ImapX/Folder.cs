// Stand-in for ImapX's folder and message list (not served by any registry): the INBOX opened
// read-write through MailKit, its messages fetched by UID.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using ImapX.Enums;

namespace ImapX
{
    public class Folder
    {
        internal readonly ImapFolder Inbox;

        internal Folder(MailKit.Net.Imap.ImapClient client)
        {
            Client = client;
            Inbox = (ImapFolder)client.Inbox;
            Messages = new MessageCollection(this);
        }

        internal MailKit.Net.Imap.ImapClient Client { get; }

        /// <summary>Number of messages in the folder (opens it read-write).</summary>
        public long Exists
        {
            get
            {
                Open();
                return Inbox.Count;
            }
        }

        public MessageCollection Messages { get; }

        internal void Open()
        {
            if (!Inbox.IsOpen || Inbox.Access != FolderAccess.ReadWrite)
                Inbox.Open(FolderAccess.ReadWrite);
        }
    }

    public class MessageCollection : IEnumerable<Message>
    {
        private readonly Folder folder;
        private readonly List<Message> messages = new List<Message>();

        internal MessageCollection(Folder folder)
        {
            this.folder = folder;
        }

        public Message this[int index] => messages[index];

        /// <summary>Fetches the messages the query finds ("ALL" is the only query taken); a negative count takes them all.</summary>
        public void Download(string query = "ALL", MessageFetchMode mode = MessageFetchMode.Basic, int count = -1)
        {
            // Any other query throws here, whereas ImapX passes the query string to the server as
            // an IMAP search.
            if (!string.Equals(query, "ALL", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Only the ALL query is supported: " + query);
            folder.Open();
            IEnumerable<UniqueId> uids = folder.Inbox.Search(SearchQuery.All);
            if (count >= 0)
                uids = uids.Take(count);
            Fetch(uids.ToList(), mode);
        }

        public void Download(long[] uids, MessageFetchMode mode = MessageFetchMode.Basic)
        {
            folder.Open();
            Fetch(uids.Select(u => new UniqueId((uint)u)).ToList(), mode);
        }

        private void Fetch(IList<UniqueId> uids, MessageFetchMode mode)
        {
            if (uids.Count == 0)
                return;
            foreach (IMessageSummary summary in folder.Inbox.Fetch(uids, ToItems(mode)))
            {
                Message msg = messages.FirstOrDefault(m => m.UId == summary.UniqueId.Id);
                if (msg == null)
                    messages.Add(msg = new Message(folder, summary.UniqueId));
                msg.Update(summary);
                if (mode.HasFlag(MessageFetchMode.Body))
                    msg.DownloadBody();
            }
        }

        private static MessageSummaryItems ToItems(MessageFetchMode mode)
        {
            MessageSummaryItems items = MessageSummaryItems.UniqueId;
            if (mode.HasFlag(MessageFetchMode.Flags)) items |= MessageSummaryItems.Flags;
            if (mode.HasFlag(MessageFetchMode.InternalDate)) items |= MessageSummaryItems.InternalDate;
            if (mode.HasFlag(MessageFetchMode.Size)) items |= MessageSummaryItems.Size;
            if (mode.HasFlag(MessageFetchMode.Headers)) items |= MessageSummaryItems.Headers;
            if (mode.HasFlag(MessageFetchMode.BodyStructure)) items |= MessageSummaryItems.BodyStructure;
            if (mode.HasFlag(MessageFetchMode.Envelope)) items |= MessageSummaryItems.Envelope;
            return items;
        }

        public IEnumerator<Message> GetEnumerator() => messages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace ImapX.Enums
{
    /// <summary>What a download fetches; Basic (63) is everything but the body, Full (127) adds it.</summary>
    [Flags]
    public enum MessageFetchMode
    {
        None = 0,
        Flags = 1,
        InternalDate = 2,
        Size = 4,
        Headers = 8,
        BodyStructure = 16,
        Envelope = 32,
        Body = 64,
        Basic = 63,
        Full = 127
    }

    public enum ContentTransferEncoding
    {
        Unknown = 0,
        SevenBit = 1,
        EightBit = 2,
        Binary = 3,
        QuotedPrintable = 4,
        Base64 = 5,
        UUEncode = 6
    }
}
