using MobileServices;
using Xunit;

namespace MobileApp.Tests
{
    public class AppStartTests : ServiceTest
    {
        [Fact]
        public void SavedLoginTheServiceNoLongerKnowsOpensLogin()
        {
            SignIn("andi", "andi123", true);
            CurrentServer.Dispose();
            CurrentServer = new Server(Port, string.Empty);
            CurrentServer.Start();

            string oScreen = Restart();

            Assert.StartsWith("activity: Login", oScreen);
            Assert.Equal("andi", Value(oScreen, "edtUsername"));
        }
    }

    public class AppStartUpdateTests : ServiceTest
    {
        public AppStartUpdateTests() : base("2.0.0.0")
        {
        }

        [Fact]
        public void NewerClientVersionAsksForTheUpdateWhoseYesOpensTheStorePage()
        {
            string oScreen = SignIn("andi", "andi123");

            Assert.StartsWith("activity: Login", oScreen);
            // The version in the expected dialog text is the same string passed to the base
            // constructor above.
            Assert.Equal("Update available / Version 2.0.0.0 of the app is available. Update now? / [positive: Yes]", Value(oScreen, "dialog"));

            oScreen = CurrentPhone.Execute("dialog positive");

            Assert.Contains("opened: https://play.google.com/store/apps/details?id=com.hris.selfservice", Lines(oScreen));
        }
    }
}
