/*
 * Checks the overtime form for the requester account. The roster of the chosen day decides which
 * overtime parts are offered. The note is checked before the duration, and the hour and minute
 * boxes are clamped. A valid request returns its transaction number and resets the form.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class OvertimeTests : ServiceTest
    {
        [Fact]
        public void RosterDecidesThePartsAndABoundedRequestShowsItsTransaction()
        {
            SignIn("budi", "budi123");
            CurrentPhone.Execute("menu MenuOvertimeRequest");

            // Saturday's half-day shift allows no overtime before it; Sunday is a day off.
            CurrentPhone.Execute("click BtnOTDate");
            // On the half-day shift only the after-shift part is offered.
            string oScreen = CurrentPhone.Execute("date 2026-12-19");
            Assert.Null(Value(oScreen, "CheckOTOn"));
            Assert.Equal("[ ] Overtime after the shift", Value(oScreen, "CheckOTOff"));
            CurrentPhone.Execute("click BtnOTDate");
            // On the day off there is no shift to come before or after, so a start time is asked
            // for instead, beginning at 00:00.
            oScreen = CurrentPhone.Execute("date 2026-12-20");
            Assert.Null(Value(oScreen, "CheckOTOff"));
            Assert.Equal("00:00", Value(oScreen, "BtnOTStartTime"));
            CurrentPhone.Execute("click BtnOTDate");
            // On a normal working day the before-shift part appears and the free start time goes
            // away.
            oScreen = CurrentPhone.Execute("date 2026-12-21");
            Assert.Equal("[ ] Overtime before the shift", Value(oScreen, "CheckOTOn"));
            Assert.Null(Value(oScreen, "BtnOTStartTime"));

            oScreen = CurrentPhone.Execute("click BtnSubmitOvertimeRequest");
            Assert.Equal("Please fill in Note. / [negative: OK]", Value(oScreen, "dialog"));
            CurrentPhone.Execute("dialog negative");
            // The note goes into the view with id LblOTDate.
            CurrentPhone.Execute("type LblOTDate Month-end closing");
            oScreen = CurrentPhone.Execute("click BtnSubmitOvertimeRequest");
            Assert.Equal("Please fill in Overtime duration. / [negative: OK]", Value(oScreen, "dialog"));

            // Hours are kept within 1..24 and minutes within 1..59; zero empties the box.
            CurrentPhone.Execute("dialog negative");
            // Ticking the after-shift part shows its hour and minute boxes.
            CurrentPhone.Execute("click CheckOTOff");
            Assert.Equal("24", Value(CurrentPhone.Execute("type PickerOTOffHourStart 30"), "PickerOTOffHourStart"));
            Assert.Equal("59", Value(CurrentPhone.Execute("type PickerOTOffMinuteStart 75"), "PickerOTOffMinuteStart"));
            Assert.Equal(string.Empty, Value(CurrentPhone.Execute("type PickerOTOffMinuteStart 0"), "PickerOTOffMinuteStart"));
            CurrentPhone.Execute("type PickerOTOffHourStart 2");
            // The 30 typed into the end-minute box appears in the dialog as the 30 minute break.
            CurrentPhone.Execute("type PickerOTOffMinuteEnd 30");
            // The hour box at 2 gives 2 × 60 = 120 minutes after the shift.
            oScreen = CurrentPhone.Execute("click BtnSubmitOvertimeRequest");
            // Line breaks inside a dialog show on the screen as a backslash followed by n, so the
            // whole dialog stays on one line for Value.
            Assert.StartsWith("Success / 21 Dec 2026: After shift 120 min (break 30 min)\\n\\nTransaction no: OVT-", Value(oScreen, "dialog"));
            // After success the after-shift box is unticked again, leaving the form ready for a
            // new request.
            Assert.Equal("[ ] Overtime after the shift", Value(oScreen, "CheckOTOff"));
        }
    }
}
