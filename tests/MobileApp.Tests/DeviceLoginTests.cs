using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Device;
using Xunit;

namespace MobileApp.Tests
{
    /// <summary>
    /// Login on the phone stand-in, driven through its command class with a fresh data folder each.
    /// </summary>
    public class DeviceLoginTests : IDisposable
    {
        private readonly string DataFolder = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(DataFolder))
            {
                Directory.Delete(DataFolder, true);
            }
        }

        [Fact]
        public void StartWithoutSavedLoginShowsLoginWithClientVersion()
        {
            using (Phone oPhone = new Phone(DataFolder))
            {
                string oScreen = oPhone.Start();

                Assert.StartsWith("activity: Login", oScreen);
                Assert.Contains("edtClientVersion: 1.0.0.0", Lines(oScreen));
            }
        }

        [Fact]
        public void LoginWithEmptyServerNamesTheFieldAndCallsNoService()
        {
            using (Phone oPhone = new Phone(DataFolder))
            {
                oPhone.Start();
                oPhone.Execute("type edtUsername andi");
                oPhone.Execute("type edtPassword andi123");

                string oScreen = oPhone.Execute("click btnLogin");

                string oMessage = string.Format(AppText("values", "EmptyInputValidationMessage"), AppText("values", "LoginServerAddressLabel"));
                Assert.Contains("dialog: " + oMessage + " / [positive: " + AppText("values", "UI61") + "]", Lines(oScreen));
                Assert.DoesNotContain(Lines(oScreen), o => o.StartsWith("progress:"));
            }

            // A service call would have saved the typed username for the next start.
            using (Phone oPhone = new Phone(DataFolder))
            {
                Assert.Contains("edtUsername: ", Lines(oPhone.Start()));
            }
        }

        [Fact]
        public void ChoosingIndonesianRecreatesLoginAndSurvivesRestart()
        {
            string oSpinnerLine = "cmbLanguage: Bahasa Indonesia {English | Bahasa Indonesia}";
            string oMessage = string.Format(AppText("values-in", "EmptyInputValidationMessage"), AppText("values-in", "LoginServerAddressLabel"));
            using (Phone oPhone = new Phone(DataFolder))
            {
                oPhone.Start();

                string oScreen = oPhone.Execute("select cmbLanguage 1");

                Assert.Contains(oSpinnerLine, Lines(oScreen));
                Assert.Contains("chkStaySignedIn: [ ] " + AppText("values-in", "StaySignedIn"), Lines(oScreen));
                Assert.Contains("dialog: " + oMessage + " / [positive: " + AppText("values-in", "UI61") + "]", Lines(oPhone.Execute("click btnLogin")));
            }

            using (Phone oPhone = new Phone(DataFolder))
            {
                string oScreen = oPhone.Start();

                Assert.Contains(oSpinnerLine, Lines(oScreen));
                Assert.Contains("chkStaySignedIn: [ ] " + AppText("values-in", "StaySignedIn"), Lines(oScreen));
            }
        }

        private static string[] Lines(string Screen)
        {
            return Screen.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>A string from the app's Strings.xml (values or values-in) embedded in its assembly.</summary>
        private static string AppText(string Folder, string Name)
        {
            using (Stream oStream = typeof(MivaDex.AppActivity).Assembly.GetManifestResourceStream("Resources/" + Folder + "/Strings.xml"))
            {
                return XDocument.Load(oStream).Root.Elements("string").Single(o => (string)o.Attribute("name") == Name).Value;
            }
        }
    }
}
