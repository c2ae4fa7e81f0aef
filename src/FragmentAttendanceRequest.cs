/*
 * Collects and submits one attendance request for the current credential: the user picks an
 * attendance code, a single date or a date range, duty on/off times and a required note. Opening
 * the view starts the attendance code list load, and every date sync starts a roster load for the
 * start date. Each service reply arrives through an event handler that moves its view work onto
 * the activity's UI thread. The roster reply stores the scheduled duty times, which are copied
 * into the editable actual times when an attendance-type code is selected. Submit packs the fields
 * into a one-row compressed DataTable, and a successful reply resets the form to today.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Data;

namespace MivaDex
{
    /// <summary>
    /// Keeps the form's dates and times in the public fields below rather than reading them back
    /// from the buttons; SyncDate and SyncTime push those fields into the button labels, so any
    /// change to a field must be followed by the matching sync call to show up.
    /// </summary>
    public class FragmentAttendanceRequest : BaseFragment
    {
        /// <summary>
        /// Start date, or the single date, of the request; changing it through SyncDate also
        /// reloads the roster for that day. Defaults to today and is reset to today after a
        /// successful submit.
        /// </summary>
        public DateTime CurrentDateRequested = DateTime.Today;
        /// <summary>
        /// End date, sent only when the range type is not Single; submit rejects it when it is
        /// earlier than the start date, while an equal date passes.
        /// </summary>
        public DateTime CurrentEndDateRequested = DateTime.Today;
        /// <summary>
        /// Scheduled duty on/off times from the last roster reply, or DateTime.MinValue when the
        /// roster had none. They reach the request only by being copied into the actual duty times
        /// when an attendance-type code is selected.
        /// </summary>
        public DateTime CurrentScheduleOnTime = DateTime.MinValue;
        public DateTime CurrentScheduleOffTime = DateTime.MinValue;
        /// <summary>
        /// Duty times actually sent with the request. They start at DateTime.MinValue, which
        /// SyncTime shows as 00:00, and are sent even when the time controls are hidden for a
        /// non-attendance code.
        /// </summary>
        public DateTime CurrentActualDutyOnTime = DateTime.MinValue;
        public DateTime CurrentActualDutyOffTime = DateTime.MinValue;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
        }
        public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without attaching; when CurrentService is null, Reload is called instead of
            // the wiring below, so the returned view has no handlers, adapters or initial loads.
            var view = inflater.Inflate(Resource.Layout.FragmentAttendanceRequest, container, false);
            if (CurrentService == null)
            {
                Reload();
            }
            else
            {
                // Each event is unsubscribed before it is subscribed so that a second OnCreateView
                // on the same fragment instance does not attach a second handler and process each
                // reply twice; the buttons and spinners below use the same pattern.
                CurrentService.RosterLoadCompleted -= CurrentService_RosterLoadCompleted;
                CurrentService.RosterLoadCompleted += CurrentService_RosterLoadCompleted;

                CurrentService.AttendanceCodeListLoadCompleted -= CurrentService_AttendanceCodeListLoadCompleted;
                CurrentService.AttendanceCodeListLoadCompleted += CurrentService_AttendanceCodeListLoadCompleted;

                CurrentService.AttendanceRequestCompleted -= CurrentService_AttendanceRequestCompleted;
                CurrentService.AttendanceRequestCompleted += CurrentService_AttendanceRequestCompleted;

                // The progress dialog shown next stays up until
                // CurrentService_AttendanceCodeListLoadCompleted hides it, on success or failure;
                // until that reply arrives the attendance code spinner has no adapter.
                CurrentService.AttendanceCodeListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));
                ShowProgressDialog(Resources.GetText(Resource.String.LoadingCurrentData));

                Button BtnAttendanceRequestDate = (Button)view.FindViewById(Resource.Id.BtnAttendanceRequestDate);
                BtnAttendanceRequestDate.Click -= BtnAttendanceRequestDate_Click;
                BtnAttendanceRequestDate.Click += BtnAttendanceRequestDate_Click;

                Spinner CmbAttendanceRequestRangeType = (Spinner)view.FindViewById(Resource.Id.CmbAttendanceRequestRangeType);
                CmbAttendanceRequestRangeType.ItemSelected -= CmbAttendanceRequestRangeType_ItemSelected;
                CmbAttendanceRequestRangeType.ItemSelected += CmbAttendanceRequestRangeType_ItemSelected;
                // The range type spinner is built from the RangeType enum; position 0 must be the
                // single date entry (RangeType.Single), because resets select position 0 and
                // submit treats RangeType.Single as a single date.
                List<DataEnum> rangeTypeList = GetDataEnumList<RangeType>();
                // Uses the default spinner item layouts, so each DataEnum is labelled by its
                // string form.
                var adapterRangeType = new ArrayAdapter(view.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, rangeTypeList);
                adapterRangeType.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                CmbAttendanceRequestRangeType.Adapter = adapterRangeType;

                Button BtnAttendanceRequestEndDate = (Button)view.FindViewById(Resource.Id.BtnAttendanceRequestEndDate);
                BtnAttendanceRequestEndDate.Click -= BtnAttendanceRequestEndDate_Click;
                BtnAttendanceRequestEndDate.Click += BtnAttendanceRequestEndDate_Click;

                Button BtnAttendanceRequestDutyOnTime = (Button)view.FindViewById(Resource.Id.BtnAttendanceRequestDutyOnTime);
                BtnAttendanceRequestDutyOnTime.Click -= BtnAttendanceRequestDutyOnTime_Click;
                BtnAttendanceRequestDutyOnTime.Click += BtnAttendanceRequestDutyOnTime_Click;

                Button BtnAttendanceRequestDutyOffTime = (Button)view.FindViewById(Resource.Id.BtnAttendanceRequestDutyOffTime);
                BtnAttendanceRequestDutyOffTime.Click -= BtnAttendanceRequestDutyOffTime_Click;
                BtnAttendanceRequestDutyOffTime.Click += BtnAttendanceRequestDutyOffTime_Click;

                // SyncDate fills both date buttons and starts the roster load for
                // CurrentDateRequested; SyncTime shows the actual duty times, which are 00:00 on a
                // fresh fragment because both start at DateTime.MinValue.
                SyncDate(view);
                SyncTime(view);

                Button BtnAttendanceRequestSubmit = (Button)view.FindViewById(Resource.Id.BtnAttendanceRequestSubmit);
                BtnAttendanceRequestSubmit.Click -= BtnAttendanceRequestSubmit_Click;
                BtnAttendanceRequestSubmit.Click += BtnAttendanceRequestSubmit_Click;

                // This spinner only gets its adapter in
                // CurrentService_AttendanceCodeListLoadCompleted; its handler then drives range
                // and time visibility for each selected code.
                Spinner CmbAttendanceRequestAttendanceCode = (Spinner)view.FindViewById(Resource.Id.CmbAttendanceRequestAttendanceCode);
                CmbAttendanceRequestAttendanceCode.ItemSelected -= CmbAttendanceRequestAttendanceCode_ItemSelected;
                CmbAttendanceRequestAttendanceCode.ItemSelected += CmbAttendanceRequestAttendanceCode_ItemSelected;
            }
            return view;
        }

        private void CmbAttendanceRequestRangeType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Only toggles the end date row and the date label; submit reads the chosen range type
            // from the spinner again.
            SetRangeType();
        }

        /// <summary>
        /// RangeType.Range means a date range: the end date row is shown and the first date is
        /// labelled as start date; any other value, or none, hides it.
        /// </summary>
        private void SetRangeType()
        {
            Spinner CmbAttendanceRequestRangeType = (Spinner)View.FindViewById(Resource.Id.CmbAttendanceRequestRangeType);
            TextView TxtAttendanceRequestDate = (TextView)View.FindViewById(Resource.Id.TxtAttendanceRequestDate);
            LinearLayout LinAttendanceRequestEndDate = (LinearLayout)View.FindViewById(Resource.Id.LinAttendanceRequestEndDate);
            DataEnum rangeType = BaseSharedLibrary.Cast(CmbAttendanceRequestRangeType.SelectedItem) as DataEnum;
            if (rangeType != null && rangeType.Id == (int)RangeType.Range)
            {
                LinAttendanceRequestEndDate.Visibility = ViewStates.Visible;
                TxtAttendanceRequestDate.Text = Resources.GetText(Resource.String.StartDate);
            }
            else
            {
                LinAttendanceRequestEndDate.Visibility = ViewStates.Gone;
                TxtAttendanceRequestDate.Text = Resources.GetText(Resource.String.Date);
            }
        }

        private void CmbAttendanceRequestAttendanceCode_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner CmbAttendanceRequestAttendanceCode = (Spinner)View.FindViewById(Resource.Id.CmbAttendanceRequestAttendanceCode);
            // The placeholder at position 0 is also an AttendanceCode, so this runs for it too;
            // its EnableRangeRequest and AttendanceType keep the AttendanceCode defaults because
            // the list loader sets only its Id and Name.
            AttendanceCode attendanceCode = BaseSharedLibrary.Cast(CmbAttendanceRequestAttendanceCode.SelectedItem) as AttendanceCode;
            if (attendanceCode != null)
            {
                // Codes that do not allow ranges hide the range type row, and
                // SetRangeVisible(false) also forces the range back to Single.
                SetRangeVisible(attendanceCode.EnableRangeRequest);
            }            
            // Only attendance-type codes show the duty time buttons. Each such selection
            // overwrites times the user already picked with the scheduled times from the last
            // roster reply, so a roster schedule of 08:00 to 17:00 makes the buttons show those
            // times, and with no schedule both become 00:00.
            if (attendanceCode != null && attendanceCode.AttendanceType == AttendanceType.Attendance)
            {
                SetTimeVisible(true);
                CurrentActualDutyOnTime = CurrentScheduleOnTime;
                CurrentActualDutyOffTime = CurrentScheduleOffTime;
                SyncTime(View);
            }
            else
            {
                // Hiding leaves CurrentActualDutyOnTime and CurrentActualDutyOffTime unchanged,
                // and submit still sends whatever they hold.
                SetTimeVisible(false);
            }
        }

        private void SetRangeVisible(Boolean Visible)
        {
            // Visibility applies to the whole range type row, not only the spinner.
            LinearLayout LinAttendanceRequestRangeType = (LinearLayout)View.FindViewById(Resource.Id.LinAttendanceRequestRangeType);
            ViewStates State = ViewStates.Gone;
            if (Visible)
            {
                State = ViewStates.Visible;
            }
            LinAttendanceRequestRangeType.Visibility = State;
            // When the row is hidden, position 0 (Single) is selected and SetRangeType runs at
            // once, so the end date row disappears and submit sends the start date as the end date
            // although the user can no longer see the range choice.
            if (!Visible)
            {
                Spinner CmbAttendanceRequestRangeType = (Spinner)View.FindViewById(Resource.Id.CmbAttendanceRequestRangeType);
                CmbAttendanceRequestRangeType.SetSelection(0);
                SetRangeType();
            }
        }

        private void SetTimeVisible(Boolean Visible)
        {
            // Labels and buttons for both duty times share one visibility; Gone rather than
            // Invisible means the hidden controls take no layout space.
            TextView LblAttendanceRequestDutyOnTime = (TextView)View.FindViewById(Resource.Id.LblAttendanceRequestDutyOnTime);
            TextView LblAttendanceRequestDutyOffTime = (TextView)View.FindViewById(Resource.Id.LblAttendanceRequestDutyOffTime);
            Button BtnAttendanceRequestDutyOnTime = (Button)View.FindViewById(Resource.Id.BtnAttendanceRequestDutyOnTime);
            Button BtnAttendanceRequestDutyOffTime = (Button)View.FindViewById(Resource.Id.BtnAttendanceRequestDutyOffTime);
            ViewStates State = ViewStates.Gone;
            if (Visible)
            {
                State = ViewStates.Visible;
            }
            LblAttendanceRequestDutyOnTime.Visibility = State;
            LblAttendanceRequestDutyOffTime.Visibility = State;
            BtnAttendanceRequestDutyOnTime.Visibility = State;
            BtnAttendanceRequestDutyOffTime.Visibility = State;
        }

        private void BtnAttendanceRequestSubmit_Click(object sender, EventArgs e)
        {
            // Checks run in the order code, note, date range; the first failure shows a message
            // and returns without sending anything.
            Spinner CmbAttendanceRequestAttendanceCode = (Spinner)View.FindViewById(Resource.Id.CmbAttendanceRequestAttendanceCode);
            TextView TxtAttendanceRequestNote = (TextView)View.FindViewById(Resource.Id.TxtAttendanceRequestNote);
            AttendanceCode attendanceCode = BaseSharedLibrary.Cast(CmbAttendanceRequestAttendanceCode.SelectedItem) as AttendanceCode;

            Spinner CmbAttendanceRequestRangeType = (Spinner)View.FindViewById(Resource.Id.CmbAttendanceRequestRangeType);
            DataEnum rangeType = BaseSharedLibrary.Cast(CmbAttendanceRequestRangeType.SelectedItem) as DataEnum;

            // Guid.Empty is the Id of the placeholder inserted at position 0 of the code list, so
            // leaving the spinner on the placeholder counts as no selection.
            if (attendanceCode == null || attendanceCode.Id == Guid.Empty)
            {
                ShowMessage(string.Format(Resources.GetText(Resource.String.PleaseSelectX),Resources.GetText(Resource.String.AttendanceCode)));
                return;
            }
            // Only an exactly empty note is rejected; a note of spaces passes.
            if (TxtAttendanceRequestNote.Text == string.Empty)
            {
                ShowMessage(string.Format(Resources.GetText(Resource.String.PleaseSelectX), Resources.GetText(Resource.String.Description)));
                return;
            }
            // The range check applies only when Range is selected, and equal dates pass: a start
            // on the 10th with an end on the 9th is rejected, while the 10th to the 10th is sent.
            if (rangeType.Id == (int)RangeType.Range)
            {
                if (CurrentEndDateRequested < CurrentDateRequested)
                {
                    ShowMessage(Resources.GetText(Resource.String.InvalidDateRange));
                    return;
                }
            }

            // The request travels as one row of a DataTable passed through
            // BaseSharedLibrary.CompressObject; only the two date columns are typed, the others
            // use the DataColumn default type of string.
            DataTable dt = new DataTable();
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("EndDate", typeof(DateTime));
            dt.Columns.Add("AttendanceCodeId");
            dt.Columns.Add("RangeType");
            dt.Columns.Add("ActualDutyOnTime");
            dt.Columns.Add("ActualDutyOffTime");
            dt.Columns.Add("Note");

            DataRow dr = dt.NewRow();
            dr["Date"] = CurrentDateRequested;
            // For Single the end date is forced to the start date, so an end date left over from
            // an earlier range choice is not sent; any other range type sends the picked end date.
            if (rangeType.Id == (int)RangeType.Single)
            {
                dr["EndDate"] = CurrentDateRequested;
            }
            else
            {
                dr["EndDate"] = CurrentEndDateRequested;
            }
            // RangeType is sent as the DataEnum Id, the same integer that is compared with the
            // RangeType values above.
            dr["RangeType"] = rangeType.Id;
            dr["AttendanceCodeId"] = attendanceCode.Id;
            dr["ActualDutyOnTime"] = CurrentActualDutyOnTime;
            dr["ActualDutyOffTime"] = CurrentActualDutyOffTime;
            dr["Note"] = TxtAttendanceRequestNote.Text;
            dt.Rows.Add(dr);
            // CurrentService_AttendanceRequestCompleted closes this dialog; the form keeps its
            // values until that reply reports success.
            ShowProgressDialog(Resources.GetText(Resource.String.PleaseWait));
            CurrentService.AttendanceRequestAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(dt));
        }

        void CurrentService_AttendanceRequestCompleted(object sender, AttendanceRequestCompletedEventArgs e)
        {
            // The dialog is hidden before the error check so that it is dismissed on every reply,
            // failures included. An error counts only when the exception has a non-empty message,
            // and the form is left as it was so the user can send again.
            HideProgressDialog();
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.CommunicationErrorWithServer));
                return;
            }
            // With no attached Activity the reply is dropped without a message; otherwise all view
            // work runs on the UI thread.
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    // Table 0 carries the server's error status, checked by ValidateErrorTable; on
                    // success, row 0 of table 1 holds the transaction summary fields.
                    DataSet dataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (dataSet == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.InvalidDataFormatFromServer));
                    }
                    else
                    {
                        if (ValidateErrorTable(dataSet.Tables[0]))
                        {
                            DataRow dr = dataSet.Tables[1].Rows[0];

                            String transactionSummary = string.Empty;
                            String transactionNo = string.Empty;
                            String transactionStatus = string.Empty;
                            // NextApproval falls back to "-" when the server sends null, while the
                            // other fields fall back to an empty string.
                            String transactionNextApproval = "-";

                            if (dr["TransactionSummary"] != DBNull.Value)
                            {
                                transactionSummary = BaseSharedLibrary.ConvertString(dr["TransactionSummary"]);
                            }

                            if (dr["TransactionNo"] != DBNull.Value)
                            {
                                transactionNo = BaseSharedLibrary.ConvertString(dr["TransactionNo"]);
                            }

                            if (dr["Status"] != DBNull.Value)
                            {
                                transactionStatus = BaseSharedLibrary.ConvertString(dr["Status"]);
                            }

                            if (dr["NextApproval"] != DBNull.Value)
                            {
                                transactionNextApproval = BaseSharedLibrary.ConvertString(dr["NextApproval"]);
                            }

                            String informationMessage = string.Empty;
                            informationMessage = TransactionSuccessMessage(transactionSummary, transactionNo, transactionStatus, transactionNextApproval);

                            Spinner CmbAttendanceRequestAttendanceCode = (Spinner)View.FindViewById(Resource.Id.CmbAttendanceRequestAttendanceCode);
                            TextView TxtAttendanceRequestNote = (TextView)View.FindViewById(Resource.Id.TxtAttendanceRequestNote);
                            Spinner CmbAttendanceRequestRangeType = (Spinner)View.FindViewById(Resource.Id.CmbAttendanceRequestRangeType);

                            // After the success message the form returns to its starting state:
                            // placeholder code, Single range, empty note, today for both dates and
                            // MinValue times. SyncDate then reloads the roster for today, and
                            // SetRangeType is called directly so the end date row is hidden right
                            // away.
                            ShowMessage(Resources.GetText(Resource.String.SuccessfullySubmitted), informationMessage);
                            CmbAttendanceRequestAttendanceCode.SetSelection(0);
                            CmbAttendanceRequestRangeType.SetSelection(0);
                            TxtAttendanceRequestNote.Text = string.Empty;
                            CurrentDateRequested = DateTime.Today;
                            CurrentEndDateRequested = DateTime.Today;
                            CurrentScheduleOnTime = DateTime.MinValue;
                            CurrentScheduleOffTime = DateTime.MinValue;
                            CurrentActualDutyOnTime = DateTime.MinValue;
                            CurrentActualDutyOffTime = DateTime.MinValue;
                            SyncDate(View);
                            SyncTime(View);
                            SetRangeType();
                        }
                    }
                });
            }
        }

        private void CurrentService_AttendanceCodeListLoadCompleted(object sender, AttendanceCodeListLoadCompletedEventArgs e)
        {
            // Hides the dialog shown in OnCreateView on every reply, then applies the same error
            // and Activity checks as the other handlers.
            HideProgressDialog();
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.CommunicationErrorWithServer));
                return;
            }
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    DataSet dataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (dataSet == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.InvalidDataFormatFromServer));
                    }
                    else
                    {
                        // Unlike the other replies, this one skips ValidateErrorTable: the first
                        // cell of the first row of table 0 is the error text, and an empty table
                        // or empty text means success.
                        String error = string.Empty;
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            error = dataSet.Tables[0].Rows[0][0].ToString();
                        }

                        if (error == string.Empty)
                        {
                            List<AttendanceCode> list = new List<AttendanceCode>();

                            // The placeholder with Guid.Empty sits at position 0 so that no real
                            // code is preselected; both the submit check and the post-submit reset
                            // to position 0 depend on it.
                            AttendanceCode nullItem = new AttendanceCode();
                            nullItem.Id = Guid.Empty;
                            nullItem.Name = string.Format(Resources.GetText(Resource.String.PleaseChooseX),Resources.GetText(Resource.String.AttendanceCode));
                            list.Insert(0, nullItem);
                                                        
                            foreach (DataRow dr in dataSet.Tables[1].Rows)
                            {
                                AttendanceCode item = new AttendanceCode();
                                // A null cell leaves the matching AttendanceCode default in place
                                // instead of failing the row.
                                if (dr["Id"] != DBNull.Value)
                                {
                                    item.Id = BaseSharedLibrary.ConvertGuid(dr["Id"]);
                                }
                                if (dr["Name"] != DBNull.Value)
                                {
                                    item.Name = BaseSharedLibrary.ConvertString(dr["Name"]);
                                }
                                if (dr["AttendanceType"] != DBNull.Value)
                                {
                                    item.AttendanceType = (AttendanceType)BaseSharedLibrary.ConvertInt(dr["AttendanceType"]);
                                }
                                // EnableRangeRequest is read only when the column exists, so
                                // replies without it still load and their codes keep the default
                                // value, which then decides whether the range row is shown.
                                if (dataSet.Tables[1].Columns.Contains("EnableRangeRequest") && dr["EnableRangeRequest"] != DBNull.Value)
                                {
                                    item.EnableRangeRequest = BaseSharedLibrary.ConvertBool(dr["EnableRangeRequest"]);
                                }
                                list.Add(item);
                            }

                            Spinner CmbAttendanceRequestAttendanceCode = (Spinner)View.FindViewById(Resource.Id.CmbAttendanceRequestAttendanceCode);
                            // Each successful reply replaces the whole code list with a new
                            // adapter.
                            var adapter = new ArrayAdapter(View.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, list);
                            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                            CmbAttendanceRequestAttendanceCode.Adapter = adapter;
                        }
                        else
                        {
                            ShowMessage(error);
                        }
                    }
                });
            }
        }

        private void CurrentService_RosterLoadCompleted(object sender, RosterLoadCompletedEventArgs e)
        {
            // This handler does not hide a progress dialog, because SyncDate starts the roster
            // load without showing one.
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.CommunicationErrorWithServer));
                return;
            }
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    DataSet dataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (dataSet == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.InvalidDataFormatFromServer));
                    }
                    else
                    {
                        // If table 1 has no rows, the labels and schedule times keep the values
                        // from the previously loaded date.
                        if (ValidateErrorTable(dataSet.Tables[0]))
                        {
                            if (dataSet.Tables[1].Rows.Count > 0)
                            {
                                DataRow dr = dataSet.Tables[1].Rows[0];

                                TextView LblAttendanceRequestDate = (TextView)View.FindViewById(Resource.Id.LblAttendanceRequestDate);
                                TextView LblAttendanceRequestWorkingShift = (TextView)View.FindViewById(Resource.Id.LblAttendanceRequestWorkingShift);
                                TextView LblAttendanceRequestAttendance = (TextView)View.FindViewById(Resource.Id.LblAttendanceRequestAttendance);
                                TextView LblAttendanceRequestPermitLeave = (TextView)View.FindViewById(Resource.Id.LblAttendanceRequestPermitLeave);
                                TextView LblAttendanceRequestOvertime = (TextView)View.FindViewById(Resource.Id.LblAttendanceRequestOvertime);

                                // Each info label falls back to "-" when its cell is null.
                                if (dr["DateInfo"] != DBNull.Value)
                                {
                                    LblAttendanceRequestDate.Text = BaseSharedLibrary.ConvertString(dr["DateInfo"]);
                                }
                                else
                                {
                                    LblAttendanceRequestDate.Text = "-";
                                }
                                if (dr["WorkingShiftInfo"] != DBNull.Value)
                                {
                                    LblAttendanceRequestWorkingShift.Text = BaseSharedLibrary.ConvertString(dr["WorkingShiftInfo"]);
                                }
                                else
                                {
                                    LblAttendanceRequestWorkingShift.Text = "-";
                                }
                                if (dr["AttendanceInfo"] != DBNull.Value)
                                {
                                    LblAttendanceRequestAttendance.Text = BaseSharedLibrary.ConvertString(dr["AttendanceInfo"]);
                                }
                                else
                                {
                                    LblAttendanceRequestAttendance.Text = "-";
                                }
                                if (dr["PermitLeaveInfo"] != DBNull.Value)
                                {
                                    LblAttendanceRequestPermitLeave.Text = BaseSharedLibrary.ConvertString(dr["PermitLeaveInfo"]);
                                }
                                else
                                {
                                    LblAttendanceRequestPermitLeave.Text = "-";
                                }
                                if (dr["OvertimeInfo"] != DBNull.Value)
                                {
                                    LblAttendanceRequestOvertime.Text = BaseSharedLibrary.ConvertString(dr["OvertimeInfo"]);
                                }
                                else
                                {
                                    LblAttendanceRequestOvertime.Text = "-";
                                }
                                // Schedule times fall back to DateTime.MinValue, and they stay in
                                // these fields until an attendance-type code selection copies them
                                // into the actual duty times.
                                if (dr["ScheduleDutyOn"] != DBNull.Value)
                                {
                                    CurrentScheduleOnTime = BaseSharedLibrary.ConvertDateTime(dr["ScheduleDutyOn"]);
                                }
                                else
                                {
                                    CurrentScheduleOnTime = DateTime.MinValue;
                                }
                                if (dr["ScheduleDutyOff"] != DBNull.Value)
                                {
                                    CurrentScheduleOffTime = BaseSharedLibrary.ConvertDateTime(dr["ScheduleDutyOff"]);
                                }
                                else
                                {
                                    CurrentScheduleOffTime = DateTime.MinValue;
                                }
                            }
                        }
                    }
                });
            }
        }
        /// <summary>
        /// The picker opens on the current start date; its callback stores the chosen date and
        /// calls SyncDate, which also reloads the roster for it.
        /// </summary>
        private void BtnAttendanceRequestDate_Click(object sender, EventArgs e)
        {
            FragmentDatePicker frag = FragmentDatePicker.NewInstance(delegate (DateTime oDateTime)
            {
                CurrentDateRequested = oDateTime;
                SyncDate(View);
            });
            // CurrentDate must be set before Show, since the picker's OnCreateDialog reads it to
            // build the dialog.
            frag.CurrentDate = CurrentDateRequested;
            frag.Show(FragmentManager, string.Empty);
        }
        /// <summary>
        /// Works like the start date picker, but the roster reload that SyncDate triggers is still
        /// for the start date, not the end date.
        /// </summary>
        private void BtnAttendanceRequestEndDate_Click(object sender, EventArgs e)
        {
            FragmentDatePicker frag = FragmentDatePicker.NewInstance(delegate (DateTime oDateTime)
            {
                CurrentEndDateRequested = oDateTime;
                SyncDate(View);
            });
            frag.CurrentDate = CurrentEndDateRequested;
            frag.Show(FragmentManager, string.Empty);
        }

        /// <summary>
        /// Besides updating both button labels, it starts a roster load for the start date
        /// converted by SetServerDate, so every date change costs a server call even when only the
        /// end date moved.
        /// </summary>
        private void SyncDate(View CurrentView)
        {
            Button BtnAttendanceRequestDate = (Button)CurrentView.FindViewById(Resource.Id.BtnAttendanceRequestDate);
            Button BtnAttendanceRequestEndDate = (Button)CurrentView.FindViewById(Resource.Id.BtnAttendanceRequestEndDate);
            BtnAttendanceRequestDate.Text = CurrentDateRequested.ToString("dd MMM yyyy");
            BtnAttendanceRequestEndDate.Text = CurrentEndDateRequested.ToString("dd MMM yyyy");
            CurrentService.RosterLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), SetServerDate(CurrentDateRequested));
        }

        /// <summary>
        /// Shows only hours and minutes in 24-hour form, e.g. DateTime.MinValue as 00:00; the date
        /// part of the duty times is not displayed.
        /// </summary>
        private void SyncTime(View CurrentView)
        {
            Button BtnAttendanceRequestDutyOnTime = (Button)CurrentView.FindViewById(Resource.Id.BtnAttendanceRequestDutyOnTime);
            Button BtnAttendanceRequestDutyOffTime = (Button)CurrentView.FindViewById(Resource.Id.BtnAttendanceRequestDutyOffTime);
            BtnAttendanceRequestDutyOnTime.Text = CurrentActualDutyOnTime.ToString("HH:mm");
            BtnAttendanceRequestDutyOffTime.Text = CurrentActualDutyOffTime.ToString("HH:mm");
        }

        /// <summary>
        /// The picker opens on the current off time and writes the selection back through the
        /// callback; the stored value carries the picker's year-1 date, not the request date.
        /// </summary>
        private void BtnAttendanceRequestDutyOffTime_Click(object sender, EventArgs e)
        {
            FragmentTimePicker frag = FragmentTimePicker.NewInstance(delegate (DateTime oDateTime)
            {
                CurrentActualDutyOffTime = oDateTime;
                SyncTime(View);
            });
            frag.CurrentTime = CurrentActualDutyOffTime;
            frag.Show(FragmentManager, string.Empty);
        }
        /// <summary>
        /// Mirrors the off-time handler for the duty on time.
        /// </summary>
        private void BtnAttendanceRequestDutyOnTime_Click(object sender, EventArgs e)
        {
            FragmentTimePicker frag = FragmentTimePicker.NewInstance(delegate (DateTime oDateTime)
            {
                CurrentActualDutyOnTime = oDateTime;
                SyncTime(View);
            });
            frag.CurrentTime = CurrentActualDutyOnTime;
            frag.Show(FragmentManager, string.Empty);
        }
    }
}
