/*
 * Sends mail through MailBoxManager to an SMTP server whose spool keeps each message it accepts,
 * and finds those messages by a unique subject or sender. Also covered are pickup-folder delivery,
 * rejection of messages that lack recipients or a body, and how ThrowDispatchEmailException turns
 * SMTP failures into SolritoException codes. The ref list passed to SendMail receives a text for
 * each message that call sends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using SOLRITO.Utils.ErrorHandling;
using SOLRITO.Utils.Mail;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    using File = System.IO.File;

    // Needs the SMTP peer of .ci/start-mail.sh (MAIL_SERVER, MAIL_SMTP_PORT, MAIL_USER,
    // MAIL_PASSWORD, MAIL_SMTP_SPOOL), which writes each message it takes into the spool.
    public class MailSendTests
    {
        static string Env(string name) => PgDb.Env(name);

        /// <summary>
        /// The password goes through Encrypt, the form the account holds it in.
        /// </summary>
        static EmailAccountInfo Account(string password) =>
            EmailAccountInfo.InstanceAccount2SendMail(Env("MAIL_SERVER"), int.Parse(Env("MAIL_SMTP_PORT")),
                Env("MAIL_USER"), MailBoxManager.Encrypt(password), false);

        [Fact]
        public void SmtpAccountCheckSendsATestMailAndRefusesAWrongPassword()
        {
            // A sender unique to this run lets the spooled test mail be told apart from earlier
            // ones.
            string sender = "u18-" + Guid.NewGuid().ToString("N") + "@example.org";
            // This overload sends a real test mail from the sender to the recipient.
            Assert.True(MailBoxManager.IsSMTPAccountValid(Account(Env("MAIL_PASSWORD")), sender, "rcpt@example.org"));
            Assert.Contains(Directory.GetFiles(Env("MAIL_SMTP_SPOOL")), f => File.ReadAllText(f).Contains(sender));

            string error;
            // The out overload reports the failed login through error instead of throwing.
            Assert.False(MailBoxManager.IsSMTPAccountValid(Account("wrong"), out error));
            Assert.NotEmpty(error);
        }

        /// <summary>
        /// Returns the spooled messages that contain the given text.
        /// </summary>
        static string[] Spooled(string text) =>
            Directory.GetFiles(Env("MAIL_SMTP_SPOOL")).Select(File.ReadAllText).Where(m => m.Contains(text)).ToArray();

        [Fact]
        public void SendMailSendsToEachRecipientOrToAllAtOnce()
        {
            string subject = "u18-" + Guid.NewGuid().ToString("N");
            string attachment = System.IO.Path.Combine(TempDir.New("u18"), "a.txt");
            File.WriteAllText(attachment, "anexo");
            var account = Account(Env("MAIL_PASSWORD"));
            var mbm = new MailBoxManager(account);
            var sent = new List<string>();
            // Two To addresses without grouping give one message per recipient, each carrying the
            // Cc and the attachment.
            mbm.SendMail(account, new MailAddress("ann@example.org", "Ann"), new List<MailAddress> { new MailAddress("bob@example.org"), new MailAddress("cy@example.org") },
                new List<MailAddress> { new MailAddress("cc@example.org") }, null, subject, "<b>olá</b>", ref sent, pAttachsPathFiles: new List<string> { attachment });
            // sent gets one entry per message, and the body goes out as UTF-8 HTML.
            Assert.Equal(2, sent.Count);
            Assert.Contains("text/html; charset=utf-8", sent[1]);
            string[] each = Spooled(subject);
            Assert.Equal(2, each.Length);
            Assert.All(each, m => Assert.Contains("Cc: cc@example.org", m));
            // The attachment file's content appears base64-encoded in each message.
            Assert.All(each, m => Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("anexo")), m));

            var mail = new EmailMessage { From = new EmailAddress("ann@example.org", "Ann"), Subject = subject + "-all", Body = "body",
                To = new List<EmailAddress> { new EmailAddress("dan@example.org", "Dan"), new EmailAddress("eve@example.org", "Eve") } };
            // blnGroupTo puts all the To addresses on a single message.
            mbm.SendMail(account, mail, ref sent, blnGroupTo: true);
            // sent now holds only this call's message, so the two entries from the earlier call
            // are gone.
            Assert.Single(sent);
            string all = Assert.Single(Spooled(subject + "-all"));
            Assert.Contains("dan@example.org", all);
            Assert.Contains("eve@example.org", all);
        }

        [Fact]
        public void DirectoryDeliveryWritesIntoTheAccountsPickupFolder()
        {
            // Directory delivery writes the message as a file into this folder, with no server
            // involved.
            string pickup = TempDir.New("u18");
            // A user name is given because Mono's SmtpClient refuses default credentials.
            var account = EmailAccountInfo.InstanceAccount2SendMail("localhost", 25, "u", MailBoxManager.Encrypt("p"), false, DeliveryMethod.Directory, pickup);
            var sent = new List<string>();
            new MailBoxManager(account).SendMail(account, new MailAddress("ann@example.org"), new List<MailAddress> { new MailAddress("bob@example.org") }, null, null, "s", "body", ref sent);
            // Exactly one file lands in the folder.
            Assert.Contains("To: bob@example.org", File.ReadAllText(Assert.Single(Directory.GetFiles(pickup))));
        }

        [Fact]
        public void SendMailRefusesAMessageWithoutRecipientsOrBody()
        {
            var sent = new List<string>();
            var mbm = new MailBoxManager(Account(Env("MAIL_PASSWORD")));
            var from = new MailAddress("ann@example.org");
            // An empty To list, an empty body and an EmailMessage without To are each rejected
            // with ExpectedException.
            Assert.Throws<ExpectedException>(() => mbm.SendMail(Account("x"), from, new List<MailAddress>(), null, null, "s", "body", ref sent));
            Assert.Throws<ExpectedException>(() => mbm.SendMail(Account("x"), from, new List<MailAddress> { from }, null, null, "s", "", ref sent));
            var mail = new EmailMessage { From = new EmailAddress("ann@example.org", "Ann"), Body = "body" };
            Assert.Throws<ExpectedException>(() => mbm.SendMail(Account("x"), mail, ref sent));
        }

        [Theory]
        [InlineData(SmtpStatusCode.GeneralFailure, "MAIL_SMTP_SERVER_NOT_FOUND")]
        public void SmtpErrorsMapToErrorCodes(SmtpStatusCode status, string code)
        {
            var mbm = new MailBoxManager(Account("x"));
            // GeneralFailure maps to MAIL_SMTP_SERVER_NOT_FOUND.
            var ex = Assert.Throws<SolritoException>(() => mbm.ThrowDispatchEmailException(new SmtpException(status)));
            Assert.Equal(code, ex.ErrorCode);
        }

        [Fact]
        public void FailedRecipientsGetTheirCodeAndOtherErrorsPassThrough()
        {
            var mbm = new MailBoxManager(Account("x"));
            // A failed-recipient error gets its own code, while an unrelated IOException comes out
            // with its type unchanged.
            Assert.Equal("MAIL_DELIVERY_FAILED_RECIPIENT", Assert.Throws<SolritoException>(() =>
                mbm.ThrowDispatchEmailException(new SmtpFailedRecipientsException("x"))).ErrorCode);
            Assert.Throws<IOException>(() => mbm.ThrowDispatchEmailException(new IOException()));
        }
    }
}
