using System;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class U22LdapTests
    {
        [Fact]
        public void AuthenticatesAgainstTheDirectoryAndRejectsABadPassword()
        {
            string domain = U11PgDb.Env("SOLRITO_LDAP_HOST") + ":" + U11PgDb.Env("SOLRITO_LDAP_PORT") + "/" + U11PgDb.Env("SOLRITO_LDAP_BASE");
            Assert.True(LDAP.AuthenticateUser(domain, U11PgDb.Env("SOLRITO_LDAP_USER"), U11PgDb.Env("SOLRITO_LDAP_PASSWORD")));
            Assert.False(LDAP.AuthenticateUser(domain, U11PgDb.Env("SOLRITO_LDAP_USER"), "wrong-password"));
            Assert.False(LDAP.AuthenticateUser(domain, U11PgDb.Env("SOLRITO_LDAP_USER"), ""));
        }
    }
}
