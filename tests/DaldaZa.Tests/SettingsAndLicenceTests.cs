using System;
using System.IO;
using DrasaFen;
using Xunit;

namespace DaldaZa.Tests
{
    public class SettingsAndLicenceTests
    {
        [Fact]
        public void SettingsFileKeepsChangedValuesAndIsMadeWithDefaultsWhenMissing()
        {
            // A new GUID folder means no settings file exists yet, so the first load must create
            // it with defaults; the whole folder is deleted at the end.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string fileName = Path.Combine(folder, "settings.xml");
            var io = new ReadAndWriteSettings();

            AppSettings defaults = io.LoadSettings(fileName);
            Assert.True(File.Exists(fileName));
            Assert.Equal(";", defaults.KeywordSplitter);
            Assert.True(defaults.CheckDuplicateWithTelephone);

            // Each changed value is of a different kind (string, int, date, bool, string list,
            // proxy list), so the reload shows every kind survives a save.
            defaults.ProgramUILanguage = "fr";
            defaults.DailyQuota = 100;
            defaults.TodayDate = new DateTime(2020, 5, 17);
            defaults.ExportFax = false;
            defaults.CustomCategoriesList.Add("Bakery");
            defaults.ProxyServers.Add(new ProxyServer(Guid.NewGuid(), "proxy.local", "3128", "", "", "30", false));
            io.SaveSettings(ref defaults, fileName);

            AppSettings saved = io.LoadSettings(fileName);
            Assert.Equal("fr", saved.ProgramUILanguage);
            Assert.Equal(100, saved.DailyQuota);
            Assert.Equal(new DateTime(2020, 5, 17), saved.TodayDate);
            Assert.False(saved.ExportFax);
            Assert.Equal(new[] { "Bakery" }, saved.CustomCategoriesList);
            Assert.Equal("proxy.local", Assert.Single(saved.ProxyServers).ProxyServerName);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LicenceCheckReportsTheLicenceAsNotVerified()
        {
            var check = new LicenseCheck("CPU", "backup.lic", "licence.lic", "text", new AppSettings(), true, "");
            // The invalid flag starts as "False", so reading "True" afterwards shows the check
            // itself set it.
            string expirationDate = "", edition = "1", invalid = "False";
            Assert.True(check.LicenseCheckIsExpired(ref expirationDate, ref edition, ref invalid));
            Assert.Equal("True", invalid);
        }
    }
}
