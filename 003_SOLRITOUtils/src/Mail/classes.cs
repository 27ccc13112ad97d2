/*
 * Plain data types for mail work: addresses, messages with recipient lists, headers and
 * attachments, account settings for either sending or receiving, and attachment payloads. A
 * message starts with empty To, Cc, Bcc and Attachments lists, while Headers and From stay null
 * until the caller sets them, so its text dump checks Headers and expects From to be present.
 * EmailAccountInfo can only be built through its two static factories, because its constructor is
 * private. Each factory sets a private flag, and ToString reads that flag to choose which group of
 * settings to print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SOLRITO.Utils.Mail
{
    /// <summary>
    /// Both values can only be set through the two-argument constructor, because the setters are
    /// private; the parameterless constructor leaves Address and DisplayName null.
    /// </summary>
    public class EmailAddress
    {
        public string Address { get; private set; }
        public string DisplayName { get; private set; }

        public EmailAddress()
        { }

        public EmailAddress(string pAddress, string pDisplayName)
        {
            this.Address = pAddress;
            this.DisplayName = pDisplayName;
        }

        public override string ToString()
        {
            return Conv.FStr(DisplayName) + " / " + Conv.FStr(Address);
        }
    }
    
    public class EmailMessage
    {
        public MailPriority Priority { get; set; }
        public long Number { get; set; }
        public DateTime DateSent { get; set; }
        public EmailAddress From { get; set; }
        public List<EmailAddress> To { get; set; }
        public List<EmailAddress> Cc { get; set; }
        public List<EmailAddress> Bcc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public List<EmailAttachment> Attachments { get; set; }

        /// <summary>
        /// The recipient and attachment lists are created here so callers can Add to them and
        /// ToString can enumerate them; Headers and From are not created and remain null.
        /// </summary>
        public EmailMessage()
        {
            this.To = new List<EmailAddress>();
            this.Cc = new List<EmailAddress>();
            this.Bcc = new List<EmailAddress>();
            this.Attachments = new List<EmailAttachment>();
        }

        /// <summary>
        /// The builder starts with the number text and no line break, so the Date entry is appended
        /// on the same first line. From must be set before calling, because its members are read
        /// directly.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("Mail Message Nº " + this.Number.ToString());
            sb.AppendLine("   Date   : " + this.DateSent.ToString("yyyy/MM/dd HH:mm:ss"));
            sb.AppendLine("   Subject: " + this.Subject);
            sb.AppendLine("   From   : " + this.From.DisplayName + " / " + this.From.Address);
            // Each recipient becomes "DisplayName / Address", and the entries are joined with ";".
            // Two entries give "Ann / a@x;Bob / b@x", and an empty list gives an empty value after
            // the label.
            sb.AppendLine("   To     : " + string.Join(";", this.To.Select(itm => { return itm.DisplayName + " / " + itm.Address; }).ToList()));
            sb.AppendLine("   Cc     : " + string.Join(";", this.Cc.Select(itm => { return itm.DisplayName + " / " + itm.Address; }).ToList()));
            sb.AppendLine("   Bcc     : " + string.Join(";", this.Bcc.Select(itm => { return itm.DisplayName + " / " + itm.Address; }).ToList()));
            sb.AppendLine("   Body   : ").AppendLine().AppendLine(this.Body);
            // Headers is not created in the constructor, so the section is written only when a
            // dictionary has been assigned.
            if (this.Headers != null)
            {
                sb.AppendLine().AppendLine("   Headers: " + this.Headers.Keys.Count().ToString());
                this.Headers.Keys.ToList().ForEach(itm =>
                {
                    sb.AppendLine("     " + itm + " : " + this.Headers[itm] + ")");
                });
            }
            // Attachments always exists after construction, so a count line is always written,
            // followed by one "Name (ContentType)" line for each attachment.
            sb.AppendLine().AppendLine("   Attachments: " + this.Attachments.Count().ToString());
            this.Attachments.ForEach(itm => {
                sb.AppendLine("     " + itm.Name + " (" + itm.ContentType + ")");
            });
            return sb.ToString();
        }
    }

    public class EmailAccountInfo
    {
        #region private properties
        /// <summary>
        /// IsAccount2Send is true only for instances from InstanceAccount2SendMail; ToString uses
        /// it to choose between the send layout and the receive layout.
        /// </summary>
        private bool IsAccount2Send { get; set; }
        private bool IsAccount2Receive { get; set; }
        #endregion

        #region public properties
        public DeliveryMethod DeliveryMethod { get; set; }
        /// <summary>
        /// With internal setters, code outside this assembly can only read these values after a
        /// factory has filled them; DeliveryMethod is the only property anyone can change.
        /// </summary>
        public string PickUpDirectory { get; internal set; }
        public string Server { get; internal set; }
        public int Port { get; internal set; }
        public string CredentialUserName { get; internal set; }
        public string CredentialPassword { get; internal set; }
        public bool UseSSL { get; internal set; }
        public bool ValidateServerCertificate { get; internal set; }
        public string FileDirectory { get; internal set; }
        public MailProtocol Protocol { get; internal set; }
        #endregion

        #region constructores
        private EmailAccountInfo() {}
        #endregion

        #region métodos de instancia
        /// <summary>
        /// Builds a sending account. FileDirectory is forced to "", and Protocol keeps its default
        /// value, because only receiving accounts use them.
        /// </summary>
        public static EmailAccountInfo InstanceAccount2SendMail(string strServer, int intPort, 
            string strUsername, string strPassword, bool blnUseSSL, DeliveryMethod pDelivery = DeliveryMethod.Network, 
            string strPickUpDirectory = "", bool blnValidateServerCertificate = true)
        {
            return new EmailAccountInfo() {
                Server = strServer, Port = intPort, CredentialUserName = strUsername, CredentialPassword = strPassword, 
                UseSSL = blnUseSSL, ValidateServerCertificate = blnValidateServerCertificate, FileDirectory = "",
                DeliveryMethod = pDelivery, 
                IsAccount2Send = true, 
                PickUpDirectory = strPickUpDirectory
            };
        }

        /// <summary>
        /// Builds a receiving account with IsAccount2Send false. DeliveryMethod keeps its default
        /// and PickUpDirectory stays null, because only sending accounts set them.
        /// </summary>
        public static EmailAccountInfo InstanceAccount2ReceiveMail(MailProtocol pProtocol, string strServer, int pPort, 
            string strUsername, string strPassword, bool blnUseSSL, string strFileDirectory, 
            bool blnValidateServerCertificate = true)
        {
            return new EmailAccountInfo()
            {
                Server = strServer,
                Port = pPort,
                CredentialUserName = strUsername,
                CredentialPassword = strPassword,
                UseSSL = blnUseSSL,
                ValidateServerCertificate = blnValidateServerCertificate,
                FileDirectory = strFileDirectory,
                IsAccount2Send = false,
                Protocol = pProtocol
            };
        }
        #endregion

        #region overrides
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("Mail account info:").AppendLine();
            if (this.IsAccount2Send)
            {
                sb.AppendLine("    SERVER    : " + this.Server);
                sb.AppendLine("    PORT      : " + this.Port.ToString());
                sb.AppendLine("    USER      : " + this.CredentialUserName);
                // The password itself is never printed: a non-empty value shows as "********", and
                // a null or empty one shows as blank.
                sb.AppendLine("    PASSWORD  : " + (string.IsNullOrEmpty(this.CredentialPassword) ? "" : "********"));
                sb.AppendLine("    POP3 SSL ?: " + this.UseSSL.ToString());
                sb.AppendLine("    VAL. CERT?: " + this.ValidateServerCertificate.ToString());
                sb.AppendLine("    DELIVERY METHOD  : " + this.DeliveryMethod.ToString());
            }
            else
            {
                // The receive layout adds the protocol and the attachments directory, and leaves
                // out the delivery method.
                sb.AppendLine("    PROTOCOL  : " + this.Protocol.ToString());
                sb.AppendLine("    SERVER    : " + this.Server);
                sb.AppendLine("    PORT      : " + this.Port.ToString());
                sb.AppendLine("    USER      : " + this.CredentialUserName);
                sb.AppendLine("    PASSWORD  : " + (string.IsNullOrEmpty(this.CredentialPassword) ? "" : "********"));
                sb.AppendLine("    POP3 SSL ?: " + this.UseSSL.ToString());
                sb.AppendLine("    VAL. CERT?: " + this.ValidateServerCertificate.ToString());
                sb.AppendLine("    ATTACHMENTS DIRECTORY : " + this.FileDirectory);
            }

            return sb.ToString();
        }
        #endregion
    }

    /// <summary>
    /// The attachment cannot change after construction, because its properties are get-only;
    /// Content keeps the array reference that was passed in.
    /// </summary>
    public class EmailAttachment
    {
        public string Name { get; }
        public byte[] Content { get; }
        public string ContentType { get; }

        public EmailAttachment(string strName, byte[] byArrContent, string strContentType)
        {
            this.Name = strName;
            this.Content = byArrContent;
            this.ContentType = strContentType;
        }
    }
}
