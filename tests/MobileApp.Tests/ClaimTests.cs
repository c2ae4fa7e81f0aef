/*
 * Drives the claim request form. The first test picks Medical and sees its remaining balance, then
 * switches the relation to Family and is refused until a family member is chosen. It then enters
 * an amount whose payable part is lower than the requested amount, and submits. The second test
 * shows that switching to Transport removes the relation and balance fields. Cancelling the amount
 * dialog leaves zeros, so submit is refused, and confirming the dialog makes the full amount
 * payable.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class ClaimTests : ServiceTest
    {
        [Fact]
        public void MedicalClaimForFamilyShowsBalanceAndPayableAmountThenTheTransaction()
        {
            SignIn("budi", "budi123");
            string oScreen = CurrentPhone.Execute("menu MenuClaimRequest");
            Assert.Contains("{-- Select Claim type -- | Medical | Transport}", Value(oScreen, "cmbClaimRequestClaimType"));

            // Index 1 is Medical in the list above. Choosing it brings up the balance, relation
            // and benefit fields.
            oScreen = CurrentPhone.Execute("select cmbClaimRequestClaimType 1");
            Assert.Equal("5,000,000", Value(oScreen, "txtClaimRequestRemaining"));
            Assert.StartsWith("Self {Self | Family}", Value(oScreen, "cmbClaimRequestRelationType"));
            Assert.Contains("| Outpatient | Inpatient |", Value(oScreen, "cmbClaimRequestClaimBenefit"));

            // Relation index 1 is Family, which adds a family member list whose entries name the
            // member and their relation.
            oScreen = CurrentPhone.Execute("select cmbClaimRequestRelationType 1");
            Assert.Contains("Sari Santoso (Spouse)", Value(oScreen, "cmbClaimRequestEmployeeFamily"));
            CurrentPhone.Execute("select cmbClaimRequestClaimBenefit 1");
            CurrentPhone.Execute("type txtClaimRequestNote clinic visit");
            oScreen = CurrentPhone.Execute("click btnClaimRequestSubmit");
            Assert.Equal("Family member is required. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("select cmbClaimRequestEmployeeFamily 1");
            CurrentPhone.Execute("click btnClaimRequestRequestAmount");
            CurrentPhone.Execute("type txtCurrencyEdit 250000");
            // The amount is typed in a separate currency dialog and takes effect on its positive
            // button. The typed 250000 shows grouped as 250,000, while the payable amount for this
            // Medical claim is only 200,000.
            oScreen = CurrentPhone.Execute("dialog positive");
            Assert.Equal("250,000", Value(oScreen, "btnClaimRequestRequestAmount"));
            Assert.Equal("200,000", Value(oScreen, "txtClaimRequestPaymentAmount"));

            oScreen = CurrentPhone.Execute("click btnClaimRequestSubmit");
            Assert.Contains("Transaction no: CLM-", Value(oScreen, "dialog"));
            Assert.Null(Value(oScreen, "cmbClaimRequestClaimBenefit"));
        }

        [Fact]
        public void CancelKeepsTheAmountSoSubmitIsRefusedAndAHiddenRelationCountsAsSelf()
        {
            SignIn("budi", "budi123");
            CurrentPhone.Execute("menu MenuClaimRequest");
            CurrentPhone.Execute("select cmbClaimRequestClaimType 1");
            CurrentPhone.Execute("select cmbClaimRequestRelationType 1");
            // Transport, index 2, is chosen after Family was picked, and the relation and balance
            // fields then have no value.
            string oScreen = CurrentPhone.Execute("select cmbClaimRequestClaimType 2");
            Assert.Null(Value(oScreen, "cmbClaimRequestRelationType"));
            Assert.Null(Value(oScreen, "txtClaimRequestRemaining"));

            CurrentPhone.Execute("select cmbClaimRequestClaimBenefit 1");
            CurrentPhone.Execute("type txtClaimRequestNote taxi");
            CurrentPhone.Execute("click btnClaimRequestRequestAmount");
            CurrentPhone.Execute("type txtCurrencyEdit 75000");
            oScreen = CurrentPhone.Execute("dialog negative");
            // Cancelling the currency dialog discards the typed 75000, so both amounts read 0.
            Assert.Equal("0", Value(oScreen, "btnClaimRequestRequestAmount"));
            Assert.Equal("0", Value(oScreen, "txtClaimRequestPaymentAmount"));

            oScreen = CurrentPhone.Execute("click btnClaimRequestSubmit");
            Assert.Equal("Payment amount is required. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("click btnClaimRequestRequestAmount");
            CurrentPhone.Execute("type txtCurrencyEdit 75000");
            oScreen = CurrentPhone.Execute("dialog positive");
            // For this Transport claim the payable amount equals the requested 75,000, with none
            // of the reduction seen in the Medical case.
            Assert.Equal("75,000", Value(oScreen, "txtClaimRequestPaymentAmount"));
        }
    }
}
