/*
 * Sends mail, tests mail accounts and receives mail, using EmailAccountInfo for server, port, SSL
 * and credential settings. The static checks connect to a POP3, IMAP or SMTP server with the
 * account's decrypted password and report success plus the exception message. SendMail sets up an
 * SmtpClient, builds one MailMessage per recipient or one grouped message, and fills it through
 * CommoFillEmailSMTP, which also appends the message's EML text to the caller's list. SMTP
 * failures are turned into coded exceptions by ThrowDispatchEmailException. ReceiveMail picks POP3
 * or IMAP from Account.Protocol, turns each inbox message into an EmailMessage, writes files into
 * Account.FileDirectory, inlines embedded images as data URIs and can delete the source messages.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

using OpenPop.Pop3;
using System.Net.Mime;

using ImapX;

using SOLRITO.Utils.ErrorHandling;

using AA = OpenPop.Mime.Header;
using BB = ImapX.Enums;
using MailAddress = System.Net.Mail.MailAddress;
using Attachment = System.Net.Mail.Attachment;

namespace SOLRITO.Utils.Mail
{
    /// <summary>
    /// Classe que implementa gestão de emails
    /// </summary>
    public class MailBoxManager : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) the first time it runs; the class holds no connection between
        /// calls, so the flag only records that Dispose was called.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Set only by the constructor. The receive methods and GetAttachmentFilePath read it,
        /// while the static checks and both SendMail overloads take their account as a parameter
        /// instead.
        /// </summary>
        private EmailAccountInfo Account { get; set; }

        /// <summary>
        /// Optional: every use goes through ?., so leaving it null turns all trace and error
        /// logging off.
        /// </summary>
        public Logger Logger { get; set; }

        /// <summary>
        /// Constructor da classe
        /// </summary>
        public MailBoxManager(EmailAccountInfo Account)
        {
            // Not checked for null; ReceiveMail and the methods it calls dereference Account on
            // their first line of work.
            this.Account = Account;
        }

        #region Static Methods

        /// <summary>
        /// Verifica validade de conta POP3
        /// </summary>
        /// <param name="pAccount"></param>
        /// <param name="strErrorMessage"></param>
        /// <returns></returns>
        public static bool IsPOP3AccountValid(EmailAccountInfo pAccount, out string strErrorMessage)
        {
            // Connect, decryption and authentication all run inside this try, so any of them
            // failing gives false with the exception's message instead of throwing.
            try
            {
                using (var pClient = new OpenPop.Pop3.Pop3Client())
                {
                    pClient.Connect(pAccount.Server, pAccount.Port, pAccount.UseSSL);
                    // Only a non-empty stored password is decrypted; a null or empty one is passed
                    // to Authenticate unchanged.
                    var pwd = pAccount.CredentialPassword;
                    if (!string.IsNullOrEmpty(pwd))
                        pwd = Decrypt(pwd);
                    pClient.Authenticate(pAccount.CredentialUserName, pwd);
                    // The using block disposes the client even when Connect or Authenticate
                    // throws, so an explicit disconnect only happens on success.
                    pClient.Disconnect();
                }
                // The out parameter must be assigned on both paths; an empty string marks success.
                strErrorMessage = "";
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                strErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Verifica validade de conta IMAP
        /// </summary>
        /// <param name="pAccount"></param>
        /// <param name="strErrorMessage"></param>
        /// <returns></returns>
        public static bool IsIMAPAccountValid(EmailAccountInfo pAccount, out string strErrorMessage)
        {
            try
            {
                using (var pClient = new ImapClient())
                {
                    // Unlike the POP3 check, the IMAP connection also passes the account's
                    // certificate-validation setting.
                    pClient.Connect(pAccount.Server, pAccount.Port, pAccount.UseSSL, pAccount.ValidateServerCertificate);
                    var pwd = pAccount.CredentialPassword;
                    if (!string.IsNullOrEmpty(pwd))
                        pwd = Decrypt(pwd);
                    // Login reports a rejected login by returning false, so it is turned into an
                    // exception here to reach the catch and become the error message.
                    if (!pClient.Login(pAccount.CredentialUserName, pwd))
                        throw new Exception("Conta de correio inválida / Invalid mailbox account");
                    pClient.Disconnect();
                }
                strErrorMessage = "";
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the POP3 and SMTP checks, the full exception is not written to the
                // console here.
                strErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Verifica validade de conta SMTP
        /// </summary>
        /// <param name="pAccount"></param>
        /// <returns></returns>
        public static bool IsSMTPAccountValid(EmailAccountInfo pAccount)
        {
            string error = string.Empty;
            // The three public overloads all delegate to the private four-argument version; null
            // sender and receiver are replaced with a default address there.
            return IsSMTPAccountValid(pAccount, null, null, out error);
        }

        /// <summary>
        /// Verifica validade de conta SMTP
        /// </summary>
        /// <param name="pAccount"></param>
        /// <param name="strErrorMsg"></param>
        /// <returns></returns>
        public static bool IsSMTPAccountValid(EmailAccountInfo pAccount, out string strErrorMsg)
        {
            return IsSMTPAccountValid(pAccount, null, null, out strErrorMsg);
        }

        /// <summary>
        /// Verifica validade de conta SMTP
        /// </summary>
        /// <param name="pAccount"></param>
        /// <param name="strTestSenderMailBox"></param>
        /// <param name="strTestReceiverMailBox"></param>
        /// <returns></returns>
        public static bool IsSMTPAccountValid(EmailAccountInfo pAccount, string strTestSenderMailBox, string strTestReceiverMailBox)
        {
            string error = string.Empty;
            return IsSMTPAccountValid(pAccount, strTestSenderMailBox, strTestReceiverMailBox, out error);
        }

        /// <summary>
        /// Verifica validade de conta SMTP
        /// </summary>
        /// <param name="pAccount"></param>
        /// <param name="strTestSenderMailBox"></param>
        /// <param name="strTestReceiverMailBox"></param>
        /// <param name="strErrorMessage"></param>
        /// <returns></returns>
        static bool IsSMTPAccountValid(EmailAccountInfo pAccount, string strTestSenderMailBox, string strTestReceiverMailBox, out string strErrorMessage)
        {
            // The check really sends a small message, so true means the server accepted a message
            // for delivery, not only that a login worked.
            SmtpClient pClient = new SmtpClient();

            // if not especified credentials, use default user on this machine
            if (string.IsNullOrEmpty(pAccount.CredentialUserName) && string.IsNullOrEmpty(pAccount.CredentialPassword))
            {
                pClient.UseDefaultCredentials = true;
            }
            else
            {
                var pwd = pAccount.CredentialPassword;
                if (!string.IsNullOrEmpty(pwd))
                    pwd = Decrypt(pwd);
                pClient.Credentials = new NetworkCredential(pAccount.CredentialUserName, pwd);
            }
            pClient.Host = pAccount.Server;
            // Port goes through Convert.ToInt32 here, while SendMail assigns it directly.
            pClient.Port = Convert.ToInt32(pAccount.Port);
            pClient.EnableSsl = pAccount.UseSSL;

            // The client setters above run outside this try, so an exception from them, such as an
            // out-of-range port, reaches the caller instead of becoming false.
            try
            {
                // A missing test sender or receiver is replaced by the fixed test address. When
                // real addresses are given, a real message with subject and body "test" is
                // delivered to them.
                if (Conv.FStr(strTestSenderMailBox).Length == 0)
                    strTestSenderMailBox = "test@test.com";

                if (Conv.FStr(strTestReceiverMailBox).Length == 0)
                    strTestReceiverMailBox = "test@test.com";

                // DeliveryMethod is never set here, so the account's IIS or pickup-directory
                // choice does not apply to the check.
                pClient.Send(new MailMessage(strTestSenderMailBox, strTestReceiverMailBox, "test", "test"));

                strErrorMessage = "";
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // Joins up to three levels of exception messages with dash separators. Missing
                // inner exceptions give empty segments: an exception with no inner one yields its
                // message followed by both separators and nothing after them.
                strErrorMessage = ex.Message + "-------------" + ex.InnerException?.Message + "-----------" + ex.InnerException?.InnerException?.Message;
                return false;
            }
            finally
            {
                // The finally disposes the client on both the success and the failure path.
                pClient.Dispose();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Envia uma mensagem de email
        /// </summary>
        /// <param name="pAccount">Conta a utilizar para o envio</param>
        /// <param name="pFrom">Remetente do email</param>
        /// <param name="pTo">Lista de destinatários</param>
        /// <param name="pCc">Lista de destinatários em cópia</param>
        /// <param name="pBcc">Listas de destinatários em cópia oculta</param>
        /// <param name="strSubject">Assunto do email</param>
        /// <param name="strBody">Corpo do email</param>
        /// <param name="pMailSent">Lista com o código das mensagens de email efectivamente enviadas</param>
        /// <param name="ePriority">Prioridade do email (defeito é Normal)</param>
        /// <param name="pAttachsPathFiles">Caminhos completos para os ficheiros a anexar (defeito é nulo)</param>
        /// <param name="blnGroupTo">Se pretender enviar cada mensagem uma a uma, false. Se prentende enviar todas de uma vez para todos destinatários true.</param>
        /// <param name="blnFormatHTML">Se texto a ser enviado contém formatação HTML, pasar a TRUE</param>
        public void SendMail(EmailAccountInfo pAccount, MailAddress pFrom, List<MailAddress> pTo, List<MailAddress> pCc, List<MailAddress> pBcc, string strSubject, string strBody, ref List<String> pMailSent, System.Net.Mail.MailPriority ePriority = System.Net.Mail.MailPriority.Normal, List<string> pAttachsPathFiles = null, bool blnGroupTo = false, bool blnFormatHTML = true)
        {
            // Declared outside the try so the disposal after it can reach the client.
            SmtpClient pClient = null;

            // Only a From whose address is empty is rejected here. A null pFrom passes, then fails
            // inside CommoFillEmailSMTP when DisplayName is read, and that NullReferenceException
            // is rethrown unchanged by ThrowDispatchEmailException.
            if (pFrom != null && Conv.FStr(pFrom.Address).Length == 0)
                throw new ExpectedException("The [From] part is not populated or is invalid / O remente não está preenchido ou é inválido");


            // A null pTo also passes this check and fails later inside the try when ToArray is
            // called on it.
            if (pTo != null && pTo.Count() == 0)
                throw new ExpectedException("The [To] part is not populated or is invalid / O destinatário não está preenchido ou é inválido");


            if (Conv.FStr(strBody).Length == 0)
                throw new ExpectedException("The [Body] part is empty / O corpo da mensagem está vazio");

            // Runs before the try, so a null pAccount throws NullReferenceException straight to
            // the caller instead of going through the dispatch below.
            if (string.IsNullOrEmpty(pAccount.Server))
                throw new ExpectedException("The mail server is not set / O servidor de mail não está preenchido");




            try
            {
                // Replaces whatever list the caller passed. Because it is a ref parameter, the
                // caller's variable sees the entries added so far even if a later send throws.
                pMailSent = new List<string>();

                pClient = new SmtpClient();

                // if not especified credentials, use default user on this machine
                if (string.IsNullOrEmpty(pAccount.CredentialUserName) && string.IsNullOrEmpty(pAccount.CredentialPassword))
                {
                    pClient.UseDefaultCredentials = true;
                }
                else
                {
                    var pwd = pAccount.CredentialPassword;
                    if (!string.IsNullOrEmpty(pwd))
                        pwd = Decrypt(pwd);
                    pClient.Credentials = new NetworkCredential(pAccount.CredentialUserName, pwd);
                }
                pClient.Host = pAccount.Server;
                pClient.Port = pAccount.Port;
                pClient.EnableSsl = pAccount.UseSSL;
                // Account.DeliveryMethod chooses where SmtpClient puts the message: the IIS pickup
                // folder, the account's PickUpDirectory, or (for every other value) the network
                // server given by Host and Port.
                switch (pAccount.DeliveryMethod)
                {
                    case DeliveryMethod.IIS:
                        pClient.DeliveryMethod = SmtpDeliveryMethod.PickupDirectoryFromIis;
                        break;
                    case DeliveryMethod.Directory:
                        pClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        pClient.PickupDirectoryLocation = pAccount.PickUpDirectory;
                        break;
                    default:
                        pClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                        break;
                }

                // Ungrouped mode sends one message per To entry, each with the same Cc, Bcc and
                // attachments. With 3 To and 1 Cc, three messages go out, the Cc address receives
                // three copies, and pMailSent gets three EML entries.
                if (blnGroupTo == false)
                {
                    // The bound i <= Length - 1 is the same as i < pTo.Count. ToArray copies the
                    // list on every test but does not change the result.
                    for (int i = 0; i <= pTo.ToArray().Length - 1; i++)
                    {
                        MailMessage pEmailMsg = new MailMessage();
                        // An entry with an empty Address adds no To recipient, but the message is
                        // still filled and sent to its Cc and Bcc addresses.
                        if (!string.IsNullOrEmpty(pTo[i].Address))
                            pEmailMsg.To.Add(new MailAddress(pTo[i].Address, pTo[i].DisplayName));
                        CommoFillEmailSMTP(ref pEmailMsg, pAccount, pFrom, pCc, pBcc, strSubject, strBody, ref pMailSent, ePriority, pAttachsPathFiles, blnFormatHTML);

                        pClient.Send(pEmailMsg);
                    }
                }
                else
                {
                    // Grouped mode puts every non-empty To address on one message and sends it
                    // once, so only one EML entry is added.
                    MailMessage pEmailMsg = new MailMessage();
                    for (int i = 0; i <= pTo.ToArray().Length - 1; i++)
                    {
                        if (!string.IsNullOrEmpty(pTo[i].Address))
                            pEmailMsg.To.Add(new MailAddress(pTo[i].Address, pTo[i].DisplayName));
                    }

                    CommoFillEmailSMTP(ref pEmailMsg, pAccount, pFrom, pCc, pBcc, strSubject, strBody, ref pMailSent, ePriority, pAttachsPathFiles, blnFormatHTML);
                    pClient.Send(pEmailMsg);
                }
            }
            catch (Exception ex)
            {
                // ThrowDispatchEmailException throws on every path, so SendMail never returns
                // normally after a failure inside the try.
                ThrowDispatchEmailException(ex);
            }

            if (pClient != null)
            {
                pClient.Dispose();
                pClient = null;
            }
        }

        /// <summary>
        /// Completes a message whose To is already set: sender, copies, subject, body, attachments,
        /// priority, HTML flag and UTF-8 encodings. It then serializes the message through ToEml
        /// and appends the text to pMailSent. The message is only changed, never replaced, despite
        /// the ref.
        /// </summary>
        private static void CommoFillEmailSMTP(ref MailMessage pEmailMsg, EmailAccountInfo pAccount, MailAddress pFrom, List<MailAddress> pCc,
            List<MailAddress> pBcc, string strSubject, string strBody, ref List<string> pMailSent, System.Net.Mail.MailPriority ePriority = System.Net.Mail.MailPriority.Normal, List<string> pAttachsPathFiles = null, bool blnFormatHTML = true)
        {
            // When the lower-cased server name contains the marker tested here, the sender address
            // becomes the account's login name and only the caller's display name is kept;
            // otherwise the caller's address is used.
            if (pAccount.Server.ToLower().Contains("office365"))
                pEmailMsg.From = new MailAddress(pAccount.CredentialUserName, pFrom.DisplayName);
            else
                pEmailMsg.From = new MailAddress(pFrom.Address, pFrom.DisplayName);

            // ?. makes a null list and an empty list both skip this block.
            if (pCc?.Count > 0)
            {
                foreach (MailAddress cc in pCc)
                    pEmailMsg.CC.Add(new MailAddress(cc.Address, cc.DisplayName));
            }
            // Bcc copies follow the same rule as Cc.
            if (pBcc?.Count > 0)
            {
                foreach (MailAddress bcc in pBcc)
                    pEmailMsg.Bcc.Add(new MailAddress(bcc.Address, bcc.DisplayName));
            }

            pEmailMsg.Subject = strSubject;
            pEmailMsg.Body = strBody;

            // Each path that does not exist is skipped without an error, so the sent message may
            // carry fewer attachments than were requested.
            if (pAttachsPathFiles != null)
            {
                foreach (string f in pAttachsPathFiles)
                {
                    if (File.Exists(f))
                        pEmailMsg.Attachments.Add(new Attachment(f));
                }
            }

            // The priority, HTML flag and encodings are set before ToEml so the EML text matches
            // the message that is sent afterwards.
            pEmailMsg.Priority = ePriority;
            pEmailMsg.IsBodyHtml = blnFormatHTML;
            pEmailMsg.SubjectEncoding = UTF8Encoding.UTF8;
            pEmailMsg.BodyEncoding = UTF8Encoding.UTF8;

            // ToEml runs a full pickup-directory send and then rewinds the attachment streams,
            // which lets SendMail's real Send read them again. The entry is added before that real
            // Send, so the list can hold a message whose send then threw.
            string eml = ToEml(pEmailMsg);
            pMailSent.Add(eml);
        }

        /// <summary>
        /// Converts an EmailMessage and this namespace's MailPriority into the System.Net.Mail
        /// forms, then calls the main overload with HTML formatting always on. The priority is
        /// matched by name through Enum.Parse, so Normal maps to Normal, and a name with no
        /// System.Net.Mail counterpart throws ArgumentException.
        /// </summary>
        public void SendMail(EmailAccountInfo pAccount, EmailMessage pMail, ref List<String> pMailSent, MailPriority pPriority = MailPriority.Normal, List<string> pAttachsPathFiles = null, bool blnGroupTo = false)
        {
            List<MailAddress> pTo = new List<MailAddress>();
            // A null To leaves an empty list, which the main overload rejects with its [To]
            // ExpectedException.
            if (pMail.To != null)
            {
                pTo = pMail.To.Select(itm => { return new MailAddress(itm.Address, itm.DisplayName); }).ToList();
            }
            List<MailAddress> pCc = new List<MailAddress>();
            if (pMail.Cc != null && pMail.Cc.Count > 0)
            {
                pCc = pMail.Cc.Select(itm => { return new MailAddress(itm.Address, itm.DisplayName); }).ToList();
            }

            List<MailAddress> pBcc = new List<MailAddress>();
            if (pMail.Bcc != null && pMail.Bcc.Count > 0)
            {
                pBcc = pMail.Bcc.Select(itm => { return new MailAddress(itm.Address, itm.DisplayName); }).ToList();
            }

            // pMail.From is read before any validation, so a null From throws
            // NullReferenceException here rather than the main overload's ExpectedException.
            SendMail(pAccount, new MailAddress(pMail.From.Address, pMail.From.DisplayName),
                pTo, pCc, pBcc, pMail.Subject, pMail.Body, ref pMailSent, (System.Net.Mail.MailPriority)Enum.Parse(typeof(System.Net.Mail.MailPriority), pPriority.ToString()), pAttachsPathFiles, blnGroupTo, true);
        }

        /// <summary>
        /// Receives from Account using its protocol; pDelete decides whether each converted message
        /// is removed from the server.
        /// </summary>
        public List<EmailMessage> ReceiveMail(bool pDelete = true)
        {
            #region Ensure directory can be created/validated if required

            try
            {
                // An empty FileDirectory skips creation; the receive methods then save no files.
                if (!string.IsNullOrEmpty(Account.FileDirectory) && !Directory.Exists(Account.FileDirectory))
                {
                    Directory.CreateDirectory(Account.FileDirectory);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged with the full exception and rethrown wrapped, with the
                // original as the inner exception.
                Logger?.LogMsg(eLogLevel.Error, $"Internal error in the system when create or validate directory for mail attachments: {Account.FileDirectory}" + Environment.NewLine + ex.ToString());
                throw new Exception($"Erro interno no sistema ao criar ou validar directório de anexos de mail / Internal error in the system when create or validate directory for mail attachments: {Account.FileDirectory}", ex);
            }

            #endregion

            // Any protocol value other than POP3 is handled as IMAP.
            if (Account.Protocol == MailProtocol.POP3)
            {
                return ReceiveMailByPOP(pDelete);
            }
            else
            {
                return ReceiveMailByIMAP(pDelete);
            }
        }

        /// <summary>
        /// Reads the IMAP Inbox and converts every message to an EmailMessage. Attachments and
        /// embedded files are downloaded, and they are saved or inlined only under the conditions
        /// tested below.
        /// </summary>
        public List<EmailMessage> ReceiveMailByIMAP(bool pDelete)
        {
            List<EmailMessage> mails = new List<EmailMessage>();

            Logger?.LogMsg(eLogLevel.Trace, $"Mailbox opened on mail account {this.Account.ToString()}");

            using (var pClient = new ImapClient())
            {
                try
                {

                    #region Connect & Login

                    try
                    {
                        Logger?.LogMsg(eLogLevel.Trace, "Connecting to IMAP mail server and request for authentication...");

                        pClient.Connect(Account.Server, Account.Port, Account.UseSSL, Account.ValidateServerCertificate);
                        // Decrypt is called here even when the stored password is empty, unlike
                        // the static checks, which skip it.
                        if (!pClient.Login(Account.CredentialUserName, Decrypt(Account.CredentialPassword)))
                            throw new Exception("Conta de correio inválida / Invalid mailbox account");

                        Logger?.LogMsg(eLogLevel.Trace, "Connection established successfully.");
                    }
                    catch (Exception ex)
                    {
                        // Connect errors and a false Login both end here and are rewrapped with
                        // one message, the original being kept as the inner exception.
                        throw new Exception("Conta de correio inválida / Invalid mailbox account", ex);
                    }

                    #endregion

                    #region Process Mails

                    // Only the Inbox folder is read.
                    var mb = pClient.Folders.Inbox;

                    // Used only in log text; the loop runs over Messages.Count() instead.
                    long count = mb.Exists;

                    Logger?.LogMsg(eLogLevel.Trace, "Number of mail messages found: " + count.ToString());

                    // Download runs in two passes: every message with one fetch mode, then, by
                    // UID, the messages whose Seen flag is false at that point, with a second
                    // mode.
                    mb.Messages.Download("ALL", (BB.MessageFetchMode)63, -1);
                    var unreadUIDs = mb.Messages.Where(itm => itm.Seen == false).Select(itm => itm.UId).ToArray();
                    mb.Messages.Download(unreadUIDs, (BB.MessageFetchMode)127);

                    // The loop index is zero-based, so message numbers in the result are i + 1.
                    for (int i = 0; i < mb.Messages.Count(); i++)
                    {
                        var msg = mb.Messages[i];

                        StringBuilder logMsg = new StringBuilder().AppendLine().AppendLine().AppendLine("   Subject: " + msg.Subject);
                        logMsg.AppendLine("   Date Sent: " + msg.Date?.ToString("yyyy/MM/dd HH:mm") + " (" + msg.InternalDate?.ToString() + ")");
                        logMsg.AppendLine("   From: " + msg.From.DisplayName + "/" + msg.From.Address);
                        logMsg.AppendLine("   To: " + string.Join(";", msg.To.Select(item => { return item.DisplayName + "/" + item.Address; }).ToArray()));
                        logMsg.AppendLine("   Content-Type: " + msg.ContentType?.Name + "/" + msg.ContentType?.CharSet);
                        logMsg.AppendLine("   Headers:");
                        foreach (string hdr in msg.Headers.Keys)
                        {
                            logMsg.AppendLine("      Name / Value: " + hdr + " / " + msg.Headers[hdr]);
                        }
                        var attached = msg.Attachments;
                        logMsg.AppendLine($"   {attached.Count()} attachments found.").AppendLine();
                        // Hash codes of attachments whose Download threw. The saving loop below
                        // compares the same objects' GetHashCode values to skip them.
                        List<int> errAttached = new List<int>();
                        foreach (ImapX.Attachment att in attached)
                        {
                            try
                            {
                                att.Download();

                                logMsg.AppendLine($"  File Name: {att?.FileName}, Size: {att.FileSize.ToString()}, Content Type: {att?.ContentType?.ToString()}");
                            }
                            catch (Exception ex)
                            {
                                logMsg.AppendLine($"     Attached file in error: " + ex.ToString());
                                errAttached.Add(att.GetHashCode());
                            }
                        }
                        var embededFiles = msg.EmbeddedResources;
                        logMsg.AppendLine($"   {embededFiles.Count()} Embedded resources found.").AppendLine();
                        List<int> errEmbededFiles = new List<int>();
                        foreach (ImapX.Attachment embFiles in embededFiles)
                        {
                            try
                            {
                                embFiles.Download();

                                logMsg.AppendLine($"  Resource Name: {embFiles?.FileName}, Size: {embFiles.FileSize.ToString()}, Content Type: {embFiles?.ContentType?.ToString()}, Content Id: {embFiles.ContentId}");
                            }
                            catch (Exception ex)
                            {
                                logMsg.AppendLine($"     Embedded resource in error: " + ex.ToString());
                                errEmbededFiles.Add(embFiles.GetHashCode());
                            }
                        }

                        Logger?.LogMsg(eLogLevel.Trace, $"Initiate processment of mail message # {i}/{mb.Messages.Count()}:" + logMsg.ToString());


                        EmailMessage mail = new EmailMessage();
                        mail.Number = i + 1;
                        // Date falls back from the Date header to the server's internal date, then
                        // to the local current time.
                        mail.DateSent = msg.Date ?? msg.InternalDate ?? DateTime.Now;
                        mail.From = new EmailAddress(msg.From.Address, msg.From.DisplayName);
                        mail.To = msg.To.Select(itm => { return new EmailAddress(itm.Address, itm.DisplayName); }).ToList();
                        mail.Cc = msg.Cc.Select(itm => { return new EmailAddress(itm.Address, itm.DisplayName); }).ToList(); ;
                        mail.Bcc = msg.Bcc.Select(itm => { return new EmailAddress(itm.Address, itm.DisplayName); }).ToList(); ;
                        // Keys is enumerated through Cast<string>, and each value is read back
                        // through the header indexer to build the dictionary.
                        mail.Headers = msg.Headers.Keys.Cast<string>().Select(itm => { return new { key = itm, value = msg.Headers[itm] }; }).ToDictionary(itm => itm.key, itm => itm.value);
                        mail.Subject = msg.Subject;
                        // HTML is taken when the message has it; otherwise the plain text body is
                        // used.
                        mail.Body = msg.Body.HasHtml ? msg.Body.Html : msg.Body.Text;
                        foreach (var file in attached)
                        {
                            if (errAttached.Contains(file.GetHashCode()))
                                continue;
                            // An attachment is saved and added to mail.Attachments only when its
                            // transfer encoding equals enum value 5 and the directory is set and
                            // exists. Otherwise it is left out of the EmailMessage altogether,
                            // unlike the POP3 path.
                            if (file.ContentTransferEncoding == (BB.ContentTransferEncoding)5 && !string.IsNullOrEmpty(Account.FileDirectory) && Directory.Exists(Account.FileDirectory))
                            {
                                var fileName = file.FileName;
                                Logger?.LogMsg(eLogLevel.Trace, $" Saving attachment file {fileName}, content type {file.ContentType.MediaType} on {Account.FileDirectory}...");
                                // File.WriteAllBytes overwrites, so two attachments with the same
                                // file name leave only the later one on disk.
                                System.IO.File.WriteAllBytes(GetAttachmentFilePath(fileName), file.FileData);
                                Logger?.LogMsg(eLogLevel.Trace, $" Attachment file {fileName} saved successfully.");
                                mail.Attachments.Add(new EmailAttachment(fileName, file.FileData, file.ContentType.MediaType));
                            }
                        }
                        // Embeded images and content transfers
                        foreach (var file in embededFiles)
                        {
                            if (errEmbededFiles.Contains(file.GetHashCode()))
                                continue;
                            if (file.ContentTransferEncoding == (BB.ContentTransferEncoding)5 && !string.IsNullOrEmpty(Account.FileDirectory) && Directory.Exists(Account.FileDirectory))
                            {
                                var fileName = file.FileName;

                                string imgBase64 = Convert.ToBase64String(file.FileData);
                                // Angle brackets are stripped from ContentId before matching. For
                                // ContentId <img1> and type image/png, the quoted "cid:img1" in
                                // the body becomes a quoted data:image/png;base64 URI. Only the
                                // double-quoted form is replaced.
                                mail.Body = mail.Body.Replace("\"cid:" + file.ContentId.Replace("<", "").Replace(">", "") + "\"", "\"data:" + file.ContentType.MediaType + ";base64," + imgBase64 + "\"");

                                Logger?.LogMsg(eLogLevel.Trace, $" Saving attachment file {fileName}, content type {file.ContentType.MediaType} on {Account.FileDirectory}...");
                                // Embedded files are also written to the directory but are not
                                // added to mail.Attachments.
                                System.IO.File.WriteAllBytes(GetAttachmentFilePath(fileName), file.FileData);
                                Logger?.LogMsg(eLogLevel.Trace, $" Attachment file {fileName} saved successfully.");
                            }
                        }
                        mails.Add(mail);

                        #region Delete Message

                        // Removal is requested inside the loop, right after the message has been
                        // converted and added to the result.
                        if (pDelete)
                        {
                            Logger?.LogMsg(eLogLevel.Trace, $"Deleting mail message on Mail Box...");
                            Misc.RunNoThrow(() =>
                            {
                                msg.Remove();
                            });
                            Logger?.LogMsg(eLogLevel.Trace, $"Mail message deleted.");
                        }

                        #endregion

                        // This line reports the mailbox's Exists count, while the opening log line
                        // uses Messages.Count(), so the two totals can differ.
                        Logger?.LogMsg(eLogLevel.Trace, $"Mail message # {i}/{count} completed");
                    }

                    // A failed disconnect is only logged; the messages already converted are still
                    // returned.
                    try
                    {
                        pClient.Disconnect();
                        Logger?.LogMsg(eLogLevel.Trace, $"Disconnected from IMAP mail server successfully.");
                    }
                    catch (Exception ex)
                    {
                        Logger?.LogMsg(eLogLevel.Error, $"Disconnected from IMAP mail server in error:" + Environment.NewLine + ex.ToString());
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    Logger?.LogMsg(eLogLevel.Error, $"Unexpected exception found. Service terminated in error." + Environment.NewLine + ex.ToString());
                    // Everything inside, including the wrapped login failure, is logged and then
                    // rethrown as the same exception object, not wrapped as the POP3 path does.
                    throw ex;
                }

                // Returned inside the using, so the client is disposed after the list is handed
                // back.
                return mails;
            }
        }

        /// <summary>
        /// Reads every message from a POP3 mailbox, converts it to an EmailMessage, saves
        /// attachments, inlines embedded images and can delete each message by number.
        /// </summary>
        public List<EmailMessage> ReceiveMailByPOP(bool pDelete)
        {
            List<EmailMessage> mails = new List<EmailMessage>();

            Logger?.LogMsg(eLogLevel.Trace, $"Mailbox opened on mail account {this.Account.ToString()}");

            using (var pClient = new Pop3Client())
            {
                try
                {
                    #region Connect & Login

                    try
                    {
                        Logger?.LogMsg(eLogLevel.Trace, "Connecting to POP3 mail server and request for authentication...");

                        pClient.Connect(Account.Server, Account.Port, Account.UseSSL);
                        // The stored password is always decrypted here, even when it is empty.
                        pClient.Authenticate(Account.CredentialUserName, Decrypt(Account.CredentialPassword));

                        Logger?.LogMsg(eLogLevel.Trace, "Connection established successfully.");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Conta de correio inválida / Invalid mailbox account", ex);
                    }

                    #endregion

                    #region Process Mails

                    // POP3 numbers messages from 1 to this count for the session.
                    int count = pClient.GetMessageCount();

                    Logger?.LogMsg(eLogLevel.Trace, "Number of mail messages found: " + count.ToString());

                    // Messages are visited from the highest number down. With count 3, the order
                    // is 3, 2, 1, so the returned list is in descending Number order.
                    for (int i = count; i >= 1; i += -1)
                    {
                        #region Analyse Message

                        OpenPop.Mime.Message msg = pClient.GetMessage(i);

                        // Declared dynamic, so the AppendLine calls below are bound at run time.
                        dynamic logMsg = new StringBuilder().AppendLine().AppendLine().AppendLine("   Subject: " + msg.Headers.Subject);
                        logMsg.AppendLine("   Date Sent: " + msg.Headers.DateSent.ToString("yyyy/MM/dd HH:mm") + " (" + msg.Headers.Date + ")");
                        logMsg.AppendLine("   From: " + msg.Headers.From.Address + "/" + msg.Headers.From.Address);
                        logMsg.AppendLine("   To: " + string.Join(";", msg.Headers.To.Select(item => { return item.Address + "/" + item.DisplayName; }).ToArray()));
                        logMsg.AppendLine("   Content-Type: " + msg.Headers.ContentType.Name + "/" + msg.Headers.ContentType.CharSet);
                        logMsg.AppendLine("   Unknown Headers:");
                        // Only headers that the library leaves unparsed are listed by position;
                        // Subject, From and the other known ones appear above.
                        for (int j = 0; j <= msg.Headers.UnknownHeaders.Count - 1; j++)
                        {
                            logMsg.AppendLine("      Name / Value: " + msg.Headers.UnknownHeaders.GetKey(j) + " / " + msg.Headers.UnknownHeaders.Get(j));
                        }
                        var attached = msg.FindAllAttachments();
                        logMsg.AppendLine($"   {attached.Count} attachments found.");
                        Logger?.LogMsg(eLogLevel.Trace, $"Initiate processment of mail message # {i}/{count}:" + logMsg.ToString());


                        EmailMessage mail = new EmailMessage();
                        // Number is the POP3 message number itself, which already starts at 1.
                        mail.Number = i;
                        mail.DateSent = msg.Headers.DateSent;
                        mail.From = new EmailAddress(msg.Headers.From.Address, msg.Headers.From.DisplayName);
                        mail.To = msg.Headers.To.Select(itm => { return new EmailAddress(itm.Address, itm.DisplayName); }).ToList();
                        mail.Cc = msg.Headers.Cc.Select(itm => { return new EmailAddress(itm.Address, itm.DisplayName); }).ToList(); ;
                        mail.Bcc = msg.Headers.Bcc.Select(itm => { return new EmailAddress(itm.Address, itm.DisplayName); }).ToList(); ;
                        // Only the unknown headers are copied; the parsed ones are carried in the
                        // EmailMessage's own fields.
                        mail.Headers = msg.Headers.UnknownHeaders.Cast<string>().Select(itm => { return new { key = itm, value = msg.Headers.UnknownHeaders[itm] }; }).ToDictionary(itm => itm.key, itm => itm.value);
                        mail.Subject = msg.Headers.Subject;
                        // An HTML part is preferred, then plain text. If neither exists, Body is
                        // never assigned, and the inlining step below relies on ?. for that case.
                        var msgBody = msg.FindFirstHtmlVersion();
                        if (msgBody != null)
                        {
                            mail.Body = msgBody.GetBodyAsText();
                        }
                        else
                        {
                            msgBody = msg.FindFirstPlainTextVersion();
                            if (msgBody != null)
                            {
                                mail.Body = msgBody.GetBodyAsText();
                            }
                        }
                        foreach (var file in attached)
                        {
                            // A part is treated as a file unless it is both inline and Base64. An
                            // inline Base64 image becomes a data URI in the body, while an inline
                            // part with another encoding is stored as an attachment.
                            if (file.ContentDisposition?.Inline != true || file.ContentTransferEncoding != AA.ContentTransferEncoding.Base64)
                            {
                                // fileName stays empty when there is no usable directory, yet the
                                // attachment is still added below with its bytes and an empty
                                // name.
                                var fileName = string.Empty;
                                if (!string.IsNullOrEmpty(Account.FileDirectory) && Directory.Exists(Account.FileDirectory))
                                {
                                    // With no file name in the disposition, the name is built from
                                    // ContentId plus the media subtype. ContentId abc with
                                    // image/png gives abc.png; a media type without "/" after its
                                    // first character adds no extension.
                                    if (file.ContentDisposition?.FileName == null)
                                    {
                                        fileName = file.ContentId;
                                        fileName += file.ContentType.MediaType.IndexOf("/") > 0 ? "." + file.ContentType.MediaType.Substring(file.ContentType.MediaType.IndexOf("/") + 1) : "";
                                    }
                                    else
                                    {
                                        fileName = file.FileName;
                                    }
                                    Logger?.LogMsg(eLogLevel.Trace, $" Saving attachment file {fileName}, content type {file.ContentType.MediaType} on {Account.FileDirectory}...");
                                    // Existing files with the same name are overwritten.
                                    System.IO.File.WriteAllBytes(GetAttachmentFilePath(fileName), file.Body);
                                    Logger?.LogMsg(eLogLevel.Trace, $" Attachment file {fileName} saved successfully.");
                                }
                                mail.Attachments.Add(new EmailAttachment(fileName, file.Body, file.ContentType.MediaType));
                            }
                            else // Embeded images and content transfers
                            {
                                Logger?.LogMsg(eLogLevel.Trace, $" Load image with content id {file.ContentId} and content type {file.ContentType.MediaType} encoded as Base64 and replace on HTML body...");
                                string imgBase64 = Convert.ToBase64String(file.Body);
                                // Here ContentId is used as given, whereas the IMAP path strips
                                // angle brackets before matching.
                                mail.Body = mail.Body?.Replace("\"cid:" + file.ContentId + "\"", "\"data:" + file.ContentType.MediaType + ";base64," + imgBase64 + "\"");
                            }
                        }
                        mails.Add(mail);

                        #endregion

                        #region Delete Message

                        if (pDelete)
                        {
                            Logger?.LogMsg(eLogLevel.Trace, $"Deleting mail message on Mail Box...");
                            Misc.RunNoThrow(() =>
                            {
                                // Deletes by the same message number just read. Under POP3, DELE
                                // only marks a message, and the server removes it when the session
                                // ends with QUIT.
                                pClient.DeleteMessage(i);
                            });
                            Logger?.LogMsg(eLogLevel.Trace, $"Mail message deleted.");
                        }

                        #endregion

                        Logger?.LogMsg(eLogLevel.Trace, $"Mail message # {i}/{count} completed");
                    }

                    try
                    {
                        pClient.Disconnect();
                        Logger?.LogMsg(eLogLevel.Trace, $"Disconnected from POP3 mail server successfully.");
                    }
                    catch (Exception ex)
                    {
                        Logger?.LogMsg(eLogLevel.Error, $"Disconnected from POP3 mail server in error:" + Environment.NewLine + ex.ToString());
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    Logger?.LogMsg(eLogLevel.Error, $"Unexpected exception found. Service terminated in error." + Environment.NewLine + ex.ToString());
                    // Unlike the IMAP path, failures are wrapped in a new exception that keeps the
                    // original as the inner exception.
                    throw new Exception("Erro inesperado na leitura de mensagens a partir da pasta INBOX / Unexpedted error found when loading messages from INBOX folder", ex);
                }

                return mails;
            }
        }

        private string GetAttachmentFilePath(string fileName)
        {
            // GetFileName keeps only the last part of the name. For example, a name carrying
            // directories such as ..\x\a.pdf is written as a.pdf directly in FileDirectory.
            return System.IO.Path.Combine(Account.FileDirectory, System.IO.Path.GetFileName(fileName));
        }

        /// <summary>
        /// The message as SmtpClient writes it into a scratch pickup folder, read back as text.
        /// </summary>
        public static String ToEml(MailMessage pMail)
        {
            // A fresh GUID-named folder under the temp path keeps concurrent calls from reading
            // each other's output.
            string strFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            try
            {
                using (SmtpClient pClient = new SmtpClient())
                {
                    pClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    pClient.PickupDirectoryLocation = strFolder;
                    // The pickup-directory send writes the message to a single .eml file in the
                    // folder; Single() below throws if there is not exactly one file.
                    pClient.Send(pMail);
                }
                // The attachments are read again when the message itself is sent.
                foreach (Attachment pAttachment in pMail.Attachments)
                    pAttachment.ContentStream.Position = 0;
                return System.IO.File.ReadAllText(Directory.GetFiles(strFolder).Single());
            }
            finally
            {
                // The folder and its file are deleted even when Send or the read throws.
                Directory.Delete(strFolder, true);
            }
        }

        /// <summary>
        /// Dispatch de exceptions 
        /// </summary>
        /// <param name="ex"></param>
        public void ThrowDispatchEmailException(Exception ex)
        {
            #region Dispatch de excepções

            // Existe um caso particular em que existem endereços destino incorrectos,
            // onde podemos optar por enviar para os bem endereçados, mas reportando os outros
            if (ex is System.Net.Mail.SmtpFailedRecipientsException)
            {
                // This check must come before the SmtpException branch:
                // SmtpFailedRecipientsException derives from SmtpException and would otherwise be
                // mapped by status code. The single-recipient SmtpFailedRecipientException does
                // not match here and falls through to the switch.
                throw new SolritoException("MAIL_DELIVERY_FAILED_RECIPIENT", "", ex);  // X emails não entregues!
            }
            else if (ex is System.Net.Mail.SmtpException)
            {
                // Each known status code maps to its own message key, while the numeric 453 value,
                // UserNotLocalTryAlternatePath and any unlisted code all map to the same
                // service-not-available key.
                switch ((ex as System.Net.Mail.SmtpException).StatusCode)
                {
                    case SmtpStatusCode.ClientNotPermitted:
                        throw new SolritoException("MAIL_AUTHENTICATION_ERROR", "", ex);
                    case SmtpStatusCode.ExceededStorageAllocation:
                        throw new SolritoException("MAIL_MESSAGE_TOO_LARGE_ON_DESTINATION_MBOX", "", ex);
                    case SmtpStatusCode.GeneralFailure:
                        throw new SolritoException("MAIL_SMTP_SERVER_NOT_FOUND", "", ex);
                    case SmtpStatusCode.InsufficientStorage:
                        throw new SolritoException("MAIL_SMTP_SERVICE_INSUFICIENT_STORAGE_RESOURCES", "", ex);
                    case SmtpStatusCode.LocalErrorInProcessing:
                        throw new SolritoException("MAIL_UNABLE_TO_RESOLVE_SMTP_SERVER_IP_ADDRESS", "", ex);
                    case SmtpStatusCode.MailboxBusy:
                        throw new SolritoException("MAIL_DESTINATION_MAILBOX_IN_USE", "", ex);
                    case SmtpStatusCode.MailboxNameNotAllowed:
                        throw new SolritoException("MAIL_DESTINATION_MAILBOX_SINTAX_ERROR", "", ex);
                    case SmtpStatusCode.MailboxUnavailable:
                        throw new SolritoException("MAIL_DESTINATION_MAILBOX_NOT_FOUND", "", ex);
                    case SmtpStatusCode.ServiceNotAvailable:
                        throw new SolritoException("MAIL_SMTP_SERVICE_NOT_AVAILABLE", "", ex);
                    case (SmtpStatusCode)453:
                        throw new SolritoException("MAIL_SMTP_SERVICE_NOT_AVAILABLE", "", ex);
                    case SmtpStatusCode.UserNotLocalTryAlternatePath:
                        throw new SolritoException("MAIL_SMTP_SERVICE_NOT_AVAILABLE", "", ex);
                    default:
                        throw new SolritoException("MAIL_SMTP_SERVICE_NOT_AVAILABLE", "", ex);
                }
            }
            else
            {
                // Non-SMTP exceptions, including null references from SendMail's inputs, are
                // rethrown unchanged.
                throw ex;   // restantes não tratadas, ficam para tratamento superior
            }

            #endregion
        }

        #endregion

        #region Encrypt & Decrypt

        /// <summary>
        /// Encrypt and Decrypt must pass identical hash name, iteration count, init vector, key
        /// size, passphrase and salt. Changing any value in one without the other, or in both,
        /// leaves stored account passwords unreadable by Decrypt.
        /// </summary>
        public static string Encrypt(string pText)
        {
            string passwordHashName = "SHA1";
            int passwordIterations = 2;
            string initVec = "@1B2c3D4e5F6g7H8";
            int keySize = 256;

            return RijndaelSimple.Encrypt(pText, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", passwordHashName, passwordIterations, initVec, keySize);
        }

        /// <summary>
        /// Used before every login and SMTP credential setup in this class; stored passwords are
        /// expected in the form Encrypt produces.
        /// </summary>
        public static string Decrypt(string pText)
        {
            string passwordHashName = "SHA1";
            int passwordIterations = 2;
            string initVec = "@1B2c3D4e5F6g7H8";
            int keySize = 256;

            return RijndaelSimple.Decrypt(pText, "PASSPHRASE_PLACEHOLDER", "SALT_PLACEHOLDER", passwordHashName, passwordIterations, initVec, keySize);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) runs first, then SuppressFinalize, the usual IDisposable order.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The block is empty; nothing is released, and _disposed is set whether or not it was
            // already true.
            if (!this._disposed)
            {
            }
            _disposed = true;
        }
        #endregion
    }
}
