// Stand-in for OpenPop's message header types (not served by any registry): the header fields
// MailBoxManager.cs reads, taken from a MimeKit message.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using MimeKit;

namespace OpenPop.Mime.Header
{
    public enum ContentTransferEncoding
    {
        SevenBit,
        EightBit,
        QuotedPrintable,
        Base64,
        Binary
    }

    public class RfcMailAddress
    {
        public RfcMailAddress(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }

        public string Address { get; }
        public string DisplayName { get; }
    }

    public class MessageHeader
    {
        // Headers that have their own property; the rest land in UnknownHeaders.
        private static readonly HashSet<string> Known = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Subject", "Date", "From", "To", "Cc", "Bcc", "Content-Type"
        };

        public MessageHeader(MimeMessage message)
        {
            Subject = message.Subject;
            DateSent = message.Date.UtcDateTime;
            Date = message.Headers[HeaderId.Date];
            From = message.From.Mailboxes.Select(ToRfc).FirstOrDefault();
            To = message.To.Mailboxes.Select(ToRfc).ToList();
            Cc = message.Cc.Mailboxes.Select(ToRfc).ToList();
            Bcc = message.Bcc.Mailboxes.Select(ToRfc).ToList();
            ContentType = ToNetContentType(message.Body?.ContentType ?? new MimeKit.ContentType("text", "plain"));
            UnknownHeaders = new NameValueCollection();
            // Only these seven fields count as known here, so headers such as Message-Id or
            // Received also land in UnknownHeaders, while OpenPop gives them their own properties.
            foreach (MimeKit.Header h in message.Headers.Where(h => !Known.Contains(h.Field)))
                UnknownHeaders.Add(h.Field, h.Value);
        }

        public string Subject { get; }
        /// <summary>The Date header in UTC.</summary>
        public DateTime DateSent { get; }
        /// <summary>The Date header as written.</summary>
        public string Date { get; }
        public RfcMailAddress From { get; }
        public List<RfcMailAddress> To { get; }
        public List<RfcMailAddress> Cc { get; }
        public List<RfcMailAddress> Bcc { get; }
        public System.Net.Mime.ContentType ContentType { get; }
        public NameValueCollection UnknownHeaders { get; }

        private static RfcMailAddress ToRfc(MailboxAddress m)
        {
            return new RfcMailAddress(m.Address, m.Name ?? "");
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
