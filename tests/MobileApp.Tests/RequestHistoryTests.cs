/*
 * Checks the requester's history after the supervisor approves one of two requests. Each row joins
 * its fields with " | " and shows the last approver, or a dash when none has acted, along with the
 * current status.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class RequestHistoryTests : ServiceTest
    {
        [Fact]
        public void RequesterSeesEachRequestWithItsLastApproverAndStatus()
        {
            SignIn("budi", "budi123");
            SubmitTwoRequests();
            SwitchTo("andi", "andi123");
            CurrentPhone.Execute("menu MenuPendingApproval");
            // Index 0 on the supervisor's list is the resignation, the older request.
            CurrentPhone.Execute("row ListViewPendingApproval 0 btnListViewPendingApprovalYes");
            // No comment is typed before confirming; the second negative closes the saved message.
            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("dialog negative");

            SwitchTo("budi", "budi123");
            string oScreen = CurrentPhone.Execute("menu MenuRequestHistory");
            // History puts the later request first, the reverse of the order in the approval list.
            Assert.StartsWith("tvListViewRequestHistoryType: Change working shift | tvListViewRequestHistoryOwner: Budi Santoso", Value(oScreen, "ListViewRequestHistory[0]"));
            Assert.EndsWith("tvListViewRequestHistoryLastApprover: - | tvListViewRequestHistoryStatus: Waiting for approval", Value(oScreen, "ListViewRequestHistory[0]"));
            Assert.StartsWith("tvListViewRequestHistoryType: Resignation", Value(oScreen, "ListViewRequestHistory[1]"));
            Assert.EndsWith("tvListViewRequestHistoryLastApprover: Andi Wijaya | tvListViewRequestHistoryStatus: Approved", Value(oScreen, "ListViewRequestHistory[1]"));
        }
    }
}
