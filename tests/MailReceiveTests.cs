/*
 * Fills a maildir on the mail server, then reads it back through MailBoxManager over POP3 and IMAP
 * and compares every parsed field with what was written. Each test starts by emptying the maildir
 * through FillMailbox and then counts what remains afterwards, so the tests share one mailbox and
 * cannot run side by side. Accounts are built from environment variables, with the password passed
 * through Encrypt. The directory given to an account is where saved attachments are written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using SOLRITO.Utils.Mail;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    using File = System.IO.File;
    using Path = System.IO.Path;

    // Needs the dovecot peer of .ci/start-mail.sh (MAIL_SERVER, MAIL_IMAP_PORT, MAIL_POP3_PORT,
    // MAIL_USER, MAIL_PASSWORD, MAIL_MAILDIR).
    public class MailReceiveTests
    {
        static string Env(string name) => PgDb.Env(name);

        /// <summary>
        /// The port follows the protocol; the password defaults to MAIL_PASSWORD, and a given one,
        /// such as a wrong one, replaces it.
        /// </summary>
        static EmailAccountInfo Account(MailProtocol protocol, string dir, string password = null) =>
            EmailAccountInfo.InstanceAccount2ReceiveMail(protocol, Env("MAIL_SERVER"),
                int.Parse(Env(protocol == MailProtocol.POP3 ? "MAIL_POP3_PORT" : "MAIL_IMAP_PORT")),
                Env("MAIL_USER"), MailBoxManager.Encrypt(password ?? Env("MAIL_PASSWORD")), false, dir);

        /// <summary>
        /// A fresh folder under the temp path for each test keeps saved attachments apart.
        /// </summary>
        static string NewDir() => Path.Combine(Path.GetTempPath(), "u19-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Maildir keeps unread messages in new and seen ones in cur, so both folders are counted.
        /// </summary>
        static int StoredCount() =>
            Directory.GetFiles(Path.Combine(Env("MAIL_MAILDIR"), "new")).Length + Directory.GetFiles(Path.Combine(Env("MAIL_MAILDIR"), "cur")).Length;

        // Empties the maildir and drops the given subjects into it, each with a file attached.
        static void FillMailbox(params string[] subjects)
        {
            string root = Env("MAIL_MAILDIR");
            // Both folders are cleared so that messages from earlier runs are not read back.
            foreach (string f in Directory.GetFiles(Path.Combine(root, "new")).Concat(Directory.GetFiles(Path.Combine(root, "cur"))))
                File.Delete(f);
            // n joins the tick count in each file name, so two messages written within one tick
            // still get distinct names.
            int n = 0;
            foreach (string subject in subjects)
            {
                // Each message has an HTML part and a base64 note.txt attachment whose text names
                // the subject.
                string eml = "From: Ann <ann@example.org>\r\nTo: Bob <bob@example.org>\r\nCc: carl@example.org\r\n" +
                    "Subject: " + subject + "\r\nDate: Tue, 10 Dec 2024 14:30:00 +0100\r\nX-Job: U19\r\nMIME-Version: 1.0\r\n" +
                    "Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n--b1\r\nContent-Type: text/html; charset=utf-8\r\n\r\n" +
                    "<p>Body of " + subject + "</p>\r\n--b1\r\nContent-Type: text/plain; name=\"note.txt\"\r\n" +
                    "Content-Disposition: attachment; filename=\"note.txt\"\r\nContent-Transfer-Encoding: base64\r\n\r\n" +
                    Convert.ToBase64String(Encoding.ASCII.GetBytes("note of " + subject)) + "\r\n--b1--\r\n";
                File.WriteAllText(Path.Combine(root, "new", $"{DateTime.UtcNow.Ticks}.{n++}.u19"), eml);
            }
        }

        // The fields FillMailbox wrote, and the attachment saved under dir.
        static void AssertReceived(EmailMessage mail, string subject, string dir)
        {
            Assert.Equal(subject, mail.Subject);
            Assert.Equal("<p>Body of " + subject + "</p>", mail.Body.Trim());
            // The 14:30 +0100 date is expected back as 13:30, the UTC time.
            Assert.Equal(new DateTime(2024, 12, 10, 13, 30, 0), mail.DateSent);
            Assert.Equal("ann@example.org", mail.From.Address);
            // To holds only Bob, with his display name, and Cc holds only carl, without one.
            Assert.Equal("Bob", mail.To.Single().DisplayName);
            Assert.Equal("carl@example.org", mail.Cc.Single().Address);
            // A custom header can be looked up by its name.
            Assert.Equal("U19", mail.Headers["X-Job"]);
            Assert.Equal("note.txt", mail.Attachments.Single().Name);
            // The file is read back from dir, where a later note.txt would have replaced an
            // earlier one.
            Assert.Equal("note of " + subject, File.ReadAllText(Path.Combine(dir, "note.txt")));
        }

        [Fact]
        public void ReceiveMailByPop3SavesAttachmentsAndDeletesOnServer()
        {
            FillMailbox("first", "second");
            string dir = NewDir();
            // Passing true deletes the messages on the server after they are read.
            var mails = new MailBoxManager(Account(MailProtocol.POP3, dir)).ReceiveMail(true);

            // POP3 results come newest first, numbered 2 and then 1.
            Assert.Equal(new[] { "second", "first" }, mails.Select(m => m.Subject));
            Assert.Equal(new long[] { 2, 1 }, mails.Select(m => m.Number));
            AssertReceived(mails[1], "first", dir); // read last, so its note.txt is the one left
            // After the delete, nothing is left in the maildir.
            Assert.Equal(0, StoredCount());
        }

        [Fact]
        public void ReceiveMailByPop3KeepsAnAttachmentWithoutContentDisposition()
        {
            // Called with no subjects, FillMailbox only empties the maildir.
            FillMailbox();
            // The PDF part names its file only in Content-Type and has no Content-Disposition
            // header.
            File.WriteAllText(Path.Combine(Env("MAIL_MAILDIR"), "new", "nodisposition.u19"),
                "From: ann@example.org\r\nTo: bob@example.org\r\nSubject: report\r\nDate: Tue, 10 Dec 2024 14:30:00 +0100\r\nMIME-Version: 1.0\r\n" +
                "Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n--b1\r\nContent-Type: text/plain\r\n\r\nsee report\r\n--b1\r\n" +
                "Content-Type: application/pdf; name=\"report.pdf\"\r\nContent-Transfer-Encoding: base64\r\n\r\n" +
                Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF report")) + "\r\n--b1--\r\n");
            // With no directory the attachment is still read into memory.
            var mail = new MailBoxManager(Account(MailProtocol.POP3, "")).ReceiveMail(true).Single();

            // Content holds the decoded bytes, not the base64 text.
            Assert.Equal("%PDF report", Encoding.ASCII.GetString(mail.Attachments.Single().Content));
        }

        [Fact]
        public void ReceiveMailByImapSavesAttachmentsAndDeletesOnServer()
        {
            FillMailbox("imap one");
            string dir = NewDir();
            var mail = new MailBoxManager(Account(MailProtocol.IMAP, dir)).ReceiveMail(true).Single();

            AssertReceived(mail, "imap one", dir);
            Assert.Equal(0, StoredCount());
        }

        [Fact]
        public void ReceiveMailByImapWithoutDirectoryKeepsMessagesAndNumbersFromOne()
        {
            FillMailbox("a", "b");
            // Passing false keeps the messages on the server.
            var mails = new MailBoxManager(Account(MailProtocol.IMAP, "")).ReceiveMail(false);

            // IMAP numbering starts at 1; the order is not fixed, so the numbers are sorted before
            // comparing.
            Assert.Equal(new long[] { 1, 2 }, mails.Select(m => m.Number).OrderBy(n => n));
            // Over IMAP without a directory, no attachments are collected.
            Assert.All(mails, m => Assert.Empty(m.Attachments));
            // Both messages are still stored on the server.
            Assert.Equal(2, StoredCount());
        }

        [Fact]
        public void AccountChecksRefuseAWrongPassword()
        {
            string error;
            // The error text serves as the assertion message if a valid account fails the check.
            Assert.True(MailBoxManager.IsPOP3AccountValid(Account(MailProtocol.POP3, ""), out error), error);
            Assert.True(MailBoxManager.IsIMAPAccountValid(Account(MailProtocol.IMAP, ""), out error), error);
            Assert.False(MailBoxManager.IsPOP3AccountValid(Account(MailProtocol.POP3, "", "wrong"), out error));
            Assert.False(MailBoxManager.IsIMAPAccountValid(Account(MailProtocol.IMAP, "", "wrong"), out error));
            // After a refused check, the out error carries a message.
            Assert.NotEmpty(error);
            var ex = Assert.ThrowsAny<Exception>(() => new MailBoxManager(Account(MailProtocol.IMAP, "", "wrong")).ReceiveMail(false));
            // ReceiveMail reports a bad login with a fixed bilingual message.
            Assert.Equal("Conta de correio inválida / Invalid mailbox account", ex.Message);
        }

        [Fact]
        public void StoredPasswordRoundTrips()
        {
            string stored = MailBoxManager.Encrypt("s3cret-ção");
            // Encrypt changes the text, and Decrypt restores it with the accented characters
            // intact.
            Assert.NotEqual("s3cret-ção", stored);
            Assert.Equal("s3cret-ção", MailBoxManager.Decrypt(stored));
        }

        [Fact]
        public void NewEmailMessagePrintsWithoutRecipients()
        {
            var text = new EmailMessage { From = new EmailAddress("ann@example.org", "Ann"), Subject = "hello" }.ToString();
            // ToString works with To and Cc never set.
            Assert.Contains("Subject: hello", text);
        }
    }
}
