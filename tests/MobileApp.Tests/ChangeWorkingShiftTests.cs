/*
 * Fills a change-working-shift request step by step. Picking a date shows that day's roster, and
 * submitting is refused first without a shift and then without a note. The full request's dialog
 * names the old and new shift, a CWS- transaction number and the next approver, and the note field
 * is then cleared.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class ChangeWorkingShiftTests : ServiceTest
    {
        [Fact]
        public void PickedDateShowsItsRosterAndAShiftWithANoteIsRequested()
        {
            SignIn("budi", "budi123");
            CurrentPhone.Execute("menu MenuChangeWorkingShiftRequest");
            CurrentPhone.Execute("click BtnChangeWorkingShiftRequestDate");
            string oScreen = CurrentPhone.Execute("date 2026-12-19");
            Assert.Equal("19 Dec 2026", Value(oScreen, "BtnChangeWorkingShiftRequestDate"));
            Assert.Equal("Half-day shift (08:00 - 13:00)", Value(oScreen, "LblWorkingShiftInfoValue"));

            oScreen = CurrentPhone.Execute("click BtnChangeWorkingShiftRequestSubmit");
            Assert.Equal("Working shift must be filled in. / [negative: OK]", Value(oScreen, "dialog"));
            CurrentPhone.Execute("dialog negative");
            // Index 1 of CmbWorkingShift is the Morning shift (08:00 - 17:00) named in the success
            // message.
            CurrentPhone.Execute("select CmbWorkingShift 1");
            oScreen = CurrentPhone.Execute("click BtnChangeWorkingShiftRequestSubmit");
            Assert.Equal("Note must be filled in. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("type TxtNote Swap with a colleague");
            oScreen = CurrentPhone.Execute("click BtnChangeWorkingShiftRequestSubmit");
            // The message puts the date's roster shift before "to" and the chosen shift after it.
            Assert.StartsWith("Request submitted / 19 Dec 2026: Half-day shift (08:00 - 13:00) to Morning shift (08:00 - 17:00)\\n\\nTransaction no: CWS-", Value(oScreen, "dialog"));
            Assert.Contains("Next approval: Andi Wijaya", Value(oScreen, "dialog"));
            Assert.Equal(string.Empty, Value(oScreen, "TxtNote"));
        }
    }
}
