/*
 * Checks the settings readers against the shipped Config.json and against a minimal config written
 * by WithConfig. It shows what each caller does when a section is missing: one builds a URL with
 * empty parts and another throws.
 */
using System;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using Xunit;

namespace FensaTix.Tests.Utility
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            TestEnvironment.UseShippedConfig();
        }

        [Fact]
        public void ConfigSections_AreReadByTheirCallers_AndAMissingOneFailsAsTheCallerHandlesIt()
        {
            // With the shipped config, the Keycloak base URL and realm fill both parts.
            Assert.Equal("http://127.0.0.1:8180/admin/realms/fensatix/users", KeyCloakUtility.ConstructKeyCloakUrl("users"));

            var central = Guid.NewGuid().ToString();
            // This config holds only the central server GUID and one ProjectConfiguration entry,
            // with no KeyCloakInfo section.
            TestEnvironment.WithConfig("{ \"TORTELIOServerGUID\": \"" + central + "\", \"ProjectConfiguration\": [ { \"Id\": 16, \"URL\": \"http://127.0.0.1:1/\" } ] }", () =>
            {
                Assert.True(central.IsCentralServer());
                Assert.False(Guid.NewGuid().ToString().IsCentralServer());
                // With KeyCloakInfo missing, the URL is built with the base and the realm left
                // empty.
                Assert.Equal("admin/realms//users", KeyCloakUtility.ConstructKeyCloakUrl("users"));
                Assert.Throws<InvalidOperationException>(() => OdooUtility.CallWebApi("api/Odoo/GetComponentVariants"));
            });
        }

        [Fact]
        public void AnAccessTokenSurvivesTheHexForm()
        {
            // A UserID put into the hex access token must come back unchanged through
            // UserAccessUtility.GetUserId.
            var aToken = TORTELIOUtility.EncryptHexAccessToken(new AccessToken { UserID = 4321 });
            Assert.Equal(4321, UserAccessUtility.GetUserId(aToken));
        }
    }
}
