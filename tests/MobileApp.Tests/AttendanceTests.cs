/*
 * Walks one attendance request form through its checks in a fixed order: a missing code, a missing
 * description, a good single-day request, a range whose end date is before its start, and a good
 * range. Each refusal is a dialog that is dismissed with its negative button before the form is
 * edited again. The form keeps its entries between submissions, so each step relies on the values
 * set before it.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class AttendanceTests : ServiceTest
    {
        [Fact]
        public void CodeDatesAndNoteAreCheckedAndTheRequestShowsItsTransaction()
        {
            SignIn("budi", "budi123");
            string oScreen = CurrentPhone.Execute("menu MenuAttendanceRequest");
            // The list starts with a placeholder, so index 1 below is Present and index 3 is
            // Off-site training.
            Assert.EndsWith("{-- Choose Attendance code -- | Present | Business trip | Off-site training}", Value(oScreen, "CmbAttendanceRequestAttendanceCode"));
            oScreen = CurrentPhone.Execute("click BtnAttendanceRequestSubmit");
            Assert.Equal("Attendance code is required. / [negative: OK]", Value(oScreen, "dialog"));

            // An attendance-type code takes its duty times from the roster of the picked date.
            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("click BtnAttendanceRequestDate");
            CurrentPhone.Execute("date 2026-12-19");
            oScreen = CurrentPhone.Execute("select CmbAttendanceRequestAttendanceCode 1");
            // These duty times match the half-day roster that the working-shift test shows for the
            // same date.
            Assert.Equal("08:00", Value(oScreen, "BtnAttendanceRequestDutyOnTime"));
            Assert.Equal("13:00", Value(oScreen, "BtnAttendanceRequestDutyOffTime"));
            oScreen = CurrentPhone.Execute("click BtnAttendanceRequestSubmit");
            Assert.Equal("Description is required. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("click BtnAttendanceRequestDutyOffTime");
            CurrentPhone.Execute("time 14:30");
            CurrentPhone.Execute("type TxtAttendanceRequestNote Stayed for the audit");
            // Only the off time is changed, so the summary reads 08:00 - 14:30. Only the ATT-
            // prefix of the transaction number is checked.
            oScreen = CurrentPhone.Execute("click BtnAttendanceRequestSubmit");
            Assert.StartsWith("Request submitted / Present 19 Dec 2026, 08:00 - 14:30\\n\\nTransaction no: ATT-", Value(oScreen, "dialog"));

            // A date range: the end date before the start is refused.
            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("select CmbAttendanceRequestAttendanceCode 3");
            // With range type 1 and both dates set, the duty-on time button has no value, so this
            // request is not tied to duty times.
            CurrentPhone.Execute("select CmbAttendanceRequestRangeType 1");
            CurrentPhone.Execute("click BtnAttendanceRequestDate");
            CurrentPhone.Execute("date 2026-12-21");
            CurrentPhone.Execute("click BtnAttendanceRequestEndDate");
            oScreen = CurrentPhone.Execute("date 2026-12-18");
            Assert.Null(Value(oScreen, "BtnAttendanceRequestDutyOnTime"));
            CurrentPhone.Execute("type TxtAttendanceRequestNote Safety course");
            oScreen = CurrentPhone.Execute("click BtnAttendanceRequestSubmit");
            Assert.Equal("The end date must not be earlier than the start date. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("click BtnAttendanceRequestEndDate");
            // Only the end date is corrected. The code, range type, start date and note from
            // before the refusal are reused, and the summary shows the date span without times.
            CurrentPhone.Execute("date 2026-12-23");
            oScreen = CurrentPhone.Execute("click BtnAttendanceRequestSubmit");
            Assert.StartsWith("Request submitted / Off-site training 21 Dec 2026 - 23 Dec 2026\\n\\nTransaction no: ATT-", Value(oScreen, "dialog"));
        }
    }
}
