/*
 * Sends a password change and reports its result. The submit button runs Validate, then puts the
 * current and new passwords into a one-row table and sends it, compressed, with the credential
 * through ChangePasswordAsync. ChangePasswordCompleted hides the progress dialog and checks the
 * reply on the UI thread. When ValidateErrorTable accepts table 0, it shows the success message
 * and clears all three fields. Handlers are wired in OnCreateView only when a service exists, so
 * the submit button does nothing without one.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Data;

namespace MivaDex
{
    /// <summary>
    /// Lets the signed-in user change their password: the current one, the new one and its
    /// confirmation. The service checks the current password.
    /// </summary>
    public class FragmentChangePassword : BaseFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var CurrentView = inflater.Inflate(Resource.Layout.FragmentChangePassword, container, false);

            // With no service the fragment reloads instead of wiring handlers.
            if (CurrentService == null)
            {
                Reload();
            }
            else
            {
                // Removing the handler before adding it keeps one subscription each time the view
                // is recreated, so one reply shows one message.
                CurrentService.ChangePasswordCompleted -= CurrentService_ChangePasswordCompleted;
                CurrentService.ChangePasswordCompleted += CurrentService_ChangePasswordCompleted;

                Button BtnChangePasswordSubmit = CurrentView.FindViewById<Button>(Resource.Id.BtnChangePasswordSubmit);
                BtnChangePasswordSubmit.Click -= BtnChangePasswordSubmit_Click;
                BtnChangePasswordSubmit.Click += BtnChangePasswordSubmit_Click;
            }

            return CurrentView;
        }

        void BtnChangePasswordSubmit_Click(object sender, EventArgs e)
        {
            // When any check fails, nothing is sent and no dialog opens, because Validate has
            // already shown its message.
            if (Validate() == true)
            {
                EditText EdtChangePasswordCurrent = View.FindViewById<EditText>(Resource.Id.EdtChangePasswordCurrent);
                EditText EdtChangePasswordNew = View.FindViewById<EditText>(Resource.Id.EdtChangePasswordNew);

                // Request goes to the server as a one-row compressed DataTable with OldPassword
                // and NewPassword columns.
                DataTable oDataTable = new DataTable();
                // These columns are declared without a type, so they hold the texts as strings.
                // The confirmation is not sent; it only matters to Validate.
                oDataTable.Columns.Add("OldPassword");
                oDataTable.Columns.Add("NewPassword");

                DataRow oRow = oDataTable.NewRow();
                // The texts are sent exactly as typed, without trimming.
                oRow["OldPassword"] = EdtChangePasswordCurrent.Text;
                oRow["NewPassword"] = EdtChangePasswordNew.Text;

                oDataTable.Rows.Add(oRow);

                // Dialog is hidden in ChangePasswordCompleted, which runs on both success and
                // error.
                ShowProgressDialog(Resources.GetText(Resource.String.sending));
                CurrentService.ChangePasswordAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(oDataTable));
            }
        }

        /// <summary>
        /// Checks in screen order: current, new, then confirmation, and last that the
        /// confirmation matches the new password. Only one message is shown per tap.
        /// </summary>
        private bool Validate()
        {
            EditText EdtChangePasswordCurrent = View.FindViewById<EditText>(Resource.Id.EdtChangePasswordCurrent);
            EditText EdtChangePasswordNew = View.FindViewById<EditText>(Resource.Id.EdtChangePasswordNew);
            EditText EdtChangePasswordConfirm = View.FindViewById<EditText>(Resource.Id.EdtChangePasswordConfirm);

            string ErrorMessage = string.Empty;

            // Comparing with string.Empty matches only a field that is truly empty, so a field
            // holding only spaces counts as filled.
            if (EdtChangePasswordCurrent.Text == string.Empty)
            {
                ErrorMessage = string.Format(Resources.GetText(Resource.String.EmptyInputValidationMessage), Resources.GetText(Resource.String.ChangePasswordCurrentLabel));
            }
            else if (EdtChangePasswordNew.Text == string.Empty)
            {
                ErrorMessage = string.Format(Resources.GetText(Resource.String.EmptyInputValidationMessage), Resources.GetText(Resource.String.ChangePasswordNewLabel));
            }
            else if (EdtChangePasswordConfirm.Text == string.Empty)
            {
                ErrorMessage = string.Format(Resources.GetText(Resource.String.EmptyInputValidationMessage), Resources.GetText(Resource.String.ChangePasswordConfirmLabel));
            }
            else if (EdtChangePasswordConfirm.Text != EdtChangePasswordNew.Text)
            {
                // This case is reached only when all three fields are filled. For example, new
                // "abc1" with confirmation "abc2" shows the mismatch message and returns false.
                ErrorMessage = Resources.GetText(Resource.String.ChangePasswordMismatch);
            }

            if (ErrorMessage != string.Empty)
            {
                ShowMessage(ErrorMessage);
                return false;
            }
            return true;
        }

        void CurrentService_ChangePasswordCompleted(object sender, ChangePasswordCompletedEventArgs e)
        {
            // Hidden first, so both the service-error path and the reply path close the dialog the
            // submit opened.
            HideProgressDialog();

            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error));
            }
            else
            {
                // A detached fragment has no Activity, so the reply is dropped and the fields keep
                // their text.
                if (Activity != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        // A null DataSet stands for a null, empty or unreadable reply, since
                        // DecompressObject returns null in each of those cases.
                        DataSet oDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                        if (oDataSet == null)
                        {
                            ShowMessage(Resources.GetText(Resource.String.null_response));
                        }
                        else
                        {
                            // Table 0 carries the service's message, e.g. a wrong current
                            // password; nothing else in the reply is read.
                            if (ValidateErrorTable(oDataSet.Tables[0]))
                            {
                                EditText EdtChangePasswordCurrent = View.FindViewById<EditText>(Resource.Id.EdtChangePasswordCurrent);
                                EditText EdtChangePasswordNew = View.FindViewById<EditText>(Resource.Id.EdtChangePasswordNew);
                                EditText EdtChangePasswordConfirm = View.FindViewById<EditText>(Resource.Id.EdtChangePasswordConfirm);

                                // The message is shown before the fields are cleared. With all
                                // three fields empty again, a second tap fails Validate until the
                                // user types again.
                                ShowMessage(Resources.GetText(Resource.String.ChangePasswordSuccess));

                                EdtChangePasswordCurrent.Text = string.Empty;
                                EdtChangePasswordNew.Text = string.Empty;
                                EdtChangePasswordConfirm.Text = string.Empty;
                            }
                        }
                    });
                }
            }
        }
    }
}
