/*
 * Authenticates one directory user taken from environment variables, then checks that a wrong
 * password and an empty password are both refused.
 */
using System;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class LdapTests
    {
        [Fact]
        public void AuthenticatesAgainstTheDirectoryAndRejectsABadPassword()
        {
            // The domain string has the form host:port/base, built from the SOLRITO_LDAP
            // variables.
            string domain = PgDb.Env("SOLRITO_LDAP_HOST") + ":" + PgDb.Env("SOLRITO_LDAP_PORT") + "/" + PgDb.Env("SOLRITO_LDAP_BASE");
            Assert.True(LDAP.AuthenticateUser(domain, PgDb.Env("SOLRITO_LDAP_USER"), PgDb.Env("SOLRITO_LDAP_PASSWORD")));
            Assert.False(LDAP.AuthenticateUser(domain, PgDb.Env("SOLRITO_LDAP_USER"), "wrong-password"));
            Assert.False(LDAP.AuthenticateUser(domain, PgDb.Env("SOLRITO_LDAP_USER"), ""));
        }
    }
}
