/*
 * Checks that the staff list shows every employee, one row each, with number, name, position and
 * branch.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class StaffListTests : ServiceTest
    {
        [Fact]
        public void StaffListShowsEveryEmployeeWithNumberNamePositionAndBranch()
        {
            SignIn("budi", "budi123");

            string oScreen = CurrentPhone.Execute("menu MenuStaffListInformation");

            // Rows are read by index from ListViewLeave; each joins its views with " | ", and
            // number with name, position with branch, with " - ".
            Assert.Equal("ivListViewStaffListInformationPhoto: (image) | tvListViewStaffListInformationNumberFullname: EMP001 - Andi Wijaya | tvListViewStaffListInformationJobPositionBranch: HR Supervisor - Jakarta", Value(oScreen, "ListViewLeave[0]"));
            Assert.Equal("ivListViewStaffListInformationPhoto: (image) | tvListViewStaffListInformationNumberFullname: EMP002 - Budi Santoso | tvListViewStaffListInformationJobPositionBranch: Accounting Staff - Jakarta", Value(oScreen, "ListViewLeave[1]"));
            Assert.Equal("ivListViewStaffListInformationPhoto: (image) | tvListViewStaffListInformationNumberFullname: EMP003 - Citra Lestari | tvListViewStaffListInformationJobPositionBranch: Customer Service - Bandung", Value(oScreen, "ListViewLeave[2]"));
            // No fourth row, so the list holds exactly these three, Budi included.
            Assert.Null(Value(oScreen, "ListViewLeave[3]"));
        }
    }
}
