/*
 * Shows the transactions waiting for the user's decision and lets the user approve or deny each
 * one with a comment. When the view is created, the fragment hooks the service's list-load and
 * save completion events and starts an asynchronous list load. The load handler turns the second
 * table of the returned DataSet into PendingApproval items and binds them to the list, wiring the
 * adapter's approve and deny events back into this fragment. Either event opens a comment dialog
 * whose confirmation calls SubmitPendingApproval, which sends one compressed row to the service.
 * The save handler reports the outcome and then requests the list again.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Support.V7.App;
using System.Data;
using System.Collections.Generic;
using Android.Widget;
using Android.Graphics;

namespace MivaDex
{
    public class FragmentPendingApproval : BaseFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.FragmentPendingApproval, container, false);

            // Without a service the fragment only calls Reload and returns the bare inflated
            // layout, so no handlers are attached and no load starts.
            if (CurrentService == null)
            {
                Reload();
                return view;
            }

            // Removing before adding keeps a single subscription when the view is created again on
            // the same service object, so one completed call does not run the handler twice;
            // removing a handler that was never added does nothing.
            CurrentService.PendingApprovalListLoadCompleted -= CurrentService_PendingApprovalListLoadCompleted;
            CurrentService.PendingApprovalListLoadCompleted += CurrentService_PendingApprovalListLoadCompleted;

            CurrentService.PendingApprovalSaveCompleted -= CurrentService_PendingApprovalSaveCompleted;
            CurrentService.PendingApprovalSaveCompleted += CurrentService_PendingApprovalSaveCompleted;

            ShowProgressDialog(Resources.GetText(Resource.String.pendingapproval_loading));
            CurrentService.PendingApprovalListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));

            return view;
        }

        private void CurrentService_PendingApprovalListLoadCompleted(object sender, PendingApprovalListLoadCompletedEventArgs e)
        {
            // The dialog is hidden before the error check, so a failed call does not leave it on
            // screen.
            HideProgressDialog();
            // A service error counts only when it carries a non-empty message; an error with an
            // empty message falls through to result processing.
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error_service));
                return;
            }

            // Activity is null once the fragment is detached, and the result is then dropped
            // without any message.
            if (Activity != null)
            {
                // Parsing and view updates run on the UI thread because views may only be touched
                // there.
                Activity.RunOnUiThread(() =>
                {
                    // Anything that does not decompress to a DataSet is reported as empty data.
                    DataSet dataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (dataSet == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.error_empty));
                        return;
                    }

                    // Table 0 carries the service's status and goes to ValidateErrorTable; only
                    // when it passes is table 1 read as the list rows, otherwise the current list
                    // is left unchanged.
                    if (ValidateErrorTable(dataSet.Tables[0]))
                    {
                        List<PendingApproval> datas = new List<PendingApproval>();
                        foreach (DataRow dataRow in dataSet.Tables[1].Rows)
                        {
                            PendingApproval data = new PendingApproval();
                            // Each column is copied only when it is not DBNull, so a null column
                            // leaves that property at whatever a new PendingApproval holds.
                            if (dataRow["Id"] != DBNull.Value) data.Id = BaseSharedLibrary.ConvertGuid(dataRow["Id"]);
                            if (dataRow["Type"] != DBNull.Value) data.Type = BaseSharedLibrary.ConvertString(dataRow["Type"]);
                            if (dataRow["CreatedBy"] != DBNull.Value) data.CreatedBy = BaseSharedLibrary.ConvertString(dataRow["CreatedBy"]);
                            if (dataRow["TransactionSummary"] != DBNull.Value) data.TransactionSummary = BaseSharedLibrary.ConvertString(dataRow["TransactionSummary"]);
                            if (dataRow["PreviousApprover"] != DBNull.Value) data.PreviousApprover = BaseSharedLibrary.ConvertString(dataRow["PreviousApprover"]);
                            datas.Add(data);
                        }

                        // View is the fragment's root view returned from OnCreateView; a new
                        // adapter is built on every load and replaces the previous one with all
                        // its rows.
                        ListView ListViewTransaction = View.FindViewById<ListView>(Resource.Id.ListViewPendingApproval);
                        AdapterPendingApproval adapterTransaction = new AdapterPendingApproval(View.Context, datas);
                        // The approve and deny handlers below read the transaction Id from the
                        // event sender.
                        adapterTransaction.ApproveTransaction -= ApproveTransaction;
                        adapterTransaction.ApproveTransaction += ApproveTransaction;
                        adapterTransaction.DisapproveTransaction -= DisapproveTransaction;
                        adapterTransaction.DisapproveTransaction += DisapproveTransaction;
                        ListViewTransaction.Adapter = adapterTransaction;

                        LinearLayout LinearLayoutNoData = View.FindViewById<LinearLayout>(Resource.Id.LinearLayoutNoDataPendingApproval);
                        // Both views are set on every load: zero rows shows the no-data panel and
                        // hides the list, any rows do the reverse.
                        if (datas.Count == 0)
                        {
                            LinearLayoutNoData.Visibility = ViewStates.Visible;
                            ListViewTransaction.Visibility = ViewStates.Gone;
                            return;
                        }
                        LinearLayoutNoData.Visibility = ViewStates.Gone;
                        ListViewTransaction.Visibility = ViewStates.Visible;
                    }
                });
            }
        }

        private void DisapproveTransaction(object sender, EventArgs e)
        {
            // The sender is converted to a Guid, and Guid.Empty opens no dialog.
            Guid Id = BaseSharedLibrary.ConvertGuid(sender);
            if (Id != Guid.Empty)
            {
                LayoutInflater li = (LayoutInflater)Activity.GetSystemService(Android.Content.Context.LayoutInflaterService);
                // The dialog body is the shared title-and-comment layout; the title text and
                // colour mark it as a denial.
                View PopUp = li.Inflate(Resource.Layout.DialogTitleComment, null);
                TextView title = PopUp.FindViewById<TextView>(Resource.Id.TextViewTitle);
                title.Text = Resources.GetText(Resource.String.message_deny);
                title.SetTextColor(Color.ParseColor("#FFD4383E"));
                AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
                // Not cancelable, so back or a tap outside cannot close it and the user has to
                // press one of the two buttons.
                alert.SetCancelable(false);
                // The negative button carries the yes label and is the one that submits; the
                // positive button with the no label only closes the dialog.
                alert.SetNegativeButton(Resources.GetText(Resource.String.message_yes), (senderAlert, args) =>
                {
                    // The comment is read when the button is pressed, so it holds what the user
                    // typed; false marks the decision as a denial.
                    TextView Comment = PopUp.FindViewById<TextView>(Resource.Id.TextViewComment);
                    SubmitPendingApproval(Id, false, Comment.Text);
                });
                alert.SetPositiveButton(Resources.GetText(Resource.String.message_no), (senderAlert, args) =>
                {
                });
                alert.SetView(PopUp);
                alert.Create();
                alert.Show();
            }
        }

        /// <summary>
        /// Same flow as DisapproveTransaction except for the title text and colour and the true
        /// flag passed to SubmitPendingApproval.
        /// </summary>
        private void ApproveTransaction(object sender, EventArgs e)
        {
            Guid Id = BaseSharedLibrary.ConvertGuid(sender);
            if (Id != Guid.Empty)
            {
                LayoutInflater li = (LayoutInflater)Activity.GetSystemService(Android.Content.Context.LayoutInflaterService);
                View PopUp = li.Inflate(Resource.Layout.DialogTitleComment, null);
                TextView title = PopUp.FindViewById<TextView>(Resource.Id.TextViewTitle);
                title.Text = Resources.GetText(Resource.String.message_approve);
                title.SetTextColor(Color.ParseColor("#FF2B5724"));
                AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
                alert.SetCancelable(false);
                alert.SetNegativeButton(Resources.GetText(Resource.String.message_yes), (senderAlert, args) =>
                {
                    TextView Comment = PopUp.FindViewById<TextView>(Resource.Id.TextViewComment);
                    SubmitPendingApproval(Id, true, Comment.Text);
                });
                alert.SetPositiveButton(Resources.GetText(Resource.String.message_no), (senderAlert, args) =>
                {
                });
                alert.SetView(PopUp);
                alert.Create();
                alert.Show();
            }
        }

        /// <summary>
        /// Sends one decision as a single-row DataTable, compressed and paired with a credential
        /// built from CurrentCredential. The Id column is added without a type, so it takes
        /// DataTable's default string type and the Guid is stored as its text; Approval is typed
        /// bool. Approving with the comment "ok" sends one row: the Id text, true, "ok". The reply
        /// arrives in CurrentService_PendingApprovalSaveCompleted.
        /// </summary>
        private void SubmitPendingApproval(Guid Id, bool Approval, string Comment)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id");
            table.Columns.Add("Approval", typeof(bool));
            table.Columns.Add("Comment");
            DataRow baru = table.NewRow();
            baru["Id"] = Id;
            baru["Approval"] = Approval;
            baru["Comment"] = Comment;
            table.Rows.Add(baru);

            ShowProgressDialog(Resources.GetText(Resource.String.message_submit));
            CurrentService.PendingApprovalSaveAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(table));
        }

        private void CurrentService_PendingApprovalSaveCompleted(object sender, PendingApprovalSaveCompletedEventArgs e)
        {
            // As with the list load, the dialog closes first and only an error with a non-empty
            // message is reported.
            HideProgressDialog();
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error_service));
                return;
            }

            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    DataSet dataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (dataSet == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.error_empty));
                        return;
                    }

                    // A passing status shows the success message; whether it passes or not, a new
                    // list load follows, so the list is rebuilt from the server's current data.
                    if (ValidateErrorTable(dataSet.Tables[0]))
                    {
                        ShowMessage(Resources.GetText(Resource.String.message_approve_success));
                    }

                    // This reload goes through the load handler hooked in OnCreateView, which
                    // hides this new dialog when it finishes.
                    ShowProgressDialog(Resources.GetText(Resource.String.pendingapproval_loading));
                    CurrentService.PendingApprovalListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));
                });
            }
        }
    }
}
