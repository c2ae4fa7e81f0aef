/*
 * Checks the requester's list of open requests, each shown with the approver it is waiting on. It
 * also checks the recall button, which removes a request only after the warning is confirmed.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class RequestStatusTests : ServiceTest
    {
        [Fact]
        public void OpenRequestsAreListedAndAConfirmedRecallRemovesOne()
        {
            SignIn("budi", "budi123");
            SubmitTwoRequests();

            string oScreen = CurrentPhone.Execute("menu MenuRequestStatus");
            string oRow = Value(oScreen, "ListViewRequestStatus[0]");
            Assert.Contains("tvListViewRequestStatusType: Resignation", oRow);
            Assert.Contains("tvListViewRequestStatusCurrent: Andi Wijaya", oRow);
            Assert.Contains("tvListViewRequestStatusType: Change working shift", Value(oScreen, "ListViewRequestStatus[1]"));

            CurrentPhone.Execute("row ListViewRequestStatus 0 btnListViewRequestStatusRecall");
            // In the recall warning positive is No, so both rows remain.
            oScreen = CurrentPhone.Execute("dialog positive");
            Assert.NotNull(Value(oScreen, "ListViewRequestStatus[1]"));

            oScreen = CurrentPhone.Execute("row ListViewRequestStatus 0 btnListViewRequestStatusRecall");
            Assert.Equal("Warning / Recall this request? / [negative: Yes] [positive: No]", Value(oScreen, "dialog"));
            // Negative confirms the recall.
            oScreen = CurrentPhone.Execute("dialog negative");
            Assert.Equal("The request has been recalled. / [negative: OK]", Value(oScreen, "dialog"));
            // The older resignation is gone, and the shift change moves up to index 0.
            Assert.Contains("tvListViewRequestStatusType: Change working shift", Value(oScreen, "ListViewRequestStatus[0]"));
            Assert.Null(Value(oScreen, "ListViewRequestStatus[1]"));
        }
    }
}
