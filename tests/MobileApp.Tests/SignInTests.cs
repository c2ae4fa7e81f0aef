/*
 * Drives the app through a phone harness whose actions return the screen as text starting with
 * "activity: " and the screen name, then checks drawer items per account, login errors, and
 * staying signed in across restarts.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class SignInTests : ServiceTest
    {
        [Fact]
        public void SignInOpensMainWithTheDrawerItemsTheAccountMayUse()
        {
            string oScreen = SignIn("citra", "citra123");

            Assert.StartsWith("activity: Main", oScreen);
            string oMenu = Value(oScreen, "menu");
            // Citra gets Pending Approval but no Claim Request, so the drawer depends on the
            // account, not one fixed list.
            Assert.Contains("MenuPendingApproval", oMenu);
            Assert.DoesNotContain("MenuClaimRequest", oMenu);

            // Switching account within the same test; the full menu is compared exactly, so item
            // order and captions matter too.
            oMenu = Value(SwitchTo("andi", "andi123"), "menu");
            Assert.Equal("*MenuHome (Home) MenuStaffListInformation (Staff List) MenuRosterInformation (Roster Information) "
                + "MenuChangeWorkingShiftRequest (Change Working Shift Request) MenuAttendanceRequest (Attendance Request) "
                + "MenuOvertimeRequest (Overtime Request) MenuPermitLeaveRequest (Permit / Leave Request) MenuClaimRequest (Claim Request) "
                + "MenuResignationRequest (Resignation Request) MenuPendingApproval (Pending Approval) MenuRequestStatus (Request Status) "
                + "MenuRequestHistory (Request History) MenuApprovalHistory (Approval History) MenuChangePassword (Change Password) "
                + "MenuInformation (Information) MenuLogout (Logout)", oMenu);
        }

        [Fact]
        public void WrongPasswordShowsTheServiceMessageAndStaysOnLogin()
        {
            string oScreen = SignIn("andi", "wrong");

            Assert.StartsWith("activity: Login", oScreen);
            Assert.Contains("dialog: The username or password is wrong. / [positive: OK]", Lines(oScreen));
        }

        [Fact]
        public void AnAddressWithoutSchemeIsTriedOverHttpsOnly()
        {
            // Typing the fields directly lets the server field hold a bare host and port with no
            // scheme.
            CurrentPhone.Start();
            CurrentPhone.Execute("type edtServer 127.0.0.1:" + Port);
            CurrentPhone.Execute("type edtUsername andi");
            CurrentPhone.Execute("type edtPassword andi123");

            string oScreen = CurrentPhone.Execute("click btnLogin");
            // The connection error, not a login, shows the bare address never reaches the test
            // service.
            Assert.StartsWith("activity: Login", oScreen);
            Assert.Contains("dialog: Could not connect to the server. Check the server address and try again. / [positive: OK]", Lines(oScreen));
        }

        [Fact]
        public void StaySignedInSurvivesARestartUntilLogout()
        {
            // True asks to stay signed in, so Restart should reopen Main for Budi.
            SignIn("budi", "budi123", true);

            string oScreen = Restart();
            Assert.StartsWith("activity: Main", oScreen);
            Assert.Equal("Budi Santoso", Value(oScreen, "TxtName"));

            CurrentPhone.Execute("menu MenuLogout");
            Assert.StartsWith("activity: Login", Restart());
        }
    }
}
