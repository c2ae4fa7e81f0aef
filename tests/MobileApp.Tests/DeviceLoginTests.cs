/*
 * Checks the Login screen before any sign-in. A fresh phone opens on Login and shows the app
 * version. An empty server address is refused with a localized dialog before any request is made.
 * A language choice redraws the screen and is kept when the phone restarts on the same data
 * folder. Expected texts are read from the app's own string resources, so the tests follow changes
 * to the wording.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace MobileApp.Tests
{
    /// <summary>
    /// Login on the phone before any service call: what it shows, what it checks, the language it keeps.
    /// </summary>
    public class DeviceLoginTests : ServiceTest
    {
        [Fact]
        public void StartWithoutSavedLoginShowsLoginWithClientVersion()
        {
            // Start returns the whole screen as text: the first line names the activity, and each
            // later line is one view as "id: value".
            string oScreen = CurrentPhone.Start();

            Assert.StartsWith("activity: Login", oScreen);
            // Lines splits the screen, so the match is against a whole line rather than a
            // substring of one.
            Assert.Contains("edtClientVersion: 1.0.0.0", Lines(oScreen));
        }

        [Fact]
        public void LoginWithEmptyServerNamesTheFieldAndCallsNoService()
        {
            // Start is used instead of SignIn, so the server box is left empty.
            CurrentPhone.Start();
            CurrentPhone.Execute("type edtUsername andi");
            CurrentPhone.Execute("type edtPassword andi123");

            string oScreen = CurrentPhone.Execute("click btnLogin");

            // The validation text is a format string whose placeholder takes the server field's
            // label, so the dialog names the field that is empty.
            string oMessage = string.Format(AppText("values", "EmptyInputValidationMessage"), AppText("values", "LoginServerAddressLabel"));
            Assert.Contains("dialog: " + oMessage + " / [positive: " + AppText("values", "UI61") + "]", Lines(oScreen));
            // A progress line only appears while a request runs, so its absence shows that the
            // check came first.
            Assert.DoesNotContain(Lines(oScreen), o => o.StartsWith("progress:"));

            // A service call would have saved the typed username for the next start.
            Assert.Contains("edtUsername: ", Lines(Restart()));
        }

        [Fact]
        public void ChoosingIndonesianRecreatesLoginAndSurvivesRestart()
        {
            // Index 1 is the spinner's second entry; the braces list all entries in order.
            string oSpinnerLine = "cmbLanguage: Bahasa Indonesia {English | Bahasa Indonesia}";
            // Built from the values-in resources before Start, this is the Indonesian form of the
            // same dialog.
            string oMessage = string.Format(AppText("values-in", "EmptyInputValidationMessage"), AppText("values-in", "LoginServerAddressLabel"));
            CurrentPhone.Start();

            string oScreen = CurrentPhone.Execute("select cmbLanguage 1");

            Assert.Contains(oSpinnerLine, Lines(oScreen));
            Assert.Contains("chkStaySignedIn: [ ] " + AppText("values-in", "StaySignedIn"), Lines(oScreen));
            Assert.Contains("dialog: " + oMessage + " / [positive: " + AppText("values-in", "UI61") + "]", Lines(CurrentPhone.Execute("click btnLogin")));

            // Restart reuses DataFolder, so the chosen language must have been stored there to
            // reappear.
            oScreen = Restart();

            Assert.Contains(oSpinnerLine, Lines(oScreen));
            Assert.Contains("chkStaySignedIn: [ ] " + AppText("values-in", "StaySignedIn"), Lines(oScreen));
        }

        /// <summary>A string from the app's Strings.xml (values or values-in) embedded in its assembly.</summary>
        private static string AppText(string Folder, string Name)
        {
            // The resource is looked up in the assembly that holds MivaDex.AppActivity, by a path
            // written with forward slashes.
            using (Stream oStream = typeof(MivaDex.AppActivity).Assembly.GetManifestResourceStream("Resources/" + Folder + "/Strings.xml"))
            {
                // Single throws when no string, or more than one, carries the name, so a renamed
                // or duplicated key fails the test at once.
                return XDocument.Load(oStream).Root.Elements("string").Single(o => (string)o.Attribute("name") == Name).Value;
            }
        }
    }
}
