/*
 * Tests Services.loginAPI against the service: a normal login returns a token and is kept as
 * Services._token, a wrong password gives 422, and a min_version above the program's gives 502
 * with that version in token. Each changed config file or data value is put back in a finally
 * block, so later tests see the originals.
 */
using System.Configuration;
using System.IO;
using PKCS_Standard;
using Xunit;

namespace Security.Tests
{
    public class LoginTests
    {
        public LoginTests()
        {
            Assert.NotNull(Service.Data);
        }

        [Fact]
        public void LoginWithTheEncryptedSettingsGivesASession()
        {
            ObjToken session = Services.loginAPI();

            // These statuses count as failures, so any other status passes as a session.
            Assert.DoesNotContain(session.status, new[] { 0, 422, 500, 501, 502 });
            Assert.False(string.IsNullOrEmpty(session.token));
            Assert.Same(session, Services._token);
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndAnOldVersion()
        {
            var settings = ConfigurationManager.OpenExeConfiguration(typeof(Services).Assembly.Location).AppSettings.Settings;
            string path = typeof(Services).Assembly.Location + ".config";
            string config = File.ReadAllText(path);
            try
            {
                // The login email, encrypted, stands in the password's place.
                File.WriteAllText(path, config.Replace(settings["722KAN"].Value, settings["722LPL"].Value));
                Assert.Equal(422, Services.loginAPI().status);
            }
            finally
            {
                File.WriteAllText(path, config);
            }

            string lowest = null;
            Service.Edit(json => { lowest = (string)json["min_version"]; json["min_version"] = "99.0.0.0"; });
            try
            {
                ObjToken refused = Services.loginAPI();
                Assert.Equal(502, refused.status);
                Assert.Equal("99.0.0.0", refused.token);
            }
            finally
            {
                Service.Edit(json => json["min_version"] = lowest);
            }
        }
    }
}
