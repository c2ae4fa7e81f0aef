/*
 * Lets the user ask for a different working shift on a chosen date. When the base service exists,
 * the fragment wires three completion handlers, loads the shift list into a spinner and loads
 * roster details for the requested date through SyncDate. Each reply is a compressed DataSet with
 * errors in table 0 and data in table 1. CurrentDateRequested is shared by the date picker,
 * SyncDate, the submit handler and the reset after a successful request.
 */
using Android.OS;
using Android.Views;
using System;
using System.Data;
using System.Collections.Generic;
using Android.Widget;

namespace MivaDex
{
    public class FragmentChangeWorkingShiftRequest : BaseFragment
    {
        /// <summary>
        /// Starts at today and is reset to today after a successful request; SyncDate always shows
        /// and queries this value.
        /// </summary>
        public DateTime CurrentDateRequested = DateTime.Today;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var CurrentView = inflater.Inflate(Resource.Layout.FragmentChangeWorkingShiftRequest_Layout, container, false);

            // Without a service the fragment reloads and returns the view with no handlers or data
            // wired.
            if (CurrentService == null)
            {
                Reload();
            }
            else
            {
                // Removing before adding keeps each handler subscribed once if OnCreateView runs
                // again for this fragment.
                CurrentService.RosterLoadCompleted -= CurrentService_RosterLoadCompleted;
                CurrentService.RosterLoadCompleted += CurrentService_RosterLoadCompleted;
                CurrentService.WorkingShiftListLoadCompleted -= CurrentService_WorkingShiftListLoadCompleted;
                CurrentService.WorkingShiftListLoadCompleted += CurrentService_WorkingShiftListLoadCompleted;
                CurrentService.ChangeWorkingShiftRequestCompleted -= CurrentService_ChangeWorkingShiftRequestCompleted;
                CurrentService.ChangeWorkingShiftRequestCompleted += CurrentService_ChangeWorkingShiftRequestCompleted;

                CurrentService.WorkingShiftListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));
                // This progress dialog belongs to the shift-list load and is hidden in
                // WorkingShiftListLoadCompleted. The roster load started by SyncDate shows no
                // dialog of its own.
                ShowProgressDialog(Resources.GetText(Resource.String.loadingdata));

                Button BtnChangeWorkingShiftRequestDate = CurrentView.FindViewById<Button>(Resource.Id.BtnChangeWorkingShiftRequestDate);
                BtnChangeWorkingShiftRequestDate.Click -= BtnChangeWorkingShiftRequestDate_Click;
                BtnChangeWorkingShiftRequestDate.Click += BtnChangeWorkingShiftRequestDate_Click;

                // The freshly inflated view is passed in because the fragment's View property is
                // not set until OnCreateView returns.
                SyncDate(CurrentView);

                Button BtnChangeWorkingShiftRequestSubmit = CurrentView.FindViewById<Button>(Resource.Id.BtnChangeWorkingShiftRequestSubmit);
                BtnChangeWorkingShiftRequestSubmit.Click -= BtnChangeWorkingShiftRequestSubmit_Click;
                BtnChangeWorkingShiftRequestSubmit.Click += BtnChangeWorkingShiftRequestSubmit_Click;
            }

            return CurrentView;
        }

        /// <summary>
        /// On success, builds a summary from the returned transaction row and shows it. It then
        /// resets the form: placeholder shift, empty note, and today's date with its roster
        /// reloaded.
        /// </summary>
        void CurrentService_ChangeWorkingShiftRequestCompleted(object sender, ChangeWorkingShiftRequestCompletedEventArgs e)
        {
            HideProgressDialog();

            // Only an error that carries a non-empty message counts as a failure here.
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error));
            }
            else
            {
                if (Activity != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        DataSet oDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                        if (oDataSet == null)
                        {
                            ShowMessage(Resources.GetText(Resource.String.null_response));
                        }
                        else
                        {
                            string ErrorMessage = string.Empty;
                            if (oDataSet.Tables[0].Rows.Count > 0)
                            {
                                ErrorMessage = oDataSet.Tables[0].Rows[0][0].ToString();
                            }

                            if (ErrorMessage == string.Empty)
                            {
                                // Table 1, row 0, holds the transaction that was just created.
                                DataRow Row = oDataSet.Tables[1].Rows[0];

                                string TransactionSummary = string.Empty;
                                string TransactionNo = string.Empty;
                                string Status = string.Empty;
                                // NextApproval shows "-" when the column is DBNull; the other
                                // three fields stay empty in that case.
                                string NextApproval = "-";

                                if (Row["TransactionSummary"] != DBNull.Value)
                                {
                                    TransactionSummary = BaseSharedLibrary.ConvertString(Row["TransactionSummary"]);
                                }

                                if (Row["TransactionNo"] != DBNull.Value)
                                {
                                    TransactionNo = BaseSharedLibrary.ConvertString(Row["TransactionNo"]);
                                }

                                if (Row["Status"] != DBNull.Value)
                                {
                                    Status = BaseSharedLibrary.ConvertString(Row["Status"]);
                                }

                                if (Row["NextApproval"] != DBNull.Value)
                                {
                                    NextApproval = BaseSharedLibrary.ConvertString(Row["NextApproval"]);
                                }

                                string SuccessMessage = string.Empty;
                                SuccessMessage = TransactionSuccessMessage(TransactionSummary, TransactionNo, Status, NextApproval);

                                Spinner CmbWorkingShift = View.FindViewById<Spinner>(Resource.Id.CmbWorkingShift);
                                TextView TxtNote = View.FindViewById<TextView>(Resource.Id.TxtNote);

                                ShowMessage(Resources.GetText(Resource.String.transaction_success), SuccessMessage);

                                // Index 0 is the "please select" placeholder that the list loader
                                // inserts.
                                CmbWorkingShift.SetSelection(0);
                                TxtNote.Text = string.Empty;
                                CurrentDateRequested = DateTime.Today;
                                SyncDate(View);
                            }
                            else
                            {
                                ShowMessage(ErrorMessage);
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Checks the shift first and then the note, so only the first missing field is reported.
        /// Choosing the placeholder counts as no shift because its Id is Guid.Empty.
        /// </summary>
        void BtnChangeWorkingShiftRequestSubmit_Click(object sender, EventArgs e)
        {
            Spinner CmbWorkingShift = View.FindViewById<Spinner>(Resource.Id.CmbWorkingShift);
            TextView TxtNote = View.FindViewById<TextView>(Resource.Id.TxtNote);

            WorkingShift oWorkingShift = BaseSharedLibrary.Cast(CmbWorkingShift.SelectedItem) as WorkingShift;
            if (oWorkingShift == null || oWorkingShift.Id == Guid.Empty)
            {
                ShowMessage(string.Format(Resources.GetText(Resource.String.please_fill), Resources.GetText(Resource.String.WorkingShift)));
            }
            else if (TxtNote.Text == string.Empty)
            {
                ShowMessage(string.Format(Resources.GetText(Resource.String.please_fill), Resources.GetText(Resource.String.Note)));
            }
            else
            {
                // Sends a single-row table. Only Date is given a type; the two columns added
                // without one are string columns in DataTable.
                DataTable oDataTable = new DataTable();

                oDataTable.Columns.Add("Date", typeof(DateTime));
                oDataTable.Columns.Add("WorkingShiftId");
                oDataTable.Columns.Add("Note");

                DataRow Row = oDataTable.NewRow();

                Row["Date"] = CurrentDateRequested;
                Row["WorkingShiftId"] = oWorkingShift.Id;
                Row["Note"] = TxtNote.Text;

                oDataTable.Rows.Add(Row);

                ShowProgressDialog(Resources.GetText(Resource.String.sending));
                // The table is compressed before sending; the reply arrives in
                // ChangeWorkingShiftRequestCompleted, which hides the progress dialog.
                CurrentService.ChangeWorkingShiftRequestAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(oDataTable));
            }
        }

        /// <summary>
        /// Fills the spinner with a Guid.Empty placeholder followed by one entry per row of table
        /// 1. If ValidateErrorTable returns false, the spinner is left untouched.
        /// </summary>
        void CurrentService_WorkingShiftListLoadCompleted(object sender, WorkingShiftListLoadCompletedEventArgs e)
        {
            HideProgressDialog();

            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error));
            }
            else
            {
                if (Activity != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        DataSet oDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                        if (oDataSet == null)
                        {
                            ShowMessage(Resources.GetText(Resource.String.null_response));
                        }
                        else
                        {
                            if (ValidateErrorTable(oDataSet.Tables[0]))
                            {
                                List<WorkingShift> WorkingShiftList = new List<WorkingShift>();

                                WorkingShift oWorkingShiftDefault = new WorkingShift();
                                oWorkingShiftDefault.Id = Guid.Empty;
                                oWorkingShiftDefault.Name = string.Format(Resources.GetText(Resource.String.please_select), Resources.GetText(Resource.String.WorkingShift));
                                // The placeholder must stay at index 0; the success reset and the
                                // submit check both rely on it.
                                WorkingShiftList.Insert(0, oWorkingShiftDefault);

                                foreach (DataRow Row in oDataSet.Tables[1].Rows)
                                {
                                    WorkingShift oWorkingShift = new WorkingShift();

                                    // Id and Name are each optional; on DBNull, the new
                                    // WorkingShift keeps its defaults.
                                    if (Row["Id"] != DBNull.Value)
                                    {
                                        oWorkingShift.Id = BaseSharedLibrary.ConvertGuid(Row["Id"]);
                                    }

                                    if (Row["Name"] != DBNull.Value)
                                    {
                                        oWorkingShift.Name = BaseSharedLibrary.ConvertString(Row["Name"]);
                                    }
                                    
                                    WorkingShiftList.Add(oWorkingShift);
                                }

                                Spinner CmbWorkingShift = View.FindViewById<Spinner>(Resource.Id.CmbWorkingShift);
                                // ArrayAdapter displays each item through its ToString; the same
                                // simple dropdown layout is used for the closed and the open
                                // spinner.
                                ArrayAdapter oAdapter = new ArrayAdapter(View.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, WorkingShiftList);
                                oAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                                CmbWorkingShift.Adapter = oAdapter;
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Shows the roster details for the requested date in five labels, writing "-" for any
        /// DBNull column. If table 1 is empty, the labels keep their previous text. This handler
        /// touches no progress dialog.
        /// </summary>
        void CurrentService_RosterLoadCompleted(object sender, RosterLoadCompletedEventArgs e)
        {
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error));
            }
            else
            {
                if (Activity != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        DataSet oDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                        if (oDataSet == null)
                        {
                            ShowMessage(Resources.GetText(Resource.String.null_response));
                        }
                        else
                        {
                            if (ValidateErrorTable(oDataSet.Tables[0]))
                            {
                                if (oDataSet.Tables[1].Rows.Count > 0)
                                {
                                    DataRow Row = oDataSet.Tables[1].Rows[0];

                                    TextView LblDateInfoValue = View.FindViewById<TextView>(Resource.Id.LblDateInfoValue);
                                    TextView LblWorkingShiftInfoValue = View.FindViewById<TextView>(Resource.Id.LblWorkingShiftInfoValue);
                                    TextView LblAttendanceInfoValue = View.FindViewById<TextView>(Resource.Id.LblAttendanceInfoValue);
                                    TextView LblPermitLeaveInfoValue = View.FindViewById<TextView>(Resource.Id.LblPermitLeaveInfoValue);
                                    TextView LblOvertimeInfoValue = View.FindViewById<TextView>(Resource.Id.LblOvertimeInfoValue);

                                    if (Row["DateInfo"] != DBNull.Value)
                                    {
                                        LblDateInfoValue.Text = BaseSharedLibrary.ConvertString(Row["DateInfo"]);
                                    }
                                    else
                                    {
                                        LblDateInfoValue.Text = "-";
                                    }

                                    if (Row["WorkingShiftInfo"] != DBNull.Value)
                                    {
                                        LblWorkingShiftInfoValue.Text = BaseSharedLibrary.ConvertString(Row["WorkingShiftInfo"]);
                                    }
                                    else
                                    {
                                        LblWorkingShiftInfoValue.Text = "-";
                                    }

                                    if (Row["AttendanceInfo"] != DBNull.Value)
                                    {
                                        LblAttendanceInfoValue.Text = BaseSharedLibrary.ConvertString(Row["AttendanceInfo"]);
                                    }
                                    else
                                    {
                                        LblAttendanceInfoValue.Text = "-";
                                    }

                                    if (Row["PermitLeaveInfo"] != DBNull.Value)
                                    {
                                        LblPermitLeaveInfoValue.Text = BaseSharedLibrary.ConvertString(Row["PermitLeaveInfo"]);
                                    }
                                    else
                                    {
                                        LblPermitLeaveInfoValue.Text = "-";
                                    }

                                    if (Row["OvertimeInfo"] != DBNull.Value)
                                    {
                                        LblOvertimeInfoValue.Text = BaseSharedLibrary.ConvertString(Row["OvertimeInfo"]);
                                    }
                                    else
                                    {
                                        LblOvertimeInfoValue.Text = "-";
                                    }
                                }
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// The picker opens on the current requested date. Its callback stores the chosen date and
        /// calls SyncDate, which relabels the button and reloads the roster.
        /// </summary>
        void BtnChangeWorkingShiftRequestDate_Click(object sender, EventArgs e)
        {
            FragmentDatePicker DatePicker = FragmentDatePicker.NewInstance((DateTime oDateTime) =>
            {
                CurrentDateRequested = oDateTime;
                SyncDate(View);
            });
            DatePicker.CurrentDate = CurrentDateRequested;
            DatePicker.Show(FragmentManager, string.Empty);
        }

        /// <summary>
        /// Labels the date button as a two-digit day, abbreviated month name and four-digit year in
        /// the current culture. It then requests the roster for that date, converted by
        /// SetServerDate.
        /// </summary>
        void SyncDate(View CurrentView)
        {
            Button BtnChangeWorkingShiftRequestDate = CurrentView.FindViewById<Button>(Resource.Id.BtnChangeWorkingShiftRequestDate);
            BtnChangeWorkingShiftRequestDate.Text = CurrentDateRequested.ToString("dd MMM yyyy");

            CurrentService.RosterLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), SetServerDate(CurrentDateRequested));
        }
    }
}
