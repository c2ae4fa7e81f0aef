/*
 * Checks navigation from the drawer of the main activity. Each menu entry must open a screen whose
 * title and first view match the table. The back key must return to Home first, and only on Home
 * ask before closing the app. Both tests sign in as the supervisor account.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class MainTests : ServiceTest
    {
        [Fact]
        public void EachDrawerItemOpensItsScreenAndTitle()
        {
            SignIn("andi", "andi123");
            // Each row holds the menu id, the expected title and the id of the first view on the
            // opened screen.
            string[,] oItems =
            {
                { "MenuStaffListInformation", "Staff List", "ListViewLeave[0]" },
                { "MenuRosterInformation", "Roster Information", "spnRosterInformationEmployeeTransaction" },
                { "MenuChangeWorkingShiftRequest", "Change Working Shift Request", "BtnChangeWorkingShiftRequestDate" },
                { "MenuAttendanceRequest", "Attendance Request", "CmbAttendanceRequestAttendanceCode" },
                { "MenuOvertimeRequest", "Overtime Request", "BtnOTDate" },
                { "MenuPermitLeaveRequest", "Permit / Leave Request", "cmbPermitLeaveRequestPermitLeaveCode" },
                { "MenuClaimRequest", "Claim Request", "cmbClaimRequestClaimType" },
                { "MenuResignationRequest", "Resignation Request", "CmbResignationType" },
                { "MenuPendingApproval", "Pending Approval", "LblNoDataPendingApproval" },
                { "MenuRequestStatus", "Request Status", "LblNoDataRequestStatus" },
                { "MenuRequestHistory", "Request History", "LblNoDataRequestHistory" },
                { "MenuApprovalHistory", "Approval History", "LblNoDataApprovalHistory" },
                { "MenuChangePassword", "Change Password", "EdtChangePasswordCurrent" },
                { "MenuInformation", "Information", "TxtInformationAppName" },
                { "MenuHome", "Home", "ImgvPhoto" }
            };

            // GetLength(0) is the number of rows, fifteen here.
            for (int i = 0; i < oItems.GetLength(0); i++)
            {
                string[] oLines = Lines(CurrentPhone.Execute("menu " + oItems[i, 0]));

                // Index 0 of the screen holds the activity, so the title is at index 1 and the
                // screen's first view at index 2.
                Assert.Equal("title: " + oItems[i, 1], oLines[1]);
                // Only the id and colon are compared, since values such as list contents differ
                // from screen to screen.
                Assert.StartsWith(oItems[i, 2] + ":", oLines[2]);
            }
        }

        [Fact]
        public void BackReturnsToHomeAndOnHomeAsksBeforeLeaving()
        {
            SignIn("andi", "andi123");
            CurrentPhone.Execute("menu MenuRosterInformation");

            string oScreen = CurrentPhone.Execute("back");
            Assert.Equal("Home", Value(oScreen, "title"));
            // Leaving any screen other than Home goes straight to Home, with no exit dialog.
            Assert.Null(Value(oScreen, "dialog"));

            oScreen = CurrentPhone.Execute("back");
            // On Home the back key raises the exit dialog instead of leaving.
            Assert.Equal("Exit / Do you want to close the app? / [negative: No] [positive: Yes]", Value(oScreen, "dialog"));

            // In this dialog the negative button is No, so the app stays on Main; back then raises
            // the dialog again before Yes closes everything.
            Assert.StartsWith("activity: Main", CurrentPhone.Execute("dialog negative"));
            CurrentPhone.Execute("back");
            Assert.StartsWith("activity: (none)", CurrentPhone.Execute("dialog positive"));
        }
    }
}
