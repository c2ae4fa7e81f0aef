/*
 * Lists the user's request statuses and lets the user recall a request. On view creation the
 * fragment hooks the list-load and recall completion events and starts an asynchronous list load.
 * The load handler maps table 1 of the returned DataSet into RequestStatus items and wires the
 * adapter's recall event to RecallTransaction. A confirmed recall goes through SubmitRecall to the
 * service, and the recall handler reports the result and then loads the list again.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Support.V7.App;
using System.Data;
using System.Collections.Generic;
using Android.Widget;

namespace MivaDex
{
    public class FragmentRequestStatus : BaseFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.FragmentRequestStatus, container, false);

            // Without a service only Reload runs and the empty layout is returned, with no events
            // hooked.
            if (CurrentService == null)
            {
                Reload();
                return view;
            }

            // Each remove-then-add pair keeps exactly one subscription per event when the view is
            // rebuilt on the same service.
            CurrentService.RequestStatusListLoadCompleted -= CurrentService_RequestStatusListLoadCompleted;
            CurrentService.RequestStatusListLoadCompleted += CurrentService_RequestStatusListLoadCompleted;

            CurrentService.RequestStatusRecallCompleted -= CurrentService_RequestStatusRecallCompleted;
            CurrentService.RequestStatusRecallCompleted += CurrentService_RequestStatusRecallCompleted;

            ShowProgressDialog(Resources.GetText(Resource.String.requeststatus_loading));
            CurrentService.RequestStatusListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));

            return view;
        }

        private void CurrentService_RequestStatusListLoadCompleted(object sender, RequestStatusListLoadCompletedEventArgs e)
        {
            HideProgressDialog();
            // The dialog is hidden before the error check; an error counts only if its message is
            // non-empty.
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error_service));
                return;
            }

            // With the fragment detached Activity is null and the result is dropped; otherwise
            // parsing and view changes run on the UI thread.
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

                    // Table 0 holds the service status; only when ValidateErrorTable accepts it is
                    // table 1 turned into list rows.
                    if (ValidateErrorTable(dataSet.Tables[0]))
                    {
                        List<RequestStatus> datas = new List<RequestStatus>();
                        foreach (DataRow dataRow in dataSet.Tables[1].Rows)
                        {
                            RequestStatus data = new RequestStatus();
                            if (dataRow["Id"] != DBNull.Value) data.Id = BaseSharedLibrary.ConvertGuid(dataRow["Id"]);
                            if (dataRow["Type"] != DBNull.Value) data.Type = BaseSharedLibrary.ConvertString(dataRow["Type"]);
                            if (dataRow["CreatedBy"] != DBNull.Value) data.CreatedBy = BaseSharedLibrary.ConvertString(dataRow["CreatedBy"]);
                            if (dataRow["TransactionSummary"] != DBNull.Value) data.TransactionSummary = BaseSharedLibrary.ConvertString(dataRow["TransactionSummary"]);
                            // Column and property names differ here: PreviousApproval fills
                            // PreviousApprover and CurrentApproval fills CurrentApprover; DBNull
                            // leaves a property untouched.
                            if (dataRow["PreviousApproval"] != DBNull.Value) data.PreviousApprover = BaseSharedLibrary.ConvertString(dataRow["PreviousApproval"]);
                            if (dataRow["CurrentApproval"] != DBNull.Value) data.CurrentApprover = BaseSharedLibrary.ConvertString(dataRow["CurrentApproval"]);

                            datas.Add(data);
                        }

                        ListView ListViewTransaction = View.FindViewById<ListView>(Resource.Id.ListViewRequestStatus);
                        AdapterRequestStatus adapterTransaction = new AdapterRequestStatus(View.Context, datas);
                        // The recall handler reads the request Id from the event sender.
                        adapterTransaction.RecallTransaction -= RecallTransaction;
                        adapterTransaction.RecallTransaction += RecallTransaction;
                        ListViewTransaction.Adapter = adapterTransaction;

                        LinearLayout LinearLayoutNoData = View.FindViewById<LinearLayout>(Resource.Id.LinearLayoutNoDataRequestStatus);
                        // Zero rows shows the no-data panel and hides the list; any rows reverse
                        // both.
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

        private void RecallTransaction(object sender, EventArgs e)
        {
            // A sender that converts to Guid.Empty opens no dialog.
            Guid Id = BaseSharedLibrary.ConvertGuid(sender);
            if (Id != Guid.Empty)
            {
                var alert = new AlertDialog.Builder(Activity);
                alert.SetTitle(Resources.GetText(Resource.String.message_warning));
                alert.SetMessage(Resources.GetText(Resource.String.message_recall_submit));
                // The dialog cannot be dismissed by back or an outside tap; the negative button
                // with the yes label submits, the positive one with the no label only closes it.
                alert.SetCancelable(false);
                alert.SetNegativeButton(Resources.GetText(Resource.String.message_yes), (senderAlert, args) =>
                {
                    SubmitRecall(Id);
                });
                alert.SetPositiveButton(Resources.GetText(Resource.String.message_no), (senderAlert, args) =>
                {
                });
                alert.Create();
                alert.Show();
            }
        }

        /// <summary>
        /// Sends a single-row DataTable with an untyped Id column, so the Guid goes as its string
        /// form, compressed and paired with a credential from CurrentCredential. The reply arrives
        /// in CurrentService_RequestStatusRecallCompleted.
        /// </summary>
        private void SubmitRecall(Guid Id)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id");
            DataRow baru = table.NewRow();
            baru["Id"] = Id;
            table.Rows.Add(baru);

            ShowProgressDialog(Resources.GetText(Resource.String.message_recall));
            CurrentService.RequestStatusRecallAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(table));
        }

        private void CurrentService_RequestStatusRecallCompleted(object sender, RequestStatusRecallCompletedEventArgs e)
        {
            // The progress dialog closes first; only an error with a non-empty message is
            // reported.
            HideProgressDialog();
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error_service));
                return;
            }

            // Nothing is shown or reloaded when the fragment is detached.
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

                    // A passing status shows the success message; a failing one shows no success
                    // text, but the reload below runs in both cases.
                    if (ValidateErrorTable(dataSet.Tables[0]))
                    {
                        ShowMessage(Resources.GetText(Resource.String.message_success));
                    }

                    // The reload goes through the list-load handler, which rebuilds the adapter
                    // and hides this dialog.
                    ShowProgressDialog(Resources.GetText(Resource.String.requeststatus_loading));
                    CurrentService.RequestStatusListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));
                });
            }
        }
    }
}
