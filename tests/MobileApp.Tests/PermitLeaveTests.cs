/*
 * Checks the permit and leave form for the afternoon-shift account. A permit counted in hours
 * fills its out and in times from that day's shift and shows no balance. Annual leave hides the
 * times and shows the entitlement, requested and remaining days. Submitting three days of annual
 * leave then raises the requested days by three and lowers the remaining balance by the same
 * amount.
 */
using System;
using System.Globalization;
using Xunit;

namespace MobileApp.Tests
{
    public class PermitLeaveTests : ServiceTest
    {
        [Fact]
        public void TimedPermitShowsOutInAndALimitedLeaveShowsAndCountsItsBalance()
        {
            // The balance counts the leave of the current year, so the dates are this year's first Monday
            // to Wednesday, and the Thursday after (citra works the afternoon shift on Thursdays).
            DateTime oYearStart = new DateTime(DateTime.Today.Year, 1, 1);
            // Counts the days to add to reach the first Monday: if the year starts on a Thursday
            // (4), (1 - 4 + 7) % 7 = 4; if it starts on a Monday, the result is 0.
            DateTime oMonday = oYearStart.AddDays(((int)DayOfWeek.Monday - (int)oYearStart.DayOfWeek + 7) % 7);

            SignIn("citra", "citra123");
            string oScreen = CurrentPhone.Execute("menu MenuPermitLeaveRequest");
            // Index 0 of the spinner is the placeholder, so the codes start at index 1.
            Assert.EndsWith("{-- Choose Permit / leave code -- | Sick with doctor note | Personal errand (hours) | Annual leave | Marriage leave}", Value(oScreen, "cmbPermitLeaveRequestPermitLeaveCode"));

            CurrentPhone.Execute("click btnPermitLeaveRequestDate");
            CurrentPhone.Execute("date " + Command(oMonday.AddDays(3)));
            // Index 2 is the hourly personal errand.
            oScreen = CurrentPhone.Execute("select cmbPermitLeaveRequestPermitLeaveCode 2");
            // The out and in times come from the afternoon shift of that Thursday.
            Assert.Equal("13:00", Value(oScreen, "btnPermitLeaveRequestOutTime"));
            Assert.Equal("22:00", Value(oScreen, "btnPermitLeaveRequestInTime"));
            Assert.Null(Value(oScreen, "lblPermitLeaveLeaveBalanceRemaining"));

            oScreen = CurrentPhone.Execute("select cmbPermitLeaveRequestPermitLeaveCode 3");
            Assert.Null(Value(oScreen, "btnPermitLeaveRequestOutTime"));
            // Twelve days of entitlement, with nothing yet requested this year.
            Assert.Equal("12", Value(oScreen, "lblPermitLeaveLeaveBalanceEmerge"));
            Assert.Equal("0", Value(oScreen, "lblPermitLeaveLeaveBalanceRequest"));
            Assert.Equal("12", Value(oScreen, "lblPermitLeaveLeaveBalanceRemaining"));

            // Range type 1 is followed by an end date, so the leave runs from Monday to Wednesday.
            CurrentPhone.Execute("select cmbPermitLeaveRequestRangeType 1");
            CurrentPhone.Execute("click btnPermitLeaveRequestDate");
            CurrentPhone.Execute("date " + Command(oMonday));
            CurrentPhone.Execute("click btnPermitLeaveRequestEndDate");
            CurrentPhone.Execute("date " + Command(oMonday.AddDays(2)));
            CurrentPhone.Execute("type txtPermitLeaveRequestNotes Family visit");
            oScreen = CurrentPhone.Execute("click btnPermitLeaveRequestSubmit");
            // Monday to Wednesday counts as three days, with both ends included.
            Assert.StartsWith("Request saved / Annual leave " + Day(oMonday) + " - " + Day(oMonday.AddDays(2)) + " (3 day(s))\\n\\nTransaction no: PLV-", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            oScreen = CurrentPhone.Execute("select cmbPermitLeaveRequestPermitLeaveCode 3");
            Assert.Equal("3", Value(oScreen, "lblPermitLeaveLeaveBalanceRequest"));
            // 12 - 3 = 9 days are left.
            Assert.Equal("9", Value(oScreen, "lblPermitLeaveLeaveBalanceRemaining"));
        }

        /// <summary>
        /// Formats a date as yyyy-MM-dd, the form the date command takes.
        /// </summary>
        private static string Command(DateTime Date)
        {
            return Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats a date as the dialogs show it, with English month names fixed by the invariant
        /// culture.
        /// </summary>
        private static string Day(DateTime Date)
        {
            return Date.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
        }
    }
}
