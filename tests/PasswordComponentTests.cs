/*
 * Checks WS_Com and Connexion against keys they do not hold. Connecting fails, and GetMotPasse
 * throws an Exception whose message contains "invalide". Both classes also report versions and the
 * key-test text taken from the core Chilkat objects.
 */
using System;
using Xunit;

namespace Security.Tests
{
    /// <summary>005_Rallania's WS_Com and 006_ZenleNix's Connexion, behind their key check.</summary>
    public class PasswordComponentTests
    {
        [Fact]
        public void WsCom_RefusesAKeyItDoesNotHold_AndDerivesNothing()
        {
            var com = new Rallania.WS_Com();
            Assert.False(com.Connexion("not-a-key"));
            // A null key is refused like any other, without an exception.
            Assert.False(com.Connexion(null));
            com.Key = "not-a-key";
            // Setting Key directly still leaves GetMotPasse refusing to derive anything.
            var ex = Assert.Throws<Exception>(() => com.GetMotPasse("text"));
            Assert.Contains("invalide", ex.Message);
        }

        [Fact]
        public void Connexion_RefusesAKeyItDoesNotHold_AndDerivesNothing()
        {
            var connexion = new ZenleNix.Connexion("not-a-key");
            connexion.Key = "";
            var ex = Assert.Throws<Exception>(() => connexion.GetMotPasse("text"));
            Assert.Contains("invalide", ex.Message);
        }

        [Fact]
        public void GetVersion_GivesTheCoreVersionForChilkat_AndItsOwnOtherwise()
        {
            string core = new Chilkat.Rsa().Version;
            Assert.False(string.IsNullOrEmpty(core));
            // Only the name Chilkat selects the core version. Null or any other name, such as
            // ZenleNix, yields the component's own fixed version string.
            Assert.Equal(core, new Rallania.WS_Com().GetVersion("Chilkat"));
            Assert.Equal(core, new ZenleNix.Connexion().GetVersion("Chilkat"));
            Assert.Equal("24.01.01 build 00", new Rallania.WS_Com().GetVersion(null));
            Assert.Equal("24.01.01 build 00", new ZenleNix.Connexion().GetVersion("ZenleNix"));
        }

        [Fact]
        public void TestKey_ReturnsTheCoresRefusal()
        {
            // TestKey passes on the core's unlock refusal text, and both classes give the same
            // text.
            string refusal = new Rallania.WS_Com().TestKey();
            Assert.Contains("not accepted", refusal);
            Assert.Equal(refusal, new ZenleNix.Connexion().TestKey());
        }
    }
}
