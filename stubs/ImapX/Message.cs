// Stand-in for ImapX's message and attachment (not served by any registry): a message known by
// its UID, whose whole MIME text MailKit fetches when the body or the parts are first read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailKit;
using MimeKit;
using ImapX.Enums;

namespace ImapX
{
    public class Message
    {
        private readonly Folder folder;
        private readonly UniqueId uid;
        private IMessageSummary summary;
        private MimeMessage mime;

        internal Message(Folder folder, UniqueId uid)
        {
            this.folder = folder;
            this.uid = uid;
        }

        public long UId => uid.Id;
        /// <summary>
        /// Read-only here, and false when the fetch did not ask for flags; in ImapX, Seen can also
        /// be set, which flags the message on the server.
        /// </summary>
        public bool Seen => summary.Flags.HasValue && summary.Flags.Value.HasFlag(MessageFlags.Seen);
        public string Subject => summary.Envelope?.Subject ?? Mime.Subject;
        public DateTime? Date => (summary.Envelope?.Date ?? Mime.Date).UtcDateTime;
        public DateTime? InternalDate => summary.InternalDate?.UtcDateTime;
        public System.Net.Mail.MailAddress From => ToAddresses(summary.Envelope?.From ?? Mime.From).FirstOrDefault();
        public List<System.Net.Mail.MailAddress> To => ToAddresses(summary.Envelope?.To ?? Mime.To);
        public List<System.Net.Mail.MailAddress> Cc => ToAddresses(summary.Envelope?.Cc ?? Mime.Cc);
        public List<System.Net.Mail.MailAddress> Bcc => ToAddresses(summary.Envelope?.Bcc ?? Mime.Bcc);
        public System.Net.Mime.ContentType ContentType => Attachment.ToNetContentType(Mime.Body.ContentType);

        /// <summary>Header fields by name; repeated fields are joined with a comma.</summary>
        public Dictionary<string, string> Headers =>
            (summary.Headers ?? Mime.Headers).GroupBy(h => h.Field, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => string.Join(", ", g.Select(h => h.Value)), StringComparer.OrdinalIgnoreCase);

        /// <summary>Parts marked as attachments, and parts that hold no text and have no content id.</summary>
        public Attachment[] Attachments => Parts.Where(p => p.IsAttachment || string.IsNullOrEmpty(p.ContentId)).Select(p => new Attachment(p)).ToArray();

        /// <summary>Inline parts that hold no text and have a content id (pictures the HTML refers to).</summary>
        public Attachment[] EmbeddedResources => Parts.Where(p => !p.IsAttachment && !string.IsNullOrEmpty(p.ContentId)).Select(p => new Attachment(p)).ToArray();

        public MessageBody Body => new MessageBody(Mime.HtmlBody, Mime.TextBody);

        /// <summary>Marks the message deleted and expunges it from the server.</summary>
        public bool Remove()
        {
            folder.Inbox.AddFlags(uid, MessageFlags.Deleted, true);
            if (folder.Client.Capabilities.HasFlag(MailKit.Net.Imap.ImapCapabilities.UidPlus))
                folder.Inbox.Expunge(new[] { uid });
            else
                folder.Inbox.Expunge();
            return true;
        }

        internal void Update(IMessageSummary fetched)
        {
            summary = fetched;
        }

        internal void DownloadBody()
        {
            mime = folder.Inbox.GetMessage(uid);
        }

        private MimeMessage Mime
        {
            get
            {
                if (mime == null)
                    DownloadBody();
                return mime;
            }
        }

        private IEnumerable<MimePart> Parts =>
            Mime.BodyParts.OfType<MimePart>().Where(p => p.IsAttachment || !p.ContentType.IsMimeType("text", "*"));

        private static List<System.Net.Mail.MailAddress> ToAddresses(InternetAddressList list)
        {
            return list.Mailboxes.Select(m => new System.Net.Mail.MailAddress(m.Address, m.Name ?? "")).ToList();
        }
    }

    public class MessageBody
    {
        internal MessageBody(string html, string text)
        {
            Html = html;
            Text = text;
        }

        public bool HasHtml => !string.IsNullOrEmpty(Html);
        public string Html { get; }
        public string Text { get; }
    }

    public class Attachment
    {
        private readonly MimePart part;

        internal Attachment(MimePart part)
        {
            this.part = part;
        }

        public string FileName => part.FileName;
        public string ContentId => part.ContentId;
        public System.Net.Mime.ContentType ContentType => ToNetContentType(part.ContentType);
        public byte[] FileData { get; private set; }
        public long FileSize => FileData?.LongLength ?? 0;

        public ContentTransferEncoding ContentTransferEncoding
        {
            get
            {
                switch (part.ContentTransferEncoding)
                {
                    case ContentEncoding.SevenBit: return ContentTransferEncoding.SevenBit;
                    case ContentEncoding.EightBit: return ContentTransferEncoding.EightBit;
                    case ContentEncoding.Binary: return ContentTransferEncoding.Binary;
                    case ContentEncoding.QuotedPrintable: return ContentTransferEncoding.QuotedPrintable;
                    case ContentEncoding.Base64: return ContentTransferEncoding.Base64;
                    case ContentEncoding.UUEncode: return ContentTransferEncoding.UUEncode;
                    default: return ContentTransferEncoding.Unknown;
                }
            }
        }

        /// <summary>Decodes the part's content into FileData.</summary>
        public void Download()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                part.Content?.DecodeTo(ms);
                FileData = ms.ToArray();
            }
        }

        internal static System.Net.Mime.ContentType ToNetContentType(MimeKit.ContentType type)
        {
            var result = new System.Net.Mime.ContentType { MediaType = type.MimeType };
            if (type.Charset != null)
                result.CharSet = type.Charset;
            if (type.Name != null)
                result.Name = type.Name;
            return result;
        }
    }
}
