/*
 * Checks the resignation form. The type is required before the request is sent. A valid request
 * returns a dialog with the effective date and a transaction number, and empties the note. The
 * same number then appears at the start of the info on the supervisor's approval row.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class ResignationTests : ServiceTest
    {
        [Fact]
        public void SubmittedResignationShowsItsNumberAndReachesTheSupervisor()
        {
            SignIn("budi", "budi123");
            CurrentPhone.Execute("menu MenuResignationRequest");
            CurrentPhone.Execute("type TxtResignationRequestNote moving abroad");
            string oScreen = CurrentPhone.Execute("click BtnResignationRequestSubmit");
            // A note alone is not enough, because the type is required.
            Assert.Equal("Resignation type must be filled in. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("select CmbResignationType 1");
            CurrentPhone.Execute("click BtnResignationRequestDate");
            CurrentPhone.Execute("date 2027-01-31");
            oScreen = CurrentPhone.Execute("click BtnResignationRequestSubmit");
            string oDialog = Value(oScreen, "dialog");
            Assert.Contains("Personal reasons, effective 31 Jan 2027", oDialog);
            Assert.Contains("Transaction no: RSG-", oDialog);
            // The note box is cleared once the request is saved.
            Assert.Equal("", Value(oScreen, "TxtResignationRequestNote"));
            // Takes fifteen characters starting at the prefix, so the number must be that long to
            // match the row below.
            string oNumber = oDialog.Substring(oDialog.IndexOf("RSG-"), 15);

            CurrentPhone.Execute("dialog negative");
            SwitchTo("andi", "andi123");
            oScreen = CurrentPhone.Execute("menu MenuPendingApproval");
            string oRow = Value(oScreen, "ListViewPendingApproval[0]");
            Assert.Contains("tvListViewPendingApprovalOwner: Budi Santoso", oRow);
            // The colon after the number stops a longer number with the same beginning from
            // matching.
            Assert.Contains("tvListViewPendingApprovalInfo: " + oNumber + ":", oRow);
        }
    }
}
