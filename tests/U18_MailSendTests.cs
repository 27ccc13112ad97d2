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
    // MAIL_PASSWORD, MAIL_SMTP_SPOOL). SendMail itself cannot send under Mono: ToEml needs
    // System.Net.Mail.MailWriter, which Mono's System.dll lacks (see README).
    public class U18MailSendTests
    {
        static string Env(string name) => U11PgDb.Env(name);

        static EmailAccountInfo Account(string password) =>
            EmailAccountInfo.InstanceAccount2SendMail(Env("MAIL_SERVER"), int.Parse(Env("MAIL_SMTP_PORT")),
                Env("MAIL_USER"), MailBoxManager.Encrypt(password), false);

        [Fact]
        public void SmtpAccountCheckSendsATestMailAndRefusesAWrongPassword()
        {
            string sender = "u18-" + Guid.NewGuid().ToString("N") + "@example.org";
            Assert.True(MailBoxManager.IsSMTPAccountValid(Account(Env("MAIL_PASSWORD")), sender, "rcpt@example.org"));
            Assert.Contains(Directory.GetFiles(Env("MAIL_SMTP_SPOOL")), f => File.ReadAllText(f).Contains(sender));

            string error;
            Assert.False(MailBoxManager.IsSMTPAccountValid(Account("wrong"), out error));
            Assert.NotEmpty(error);
        }

        [Fact]
        public void SendMailRefusesAMessageWithoutRecipientsOrBody()
        {
            var sent = new List<string>();
            var mbm = new MailBoxManager(Account(Env("MAIL_PASSWORD")));
            var from = new MailAddress("ann@example.org");
            Assert.Throws<ExpectedException>(() => mbm.SendMail(Account("x"), from, new List<MailAddress>(), null, null, "s", "body", ref sent));
            Assert.Throws<ExpectedException>(() => mbm.SendMail(Account("x"), from, new List<MailAddress> { from }, null, null, "s", "", ref sent));
            var mail = new EmailMessage { From = new EmailAddress("ann@example.org", "Ann"), Body = "body" };
            Assert.Throws<ExpectedException>(() => mbm.SendMail(Account("x"), mail, ref sent));
        }

        [Theory]
        [InlineData(SmtpStatusCode.MailboxBusy, "MAIL_DESTINATION_MAILBOX_IN_USE")]
        [InlineData(SmtpStatusCode.ClientNotPermitted, "MAIL_AUTHENTICATION_ERROR")]
        [InlineData(SmtpStatusCode.GeneralFailure, "MAIL_SMTP_SERVER_NOT_FOUND")]
        public void SmtpErrorsMapToErrorCodes(SmtpStatusCode status, string code)
        {
            var mbm = new MailBoxManager(Account("x"));
            var ex = Assert.Throws<SolritoException>(() => mbm.ThrowDispatchEmailException(new SmtpException(status)));
            Assert.Equal(code, ex.ErrorCode);
        }

        [Fact]
        public void FailedRecipientsGetTheirCodeAndOtherErrorsPassThrough()
        {
            var mbm = new MailBoxManager(Account("x"));
            Assert.Equal("MAIL_DELIVERY_FAILED_RECIPIENT", Assert.Throws<SolritoException>(() =>
                mbm.ThrowDispatchEmailException(new SmtpFailedRecipientsException("x"))).ErrorCode);
            Assert.Throws<IOException>(() => mbm.ThrowDispatchEmailException(new IOException()));
        }
    }
}
