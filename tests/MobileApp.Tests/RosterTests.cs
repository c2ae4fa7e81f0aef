/*
 * Checks the roster view. After an employee and a date range are chosen, View lists one row per
 * day and folds the chosen options into a single Show button that unfolds them again. A range that
 * ends before it starts, or spans more than 31 days, is refused with a dialog and leaves the list
 * empty. When the employee list could not be loaded, View does nothing rather than failing.
 */
using System.Linq;
using Xunit;

namespace MobileApp.Tests
{
    public class RosterTests : ServiceTest
    {
        [Fact]
        public void ViewListsOneRowPerDayOfTheChosenEmployeeAndFoldsTheHeader()
        {
            SignIn("andi", "andi123");
            string oScreen = CurrentPhone.Execute("menu MenuRosterInformation");
            // The spinner lists all three seeded employees in order.
            Assert.EndsWith("{Andi Wijaya | Budi Santoso | Citra Lestari}", Value(oScreen, "spnRosterInformationEmployeeTransaction"));

            // Index 2 picks the third employee, who works an afternoon shift on the first day of
            // the range.
            CurrentPhone.Execute("select spnRosterInformationEmployeeTransaction 2");
            CurrentPhone.Execute("click btnRosterInformationStartDate");
            CurrentPhone.Execute("date 2026-12-10");
            CurrentPhone.Execute("click btnRosterInformationEndDate");
            CurrentPhone.Execute("date 2027-01-09");
            // Both ends of the range count: 22 days to the end of the first month plus 9 days of
            // the next give 31 rows, the largest range allowed.
            oScreen = CurrentPhone.Execute("click btnRosterInformationView");

            // Only list rows carry an index in brackets; an empty list is written as a single "(no
            // rows)" line instead.
            string[] oRows = Lines(oScreen).Where(o => o.StartsWith("lstRosterInformation[")).ToArray();
            Assert.Equal(31, oRows.Length);
            Assert.StartsWith("lstRosterInformation[0]: tvListViewRosterInformationDateValue: Thursday, 10 Dec 2026 | tvListViewRosterInformationWorkingShiftInfoValue: Afternoon shift (13:00 - 22:00)", oRows[0]);
            Assert.StartsWith("lstRosterInformation[30]: tvListViewRosterInformationDateValue: Saturday, 09 Jan 2027", oRows[30]);
            // The folded header holds the employee's name and the range, split by an escaped line
            // break.
            Assert.Equal("Citra Lestari\\n10 Dec 2026 - 09 Jan 2027", Value(oScreen, "btnRosterInformationShow"));
            // View is hidden while the header is folded.
            Assert.Null(Value(oScreen, "btnRosterInformationView"));

            // Clicking Show unfolds the options and hides itself.
            oScreen = CurrentPhone.Execute("click btnRosterInformationShow");
            Assert.Equal("10 Dec 2026", Value(oScreen, "btnRosterInformationStartDate"));
            Assert.Null(Value(oScreen, "btnRosterInformationShow"));
        }

        [Fact]
        public void EndBeforeStartAndMoreThanThirtyOneDaysAreRefused()
        {
            SignIn("andi", "andi123");
            CurrentPhone.Execute("menu MenuRosterInformation");
            CurrentPhone.Execute("click btnRosterInformationStartDate");
            CurrentPhone.Execute("date 2026-12-10");
            CurrentPhone.Execute("click btnRosterInformationEndDate");
            CurrentPhone.Execute("date 2026-12-09");

            string oScreen = CurrentPhone.Execute("click btnRosterInformationView");
            Assert.Equal("The start date must not be later than the end date. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("click btnRosterInformationEndDate");
            // From the 10th to the 10th of the next month is 32 days counted with both ends, one
            // over the limit.
            CurrentPhone.Execute("date 2027-01-10");
            oScreen = CurrentPhone.Execute("click btnRosterInformationView");
            Assert.Equal("The date range must not be longer than 31 days. / [negative: OK]", Value(oScreen, "dialog"));
            // Single also proves there is exactly one list line, the empty marker.
            Assert.Equal("lstRosterInformation: (no rows)", Lines(oScreen).Single(o => o.StartsWith("lstRosterInformation")));
        }

        [Fact]
        public void ViewDoesNothingWhenTheEmployeeListFailedToLoad()
        {
            SignIn("andi", "andi123");
            // Stopping the server after the sign-in makes the next load fail.
            CurrentServer.Stop();
            string oScreen = CurrentPhone.Execute("menu MenuRosterInformation");
            Assert.Equal("Could not connect to the server. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            // View with no employee loaded must send no request: no progress line, no crash line,
            // and the list stays empty.
            oScreen = CurrentPhone.Execute("click btnRosterInformationView");
            Assert.DoesNotContain(Lines(oScreen), o => o.StartsWith("crash:") || o.StartsWith("progress:"));
            Assert.Equal("lstRosterInformation: (no rows)", Lines(oScreen).Single(o => o.StartsWith("lstRosterInformation")));
        }
    }
}
