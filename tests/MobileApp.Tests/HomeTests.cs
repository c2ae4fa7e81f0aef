/*
 * Checks the Home screen after a sign-in. A resignation is submitted first so the requester has
 * one open request. Home is then expected to show the seeded profile, the count of pending
 * approvals and the count of ongoing requests, and clicking a count opens the matching list. After
 * switching to the supervisor account the counts flip, since the same request now waits on that
 * account.
 */
using System;
using System.Globalization;
using Xunit;

namespace MobileApp.Tests
{
    public class HomeTests : ServiceTest
    {
        [Fact]
        public void HomeShowsTheProfileAndCountsThatOpenTheirScreens()
        {
            // A date thirty days ahead keeps the effective date in the future whenever the test
            // runs.
            DateTime oDate = DateTime.Today.AddDays(30);
            SignIn("budi", "budi123");
            CurrentPhone.Execute("menu MenuResignationRequest");
            CurrentPhone.Execute("select CmbResignationType 1");
            CurrentPhone.Execute("click BtnResignationRequestDate");
            // The date command takes yyyy-MM-dd; the invariant culture keeps its digits and
            // separators fixed.
            CurrentPhone.Execute("date " + oDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            CurrentPhone.Execute("type TxtResignationRequestNote Moving abroad");
            CurrentPhone.Execute("click BtnResignationRequestSubmit");
            // Dismisses the success dialog so that the next menu command reaches the drawer.
            CurrentPhone.Execute("dialog negative");

            string oScreen = CurrentPhone.Execute("menu MenuHome");
            Assert.Equal("Budi Santoso", Value(oScreen, "TxtName"));
            Assert.Equal("EMP002", Value(oScreen, "TxtNumber"));
            Assert.Equal("Accounting Staff - Jakarta", Value(oScreen, "TxtJobPosition"));
            Assert.Equal("01 Jul 2021", Value(oScreen, "LblJoinDate"));
            Assert.Equal("Contract (31 Dec 2026)", Value(oScreen, "LblEmploymentStatus"));
            Assert.Equal("TK/0", Value(oScreen, "LblEmployeeTaxStatus"));
            Assert.Equal("02.345.678.9-012.000", Value(oScreen, "LblNPWP"));
            Assert.Equal("15002345678", Value(oScreen, "LblBPJSKetenagakerjaanNumber"));
            Assert.Equal("0002345678902", Value(oScreen, "LblBPJSKesehatanNumber"));
            Assert.Equal("0", Value(oScreen, "BtnHomePendingApproval"));
            // The one ongoing request is the resignation just submitted, and nothing waits on this
            // account.
            Assert.Equal("1", Value(oScreen, "BtnHomeOngoingRequest"));

            oScreen = CurrentPhone.Execute("click BtnHomeOngoingRequest");
            Assert.Equal("Request Status", Value(oScreen, "title"));
            // The row shows the date as dd MMM yyyy with English month names, which is why the
            // invariant culture is used.
            Assert.Contains("Personal reasons, effective " + oDate.ToString("dd MMM yyyy", CultureInfo.InvariantCulture), Value(oScreen, "ListViewRequestStatus[0]"));

            oScreen = SwitchTo("andi", "andi123");
            Assert.Equal("1", Value(oScreen, "BtnHomePendingApproval"));
            Assert.Equal("0", Value(oScreen, "BtnHomeOngoingRequest"));

            oScreen = CurrentPhone.Execute("click BtnHomePendingApproval");
            Assert.Equal("Pending Approval", Value(oScreen, "title"));
            Assert.Contains("Budi Santoso", Value(oScreen, "ListViewPendingApproval[0]"));
        }
    }
}
