/*
 * Checks the approval history screen. One user submits two requests, and the session then switches
 * to a second user whose history is expected to start empty. That user takes the first pending row
 * with its Yes button, types a comment and dismisses two dialogs. The history's first row must
 * then show the request type, its owner, its reason, this user's decision with the comment, and
 * the final status.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class ApprovalHistoryTests : ServiceTest
    {
        [Fact]
        public void SupervisorsApprovalHistoryListsTheRequestWithTheirDecision()
        {
            SignIn("budi", "budi123");
            SubmitTwoRequests();
            SwitchTo("andi", "andi123");
            string oScreen = CurrentPhone.Execute("menu MenuApprovalHistory");
            Assert.Null(Value(oScreen, "ListViewApprovalHistory[0]"));

            CurrentPhone.Execute("menu MenuPendingApproval");
            CurrentPhone.Execute("row ListViewPendingApproval 0 btnListViewPendingApprovalYes");
            CurrentPhone.Execute("type TextViewComment good luck");
            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("dialog negative");

            oScreen = CurrentPhone.Execute("menu MenuApprovalHistory");
            string oRow = Value(oScreen, "ListViewApprovalHistory[0]");
            Assert.StartsWith("tvListViewApprovalHistoryType: Resignation | tvListViewApprovalHistoryOwner: Budi Santoso", oRow);
            Assert.Contains("Personal reasons", oRow);
            Assert.EndsWith("tvListViewApprovalHistoryMyApproval: Approved: good luck | tvListViewApprovalHistoryStatus: Approved", oRow);
        }
    }
}
