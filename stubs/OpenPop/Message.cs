// Stand-in for OpenPop's MIME message and its parts (not served by any registry): views over a
// MimeKit message with the members MailBoxManager.cs calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;
using OpenPop.Mime.Header;

namespace OpenPop.Mime
{
    public class Message
    {
        private readonly MimeMessage message;

        public Message(MimeMessage message)
        {
            this.message = message;
            Headers = new MessageHeader(message);
        }

        public MessageHeader Headers { get; }

        /// <summary>Every leaf part that is marked as an attachment or does not hold text.</summary>
        public List<MessagePart> FindAllAttachments()
        {
            return message.BodyParts.OfType<MimePart>()
                .Where(p => p.IsAttachment || !p.ContentType.IsMimeType("text", "*"))
                .Select(p => new MessagePart(p)).ToList();
        }

        public MessagePart FindFirstHtmlVersion()
        {
            return FindFirstText("html");
        }

        public MessagePart FindFirstPlainTextVersion()
        {
            return FindFirstText("plain");
        }

        private MessagePart FindFirstText(string subtype)
        {
            MimePart part = message.BodyParts.OfType<TextPart>()
                .FirstOrDefault(p => !p.IsAttachment && p.ContentType.IsMimeType("text", subtype));
            return part == null ? null : new MessagePart(part);
        }
    }

    public class MessagePart
    {
        private readonly MimePart part;

        public MessagePart(MimePart part)
        {
            this.part = part;
            ContentType = MessageHeader.ToNetContentType(part.ContentType);
            if (part.ContentDisposition != null)
            {
                ContentDisposition = new System.Net.Mime.ContentDisposition
                {
                    Inline = !part.ContentDisposition.IsAttachment,
                    FileName = part.ContentDisposition.FileName
                };
            }
            using (MemoryStream ms = new MemoryStream())
            {
                part.Content?.DecodeTo(ms);
                Body = ms.ToArray();
            }
        }

        public System.Net.Mime.ContentDisposition ContentDisposition { get; }
        public System.Net.Mime.ContentType ContentType { get; }
        public string ContentId => part.ContentId;
        public string FileName => part.FileName;
        public byte[] Body { get; }

        public ContentTransferEncoding ContentTransferEncoding
        {
            get
            {
                switch (part.ContentTransferEncoding)
                {
                    case MimeKit.ContentEncoding.Base64: return ContentTransferEncoding.Base64;
                    case MimeKit.ContentEncoding.QuotedPrintable: return ContentTransferEncoding.QuotedPrintable;
                    case MimeKit.ContentEncoding.EightBit: return ContentTransferEncoding.EightBit;
                    case MimeKit.ContentEncoding.Binary: return ContentTransferEncoding.Binary;
                    default: return ContentTransferEncoding.SevenBit;
                }
            }
        }

        public string GetBodyAsText()
        {
            TextPart text = part as TextPart;
            return text != null ? text.Text : part.ContentType.CharsetEncoding?.GetString(Body) ?? System.Text.Encoding.ASCII.GetString(Body);
        }
    }
}
