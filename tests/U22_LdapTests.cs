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
            string domain = NetworkSettings.Get("SOLRITO_LDAP_HOST") + ":" + NetworkSettings.Get("SOLRITO_LDAP_PORT") + "/" + NetworkSettings.Get("SOLRITO_LDAP_BASE");
            Assert.True(LDAP.AuthenticateUser(domain, NetworkSettings.Get("SOLRITO_LDAP_USER"), NetworkSettings.Get("SOLRITO_LDAP_PASSWORD")));
            Assert.False(LDAP.AuthenticateUser(domain, NetworkSettings.Get("SOLRITO_LDAP_USER"), "wrong-password"));
        }
    }
}
