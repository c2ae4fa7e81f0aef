/*
 * Exercises the change-password screen. A wrong current password is refused with a dialog, and the
 * right one changes the password. The change is then proven by switching sessions: the old
 * password leaves the app on Login, and the new one reaches Main. The second test shows that an
 * empty or mismatched new password is refused, and that the old password still signs in
 * afterwards.
 */
using Xunit;

namespace MobileApp.Tests
{
    public class ChangePasswordTests : ServiceTest
    {
        [Fact]
        public void WrongCurrentPasswordShowsTheServiceMessageAndTheRightOneChangesTheSignIn()
        {
            SignIn("citra", "citra123");
            CurrentPhone.Execute("menu MenuChangePassword");
            CurrentPhone.Execute("type EdtChangePasswordCurrent citra999");
            CurrentPhone.Execute("type EdtChangePasswordNew secret42");
            CurrentPhone.Execute("type EdtChangePasswordConfirm secret42");
            string oScreen = CurrentPhone.Execute("click BtnChangePasswordSubmit");
            Assert.Equal("The current password is wrong. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            // Only the current password is retyped. The new and confirmation fields still hold the
            // values typed before the refusal.
            CurrentPhone.Execute("type EdtChangePasswordCurrent citra123");
            oScreen = CurrentPhone.Execute("click BtnChangePasswordSubmit");
            Assert.Equal("Your password has been changed / [negative: OK]", Value(oScreen, "dialog"));
            Assert.Equal("", Value(oScreen, "EdtChangePasswordNew"));

            CurrentPhone.Execute("dialog negative");
            oScreen = SwitchTo("citra", "citra123");
            Assert.StartsWith("activity: Login", oScreen);
            // The Login dialog is dismissed with its positive button, and only edtPassword is
            // typed again. The rest of the Login screen is reused as SwitchTo left it.
            CurrentPhone.Execute("dialog positive");
            CurrentPhone.Execute("type edtPassword secret42");
            oScreen = CurrentPhone.Execute("click btnLogin");
            Assert.StartsWith("activity: Main", oScreen);
        }

        [Fact]
        public void EmptyFieldsAndADifferingConfirmationAreRefusedOnThePhone()
        {
            SignIn("citra", "citra123");
            CurrentPhone.Execute("menu MenuChangePassword");
            CurrentPhone.Execute("type EdtChangePasswordCurrent citra123");
            string oScreen = CurrentPhone.Execute("click BtnChangePasswordSubmit");
            Assert.Equal("New password must not be empty. / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("type EdtChangePasswordNew secret42");
            CurrentPhone.Execute("type EdtChangePasswordConfirm secret24");
            oScreen = CurrentPhone.Execute("click BtnChangePasswordSubmit");
            Assert.Equal("The new password and its confirmation differ / [negative: OK]", Value(oScreen, "dialog"));

            CurrentPhone.Execute("dialog negative");
            // Neither refusal changed anything, so the original password still opens Main.
            oScreen = SwitchTo("citra", "citra123");
            Assert.StartsWith("activity: Main", oScreen);
        }
    }
}
