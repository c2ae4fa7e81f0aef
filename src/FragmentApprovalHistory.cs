/*
 * Loads the list of requests the user has acted on and binds it to a list view. OnCreateView
 * subscribes to the service's completed event, shows a progress dialog and starts the asynchronous
 * load with a fresh credential. The completed handler hides the dialog and then, on the UI thread,
 * decompresses the reply and checks table 0 with ValidateErrorTable. It maps the rows of table 1
 * into ApprovalHistory items for AdapterApprovalHistory. Depending on whether any rows came back,
 * it shows either the list or the no-data panel, never both.
 */
using System;
using Android.OS;
using Android.Views;
using System.Data;
using System.Collections.Generic;
using Android.Widget;

namespace MivaDex
{
    /// <summary>
    /// Lists the requests the signed-in user has acted on as approver, loaded once each time the
    /// view is created.
    /// </summary>
    public class FragmentApprovalHistory : BaseFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View CurrentView = inflater.Inflate(Resource.Layout.FragmentApprovalHistory, container, false);

            // Without a service no load is started: Reload is called and the inflated layout is
            // returned with no handler wired.
            if (CurrentService == null)
            {
                Reload();
                return CurrentView;
            }

            // Unsubscribing before subscribing keeps a single subscription when the view is
            // created again on the same service object, so each reply is handled once.
            CurrentService.ApprovalHistoryListLoadCompleted -= CurrentService_ApprovalHistoryListLoadCompleted;
            CurrentService.ApprovalHistoryListLoadCompleted += CurrentService_ApprovalHistoryListLoadCompleted;

            ShowProgressDialog(Resources.GetText(Resource.String.approvalhistory_loading));
            // The completed handler hides this progress dialog on every path.
            CurrentService.ApprovalHistoryListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));

            return CurrentView;
        }

        private void CurrentService_ApprovalHistoryListLoadCompleted(object sender, ApprovalHistoryListLoadCompletedEventArgs e)
        {
            // The dialog is hidden before the error check, so it also closes on the early return
            // for a service error.
            HideProgressDialog();
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error_service));
                return;
            }

            // Activity is null once the fragment is detached, and then the reply is dropped
            // because there is no UI thread or view to bind it to.
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    // DecompressObject returns null for null, empty or unreadable bytes, and all
                    // three cases end in the empty-data message.
                    DataSet oDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (oDataSet == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.error_empty));
                        return;
                    }

                    // Table 1 is read only when ValidateErrorTable accepts table 0; otherwise the
                    // list view is left as it was.
                    if (ValidateErrorTable(oDataSet.Tables[0]))
                    {
                        List<ApprovalHistory> ApprovalHistoryList = new List<ApprovalHistory>();
                        foreach (DataRow oRow in oDataSet.Tables[1].Rows)
                        {
                            ApprovalHistory oApprovalHistory = new ApprovalHistory();
                            // Each field is read only when it is not DBNull, so a null column
                            // leaves that property as the new ApprovalHistory had it. Every named
                            // column must exist in table 1, or the row indexer throws.
                            if (oRow["Id"] != DBNull.Value) oApprovalHistory.Id = BaseSharedLibrary.ConvertGuid(oRow["Id"]);
                            if (oRow["Type"] != DBNull.Value) oApprovalHistory.Type = BaseSharedLibrary.ConvertString(oRow["Type"]);
                            if (oRow["CreatedBy"] != DBNull.Value) oApprovalHistory.CreatedBy = BaseSharedLibrary.ConvertString(oRow["CreatedBy"]);
                            if (oRow["TransactionSummary"] != DBNull.Value) oApprovalHistory.TransactionSummary = BaseSharedLibrary.ConvertString(oRow["TransactionSummary"]);
                            if (oRow["MyApproval"] != DBNull.Value) oApprovalHistory.MyApproval = BaseSharedLibrary.ConvertString(oRow["MyApproval"]);
                            if (oRow["Status"] != DBNull.Value) oApprovalHistory.Status = BaseSharedLibrary.ConvertString(oRow["Status"]);
                            ApprovalHistoryList.Add(oApprovalHistory);
                        }

                        // View is the fragment's created view; CurrentView from OnCreateView is
                        // out of scope inside this lambda.
                        ListView ListViewApprovalHistory = View.FindViewById<ListView>(Resource.Id.ListViewApprovalHistory);
                        AdapterApprovalHistory oAdapterApprovalHistory = new AdapterApprovalHistory(View.Context, ApprovalHistoryList);
                        ListViewApprovalHistory.Adapter = oAdapterApprovalHistory;

                        LinearLayout LinearLayoutNoData = View.FindViewById<LinearLayout>(Resource.Id.LinearLayoutNoDataApprovalHistory);
                        // With zero rows the empty adapter is still set, and the no-data panel
                        // replaces the list: panel Visible, list Gone.
                        if (ApprovalHistoryList.Count == 0)
                        {
                            LinearLayoutNoData.Visibility = ViewStates.Visible;
                            ListViewApprovalHistory.Visibility = ViewStates.Gone;
                            return;
                        }
                        LinearLayoutNoData.Visibility = ViewStates.Gone;
                        ListViewApprovalHistory.Visibility = ViewStates.Visible;
                    }
                });
            }
        }
    }
}
