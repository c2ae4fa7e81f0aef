/*
 * Checks that the Information screen shows the app's name and its version after a sign-in.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class InformationTests : ServiceTest
    {
        [Fact]
        public void InformationShowsTheAppNameAndVersion()
        {
            SignIn("citra", "citra123");
            string oScreen = CurrentPhone.Execute("menu MenuInformation");

            Assert.Equal("HR Self Service", Value(oScreen, "TxtInformationAppName"));
            Assert.Equal("Version 1.0.0.0", Value(oScreen, "TxtInformationVersion"));
        }
    }
}
