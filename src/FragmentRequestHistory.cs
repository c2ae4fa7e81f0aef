/*
 * Shows a read-only list of the user's past requests fetched from the service. When the view is
 * created the fragment hooks the list-load completion event and starts an asynchronous load. The
 * handler decompresses the result, checks its first table with ValidateErrorTable and turns the
 * second table's rows into RequestHistory items shown through AdapterRequestHistory. No row
 * actions are wired here.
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
    public class FragmentRequestHistory : BaseFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.FragmentRequestHistory, container, false);

            // With no service the bare layout is returned after Reload, and no load is started.
            if (CurrentService == null)
            {
                Reload();
                return view;
            }

            // Removing then adding keeps one subscription when the view is rebuilt on the same
            // service, so each load is handled once.
            CurrentService.RequestHistoryListLoadCompleted -= CurrentService_RequestHistoryListLoadCompleted;
            CurrentService.RequestHistoryListLoadCompleted += CurrentService_RequestHistoryListLoadCompleted;

            ShowProgressDialog(Resources.GetText(Resource.String.requesthistory_loading));
            CurrentService.RequestHistoryListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));

            return view;
        }

        private void CurrentService_RequestHistoryListLoadCompleted(object sender, RequestHistoryListLoadCompletedEventArgs e)
        {
            // The progress dialog is closed on every outcome before the error check; only an error
            // with a non-empty message is reported.
            HideProgressDialog();
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error_service));
                return;
            }

            // A detached fragment has a null Activity and the result is dropped; otherwise the
            // work runs on the UI thread, where views may be changed.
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

                    // Only a passing status table leads to table 1 being read; otherwise the list
                    // keeps its earlier contents.
                    if (ValidateErrorTable(dataSet.Tables[0]))
                    {
                        List<RequestHistory> datas = new List<RequestHistory>();
                        foreach (DataRow dataRow in dataSet.Tables[1].Rows)
                        {
                            RequestHistory data = new RequestHistory();
                            if (dataRow["Id"] != DBNull.Value) data.Id = BaseSharedLibrary.ConvertGuid(dataRow["Id"]);
                            if (dataRow["Type"] != DBNull.Value) data.Type = BaseSharedLibrary.ConvertString(dataRow["Type"]);
                            if (dataRow["CreatedBy"] != DBNull.Value) data.CreatedBy = BaseSharedLibrary.ConvertString(dataRow["CreatedBy"]);
                            if (dataRow["TransactionSummary"] != DBNull.Value) data.TransactionSummary = BaseSharedLibrary.ConvertString(dataRow["TransactionSummary"]);
                            // The LastApproval column fills the LastApprover property; any DBNull
                            // column leaves its property untouched.
                            if (dataRow["LastApproval"] != DBNull.Value) data.LastApprover = BaseSharedLibrary.ConvertString(dataRow["LastApproval"]);
                            if (dataRow["Status"] != DBNull.Value) data.Status = BaseSharedLibrary.ConvertString(dataRow["Status"]);
                            datas.Add(data);
                        }

                        // A new adapter replaces the previous one on each load.
                        ListView ListViewTransaction = View.FindViewById<ListView>(Resource.Id.ListViewRequestHistory);
                        AdapterRequestHistory adapterTransaction = new AdapterRequestHistory(View.Context, datas);
                        ListViewTransaction.Adapter = adapterTransaction;

                        LinearLayout LinearLayoutNoData = View.FindViewById<LinearLayout>(Resource.Id.LinearLayoutNoDataRequestHistory);
                        // Zero rows swaps the list for the no-data panel; any rows show the list
                        // and hide the panel again.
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
    }
}
