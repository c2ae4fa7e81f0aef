/*
 * Checks the supervisor's approval list. Both requests submitted by the requester appear in
 * submission order. One is approved and one is rejected with a comment, and the list shrinks after
 * each decision. The requester's history then shows both outcomes.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class PendingApprovalTests : ServiceTest
    {
        [Fact]
        public void SupervisorApprovesAndDeniesWithACommentAndTheRequesterSeesTheOutcome()
        {
            SignIn("budi", "budi123");
            SubmitTwoRequests();
            SwitchTo("andi", "andi123");

            string oScreen = CurrentPhone.Execute("menu MenuPendingApproval");
            Assert.Contains("tvListViewPendingApprovalType: Resignation", Value(oScreen, "ListViewPendingApproval[0]"));
            Assert.Contains("tvListViewPendingApprovalOwner: Budi Santoso", Value(oScreen, "ListViewPendingApproval[1]"));

            // The row command clicks a button inside the given list row.
            CurrentPhone.Execute("row ListViewPendingApproval 0 btnListViewPendingApprovalYes");
            CurrentPhone.Execute("type TextViewComment fine by me");
            // In the decision dialog the negative button confirms, as the reject dialog's
            // [negative: Yes] also shows.
            oScreen = CurrentPhone.Execute("dialog negative");
            Assert.Equal("Your decision has been saved. / [negative: OK]", Value(oScreen, "dialog"));
            Assert.Contains("tvListViewPendingApprovalType: Change working shift", Value(oScreen, "ListViewPendingApproval[0]"));
            // The list reloads after the decision, so the remaining request moves up to index 0.
            Assert.Null(Value(oScreen, "ListViewPendingApproval[1]"));

            CurrentPhone.Execute("dialog negative");
            oScreen = CurrentPhone.Execute("row ListViewPendingApproval 0 btnListViewPendingApprovalNo");
            // An empty comment leaves two spaces after the colon.
            Assert.Equal("TextViewTitle: Reject this request? / TextViewComment:  / [negative: Yes] [positive: No]", Value(oScreen, "dialog"));
            CurrentPhone.Execute("type TextViewComment not now");
            CurrentPhone.Execute("dialog negative");
            // The first negative confirms the rejection and the second dismisses the saved
            // message.
            oScreen = CurrentPhone.Execute("dialog negative");
            Assert.Null(Value(oScreen, "ListViewPendingApproval[0]"));
            Assert.Null(Value(oScreen, "dialog"));

            SwitchTo("budi", "budi123");
            oScreen = CurrentPhone.Execute("menu MenuRequestHistory");
            // History lists the later request first, so the rejected shift change is at index 0.
            Assert.EndsWith("Status: Rejected", Value(oScreen, "ListViewRequestHistory[0]"));
            Assert.EndsWith("Status: Approved", Value(oScreen, "ListViewRequestHistory[1]"));
        }
    }
}
