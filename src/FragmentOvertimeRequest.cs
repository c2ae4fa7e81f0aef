/*
 * Builds an overtime request screen for one date: the chosen date is sent to CurrentService as a
 * roster load, and the response fills the info labels and decides between the scheduled form
 * (on/off sections behind checkboxes) and the no-schedule form. OnCreateView wires every handler
 * and then calls SyncDate, so a roster load always starts once the view exists.
 * RosterLoadCompleted stores CurrentHaveSchedule and resets CurrentStartTime, and the submit
 * handler reads both to pick its checks and the columns it fills. After a successful submit,
 * OvertimeRequestCompleted clears the form and calls SyncDate again, which reloads the roster for
 * today.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using System.Data;

namespace MivaDex
{
    /// <summary>
    /// Fragment holding the request state in three public fields that the pickers, the roster
    /// response and the submit handler read and write between events.
    /// </summary>
    public class FragmentOvertimeRequest : BaseFragment
    {
        /// <summary>
        /// Date sent as the Date column and passed to RosterLoadAsync; starts as today and goes
        /// back to today after each successful submit.
        /// </summary>
        public DateTime CurrentDateRequested = DateTime.Today;
        /// <summary>
        /// Start time chosen in the time picker. It is reset to DateTime.MinValue on every roster
        /// load and is sent only in the no-schedule branch, as OvertimeDayOffStart.
        /// </summary>
        public DateTime CurrentStartTime = DateTime.MinValue;
        /// <summary>
        /// Set from the HaveSchedule column of each roster response; true until the first response
        /// arrives. Submit uses it to choose between the day-off fields and the on/off fields.
        /// </summary>
        public Boolean CurrentHaveSchedule = true;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View CurrentView = inflater.Inflate(Resource.Layout.FragmentOvertimeRequest, container, false);

            // Without a service no handlers are wired and no roster load starts; Reload is called
            // and the bare inflated view is returned.
            if (CurrentService == null)
            {
                this.Reload();
            }
            else
            {
                EditText CurrentOnStartHourText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTOnHourStart);
                EditText CurrentOnStartMinuteText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTOnMinuteStart);
                EditText CurrentOnEndHourText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTOnHourEnd);
                EditText CurrentOnEndMinuteText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTOnMinuteEnd);
                EditText CurrentOffStartHourText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTOffHourStart);
                EditText CurrentOffStartMinuteText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTOffMinuteStart);
                EditText CurrentOffEndHourText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTOffHourEnd);
                EditText CurrentOffEndMinuteText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTOffMinuteEnd);
                EditText CurrentDayOffStartHourText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTDayOffHourStart);
                EditText CurrentDayOffStartMinuteText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTDayOffMinuteStart);
                EditText CurrentDayOffEndHourText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTDayOffHourEnd);
                EditText CurrentDayOffEndMinuteText = CurrentView.FindViewById<EditText>(Resource.Id.PickerOTDayOffMinuteEnd);

                // Each hour field is clamped by HourText and each minute field by MinuteText as
                // the user types, so submit only sees values that passed through these clamps.
                CurrentOnStartHourText.TextChanged += HourText;
                CurrentOnEndHourText.TextChanged += HourText;
                CurrentOnStartMinuteText.TextChanged += MinuteText;
                CurrentOnEndMinuteText.TextChanged += MinuteText;
                CurrentOffStartHourText.TextChanged += HourText;
                CurrentOffEndHourText.TextChanged += HourText;
                CurrentOffStartMinuteText.TextChanged += MinuteText;
                CurrentOffEndMinuteText.TextChanged += MinuteText;
                CurrentDayOffStartHourText.TextChanged += HourText;
                CurrentDayOffEndHourText.TextChanged += HourText;
                CurrentDayOffStartMinuteText.TextChanged += MinuteText;
                CurrentDayOffEndMinuteText.TextChanged += MinuteText;

                CheckBox CurrentOnCheck = CurrentView.FindViewById<CheckBox>(Resource.Id.CheckOTOn);
                CheckBox CurrentOffCheck = CurrentView.FindViewById<CheckBox>(Resource.Id.CheckOTOff);
                // Removing each handler before adding it leaves exactly one subscription from this
                // fragment on that control.
                CurrentOnCheck.CheckedChange -= ChkOvertimeRequestOn_CheckedChange;
                CurrentOnCheck.CheckedChange += ChkOvertimeRequestOn_CheckedChange;
                CurrentOffCheck.CheckedChange -= ChkOvertimeRequestOff_CheckedChange;
                CurrentOffCheck.CheckedChange += ChkOvertimeRequestOff_CheckedChange;

                // The service outlives this view, so the remove-then-add keeps this fragment's
                // handler subscribed once even if OnCreateView runs again. It must happen before
                // SyncDate below, or the roster response from that call would go unhandled.
                CurrentService.RosterLoadCompleted -= CurrentService_RosterLoadCompleted;
                CurrentService.RosterLoadCompleted += CurrentService_RosterLoadCompleted;
                CurrentService.OvertimeRequestCompleted -= CurrentService_OvertimeRequestCompleted;
                CurrentService.OvertimeRequestCompleted += CurrentService_OvertimeRequestCompleted;

                Button CurrentButton = CurrentView.FindViewById<Button>(Resource.Id.BtnOTDate);
                CurrentButton.Click -= BtnOvertimeRequestDate_Click;
                CurrentButton.Click += BtnOvertimeRequestDate_Click;

                // Shows the current date on the button and starts the first roster load, whose
                // response sets up the rest of the form.
                this.SyncDate(CurrentView);

                Button CurrentButtonStartTime = CurrentView.FindViewById<Button>(Resource.Id.BtnOTStartTime);
                CurrentButtonStartTime.Click += BtnOvertimeRequestStartTime_Click;

                Button CurrentButtonSubmit = CurrentView.FindViewById<Button>(Resource.Id.BtnSubmitOvertimeRequest);
                CurrentButtonSubmit.Click -= BtnOvertimeRequestSubmit_Click;
                CurrentButtonSubmit.Click += BtnOvertimeRequestSubmit_Click;
            }

            return CurrentView;
        }

        /// <summary>
        /// Opens the time picker seeded with the current start time. The callback runs later, so it
        /// reads this.View at that point rather than the view from OnCreateView.
        /// </summary>
        private void BtnOvertimeRequestStartTime_Click(object sender, EventArgs e)
        {
            FragmentTimePicker CurrentPicker = FragmentTimePicker.NewInstance(delegate (DateTime oDateTime)
            {
                this.CurrentStartTime = oDateTime;
                this.SyncTime(this.View);
            });

            CurrentPicker.CurrentTime = this.CurrentStartTime;
            CurrentPicker.Show(FragmentManager, string.Empty);
        }

        /// <summary>
        /// Shows the off section when its checkbox is checked and hides it otherwise, then clears
        /// its four fields on every change, so a hidden section leaves only empty text (zero at
        /// submit). Setting Checked to false in RosterLoadCompleted or after a submit runs this too
        /// when the state changes.
        /// </summary>
        private void ChkOvertimeRequestOff_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            CheckBox CurrentCheckBox = View.FindViewById<CheckBox>(Resource.Id.CheckOTOff);
            LinearLayout CurrentLayout = View.FindViewById<LinearLayout>(Resource.Id.MultiLayoutOTOff);
            ViewStates CurrentState = ViewStates.Gone;

            // The checked state is read from the checkbox in the view, not from the event
            // arguments.
            if (CurrentCheckBox.Checked == true)
                CurrentState = ViewStates.Visible;

            CurrentLayout.Visibility = CurrentState;
            EditText CurrentOffStartHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOffHourStart);
            EditText CurrentOffStartMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOffMinuteStart);
            EditText CurrentOffEndHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOffHourEnd);
            EditText CurrentOffEndMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOffMinuteEnd);

            CurrentOffStartHourText.Text = string.Empty;
            CurrentOffStartMinuteText.Text = string.Empty;
            CurrentOffEndHourText.Text = string.Empty;
            CurrentOffEndMinuteText.Text = string.Empty;
        }

        /// <summary>
        /// Same as the off handler, for the on section: toggles MultiLayoutOTOn and clears its four
        /// hour and minute fields.
        /// </summary>
        private void ChkOvertimeRequestOn_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            CheckBox CurrentCheckBox = View.FindViewById<CheckBox>(Resource.Id.CheckOTOn);
            LinearLayout CurrentLayout = View.FindViewById<LinearLayout>(Resource.Id.MultiLayoutOTOn);
            ViewStates CurrentState = ViewStates.Gone;

            if (CurrentCheckBox.Checked == true)
                CurrentState = ViewStates.Visible;

            CurrentLayout.Visibility = CurrentState;

            EditText CurrentOnStartHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOnHourStart);
            EditText CurrentOnStartMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOnMinuteStart);
            EditText CurrentOnEndHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOnHourEnd);
            EditText CurrentOnEndMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOnMinuteEnd);

            CurrentOnStartHourText.Text = string.Empty;
            CurrentOnStartMinuteText.Text = string.Empty;
            CurrentOnEndHourText.Text = string.Empty;
            CurrentOnEndMinuteText.Text = string.Empty;
        }

        /// <summary>
        /// Keeps an hour field in 1 to 24. For example, "30" becomes "24", "07" becomes "7", and
        /// "0", unparsable text or an overflowing number (TryParse yields 0) becomes empty. A
        /// parsed negative number matches its own string and is left as typed.
        /// </summary>
        private void HourText(Object sender, TextChangedEventArgs e)
        {
            EditText CurrentText = sender as EditText;

            if (CurrentText.Text != string.Empty)
            {
                int iRetval = 0;
                int.TryParse(CurrentText.Text, out iRetval);

                if (iRetval > 24)
                    iRetval = 24;

                // Setting Text here raises TextChanged again. The second pass finds text that
                // already matches its parsed value, so it writes nothing and the recursion stops.
                if (iRetval == 0)
                {
                    CurrentText.Text = string.Empty;
                }
                else if (CurrentText.Text != iRetval.ToString())
                {
                    CurrentText.Text = iRetval.ToString();
                }
            }

            // Puts the cursor after the last character, since rewriting Text would otherwise move
            // it away from the end.
            CurrentText.SetSelection(CurrentText.Text.Length);
        }

        /// <summary>
        /// Same clamp as HourText with an upper bound of 59. For example, "75" becomes "59", "05"
        /// becomes "5", and "0" or invalid text is cleared.
        /// </summary>
        private void MinuteText(Object sender, TextChangedEventArgs e)
        {
            EditText CurrentText = sender as EditText;

            if (CurrentText.Text != string.Empty)
            {
                int iRetval = 0;
                int.TryParse(CurrentText.Text, out iRetval);

                if (iRetval > 59)
                    iRetval = 59;

                if (iRetval == 0)
                {
                    CurrentText.Text = string.Empty;
                }
                else if (CurrentText.Text != iRetval.ToString())
                {
                    CurrentText.Text = iRetval.ToString();
                }
            }

            CurrentText.SetSelection(CurrentText.Text.Length);
        }

        /// <summary>
        /// Handles the submit response. The progress dialog opened by the submit handler is hidden
        /// first, so it also closes when the call fails.
        /// </summary>
        void CurrentService_OvertimeRequestCompleted(object sender, OvertimeRequestCompletedEventArgs e)
        {
            HideProgressDialog();

            // A service error with a non-empty message shows the generic exc_001 text and stops;
            // nothing in the form is reset.
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(this.Resources.GetText(Resource.String.exc_001));
                return;
            }

            // The response is handled on the UI thread, and only while the fragment is attached to
            // an activity; a detached fragment drops it.
            if (this.Activity != null)
            {
                this.Activity.RunOnUiThread(delegate ()
                {
                    DataSet CurrentDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

                    if (CurrentDataSet == null)
                    {
                        ShowMessage(this.Resources.GetText(Resource.String.exc_002));
                        return;
                    }

                    // Tables[0] carries the service's error information and is checked by
                    // ValidateErrorTable. Only when it passes is the first row of Tables[1] read
                    // as the transaction result.
                    if (this.ValidateErrorTable(CurrentDataSet.Tables[0]) == true)
                    {
                        DataRow CurrentRow = CurrentDataSet.Tables[1].Rows[0];

                        string TransactionSummary = string.Empty;
                        string TransactionNo = string.Empty;
                        string Status = string.Empty;
                        // NextApproval defaults to "-" and the other three fields to empty when
                        // their column is DBNull.
                        string NextApproval = "-";

                        if (CurrentRow["TransactionSummary"] != DBNull.Value)
                            TransactionSummary = BaseSharedLibrary.ConvertString(CurrentRow["TransactionSummary"]);

                        if (CurrentRow["TransactionNo"] != DBNull.Value)
                            TransactionNo = BaseSharedLibrary.ConvertString(CurrentRow["TransactionNo"]);

                        if (CurrentRow["Status"] != DBNull.Value)
                            Status = BaseSharedLibrary.ConvertString(CurrentRow["Status"]);

                        if (CurrentRow["NextApproval"] != DBNull.Value)
                            NextApproval = BaseSharedLibrary.ConvertString(CurrentRow["NextApproval"]);

                        String Message = string.Empty;
                        Message = this.TransactionSuccessMessage(TransactionSummary, TransactionNo, Status, NextApproval);

                        // The LblOTDate view holds the note text that the submit handler sends in
                        // the Note column, so it is cleared here along with the time fields.
                        TextView CurrentNote = View.FindViewById<TextView>(Resource.Id.LblOTDate);
                        CheckBox CurrentOnCheck = View.FindViewById<CheckBox>(Resource.Id.CheckOTOn);
                        CheckBox CurrentOffCheck = View.FindViewById<CheckBox>(Resource.Id.CheckOTOff);
                        EditText CurrentOnStartHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOnHourStart);
                        EditText CurrentOnStartMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOnMinuteStart);
                        EditText CurrentOnEndHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOnHourEnd);
                        EditText CurrentOnEndMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOnMinuteEnd);
                        EditText CurrentOffStartHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOffHourStart);
                        EditText CurrentOffStartMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOffMinuteStart);
                        EditText CurrentOffEndHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOffHourEnd);
                        EditText CurrentOffEndMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOffMinuteEnd);
                        EditText CurrentDayOffStartHourText = View.FindViewById<EditText>(Resource.Id.PickerOTDayOffHourStart);
                        EditText CurrentDayOffStartMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTDayOffMinuteStart);
                        EditText CurrentDayOffEndHourText = View.FindViewById<EditText>(Resource.Id.PickerOTDayOffHourEnd);
                        EditText CurrentDayOffEndMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTDayOffMinuteEnd);

                        ShowMessage("Success", Message);

                        // Unchecking runs the checkbox handlers, which hide and clear the on and
                        // off sections. The day-off fields and the note are cleared explicitly
                        // because no handler covers them.
                        CurrentOnCheck.Checked = false;
                        CurrentOffCheck.Checked = false;
                        CurrentNote.Text = string.Empty;
                        CurrentOnStartHourText.Text = string.Empty;
                        CurrentOnStartMinuteText.Text = string.Empty;
                        CurrentOnEndHourText.Text = string.Empty;
                        CurrentOnEndMinuteText.Text = string.Empty;
                        CurrentOffStartHourText.Text = string.Empty;
                        CurrentOffStartMinuteText.Text = string.Empty;
                        CurrentOffEndHourText.Text = string.Empty;
                        CurrentOffEndMinuteText.Text = string.Empty;
                        CurrentDayOffStartHourText.Text = string.Empty;
                        CurrentDayOffStartMinuteText.Text = string.Empty;
                        CurrentDayOffEndHourText.Text = string.Empty;
                        CurrentDayOffEndMinuteText.Text = string.Empty;

                        // Going back to today and calling SyncDate starts a new roster load. Its
                        // response resets CurrentStartTime and CurrentHaveSchedule for the new
                        // date.
                        this.CurrentDateRequested = DateTime.Today;
                        this.SyncDate(this.View);
                    }
                });
            }
        }

        /// <summary>
        /// Reads all twelve time fields and the note, checks them against the current schedule
        /// mode, and sends a one-row table to OvertimeRequestAsync. Nothing is sent if a check
        /// fails.
        /// </summary>
        void BtnOvertimeRequestSubmit_Click(object sender, EventArgs e)
        {
            TextView CurrentNote = View.FindViewById<TextView>(Resource.Id.LblOTDate);
            EditText CurrentOnStartHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOnHourStart);
            EditText CurrentOnStartMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOnMinuteStart);
            EditText CurrentOnEndHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOnHourEnd);
            EditText CurrentOnEndMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOnMinuteEnd);
            EditText CurrentOffStartHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOffHourStart);
            EditText CurrentOffStartMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOffMinuteStart);
            EditText CurrentOffEndHourText = View.FindViewById<EditText>(Resource.Id.PickerOTOffHourEnd);
            EditText CurrentOffEndMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTOffMinuteEnd);
            EditText CurrentDayOffStartHourText = View.FindViewById<EditText>(Resource.Id.PickerOTDayOffHourStart);
            EditText CurrentDayOffStartMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTDayOffMinuteStart);
            EditText CurrentDayOffEndHourText = View.FindViewById<EditText>(Resource.Id.PickerOTDayOffHourEnd);
            EditText CurrentDayOffEndMinuteText = View.FindViewById<EditText>(Resource.Id.PickerOTDayOffMinuteEnd);
            CheckBox CurrentOnCheck = View.FindViewById<CheckBox>(Resource.Id.CheckOTOn);
            CheckBox CurrentOffCheck = View.FindViewById<CheckBox>(Resource.Id.CheckOTOff);

            int iOnStartHour = 0;
            int iOnStartMinute = 0;
            int iOnEndHour = 0;
            int iOnEndMinute = 0;
            int iOffStartHour = 0;
            int iOffStartMinute = 0;
            int iOffEndHour = 0;
            int iOffEndMinute = 0;
            int iDayOffStartHour = 0;
            int iDayOffStartMinute = 0;
            int iDayOffEndHour = 0;
            int iDayOffEndMinute = 0;

            // Empty or unparsable text leaves 0, so a cleared or hidden section counts as zero
            // minutes.
            int.TryParse(CurrentOnStartHourText.Text, out iOnStartHour);
            int.TryParse(CurrentOnStartMinuteText.Text, out iOnStartMinute);
            int.TryParse(CurrentOnEndHourText.Text, out iOnEndHour);
            int.TryParse(CurrentOnEndMinuteText.Text, out iOnEndMinute);
            int.TryParse(CurrentOffStartHourText.Text, out iOffStartHour);
            int.TryParse(CurrentOffStartMinuteText.Text, out iOffStartMinute);
            int.TryParse(CurrentOffEndHourText.Text, out iOffEndHour);
            int.TryParse(CurrentOffEndMinuteText.Text, out iOffEndMinute);
            int.TryParse(CurrentDayOffStartHourText.Text, out iDayOffStartHour);
            int.TryParse(CurrentDayOffStartMinuteText.Text, out iDayOffStartMinute);
            int.TryParse(CurrentDayOffEndHourText.Text, out iDayOffEndHour);
            int.TryParse(CurrentDayOffEndMinuteText.Text, out iDayOffEndMinute);

            // Each start and end pair becomes a total in minutes: hours times 60 plus minutes. For
            // example, 2 and 30 give 150. Start totals go into the *Duration values and end totals
            // into the *BreakDuration values.
            int iOnDuration = iOnStartHour * 60 + iOnStartMinute;
            int iOnBreakDuration = iOnEndHour * 60 + iOnEndMinute;
            int iOffDuration = iOffStartHour * 60 + iOffStartMinute;
            int iOffBreakDuration = iOffEndHour * 60 + iOffEndMinute;
            int iDayOffDuration = iDayOffStartHour * 60 + iDayOffStartMinute;
            int iDayOffBreakDuration = iDayOffEndHour * 60 + iDayOffEndMinute;

            // Checks run in this order and stop at the first failure: an empty note, then the
            // day-off pair (no schedule) or the on/off pairs (with schedule). The on/off checks
            // ignore the checkboxes and rely only on the field values.
            bool Validated = true;

            if (CurrentNote.Text == string.Empty)
            {
                ShowMessage(string.Format(this.Resources.GetText(Resource.String.msg_0333), this.Resources.GetText(Resource.String.lbl_0822)));
                Validated = false;
            }
            else if (this.CurrentHaveSchedule == false)
            {
                // Without a schedule, only the day-off pair is checked: both totals zero means
                // nothing was entered, and the start total must be strictly greater than the end
                // total. For example, 3:00 (180) against 0:30 (30) passes.
                if (iDayOffDuration == 0 && iDayOffBreakDuration == 0)
                {
                    ShowMessage(String.Format(this.Resources.GetText(Resource.String.msg_0333), this.Resources.GetText(Resource.String.lbl_0823)));
                    Validated = false;
                }
                else if (iDayOffDuration <= iDayOffBreakDuration)
                {
                    ShowMessage(this.Resources.GetText(Resource.String.msg_0373));
                    Validated = false;
                }
            }
            else if (iOnDuration == 0 && iOnBreakDuration == 0 && iOffDuration == 0 && iOffBreakDuration == 0)
            {
                ShowMessage(String.Format(this.Resources.GetText(Resource.String.msg_0333), this.Resources.GetText(Resource.String.lbl_0823)));
                Validated = false;
            }
            else
            {
                // The off pair is checked before the on pair. Each is checked only if one of its
                // totals is non-zero and fails when start total <= end total. For example, 1:00
                // (60) against 1:30 (90) fails.
                if ((iOffDuration != 0 || iOffBreakDuration != 0) && iOffDuration <= iOffBreakDuration)
                {
                    ShowMessage(Resources.GetText(Resource.String.msg_0373));
                    Validated = false;
                }
                else if ((iOnDuration != 0 || iOnBreakDuration != 0) && iOnDuration <= iOnBreakDuration)
                {
                    ShowMessage(Resources.GetText(Resource.String.msg_0373));
                    Validated = false;
                }
            }

            if (Validated == true)
            {
                // Columns that are not assigned below stay DBNull in the row. The Note column is
                // added without a type and so holds strings.
                DataTable CurrentTable = new DataTable();
                CurrentTable.Columns.Add("Date", typeof(DateTime));
                CurrentTable.Columns.Add("OvertimeDayOffStart", typeof(DateTime));
                CurrentTable.Columns.Add("OvertimeOffDuration", typeof(Int32));
                CurrentTable.Columns.Add("OvertimeOffBreakDuration", typeof(Int32));
                CurrentTable.Columns.Add("OvertimeOnDuration", typeof(Int32));
                CurrentTable.Columns.Add("OvertimeOnBreakDuration", typeof(Int32));
                CurrentTable.Columns.Add("Note");

                DataRow CurrentRow = CurrentTable.NewRow();
                CurrentRow["Date"] = this.CurrentDateRequested;

                // The no-schedule branch sends the picked start time and the day-off totals in the
                // off duration columns. The scheduled branch fills the on and off columns only for
                // checked sections, so values in an unchecked section are not sent.
                if (this.CurrentHaveSchedule == false)
                {
                    CurrentRow["OvertimeDayOffStart"] = this.CurrentStartTime;
                    CurrentRow["OvertimeOffDuration"] = iDayOffDuration;
                    CurrentRow["OvertimeOffBreakDuration"] = iDayOffBreakDuration;
                }
                else
                {
                    if (CurrentOnCheck.Checked == true)
                    {
                        CurrentRow["OvertimeOnDuration"] = iOnDuration;
                        CurrentRow["OvertimeOnBreakDuration"] = iOnBreakDuration;
                    }

                    if (CurrentOffCheck.Checked == true)
                    {
                        CurrentRow["OvertimeOffDuration"] = iOffDuration;
                        CurrentRow["OvertimeOffBreakDuration"] = iOffBreakDuration;
                    }
                }

                CurrentRow["Note"] = CurrentNote.Text;
                CurrentTable.Rows.Add(CurrentRow);

                // The dialog opened here is closed by OvertimeRequestCompleted when the async call
                // reports back.
                this.ShowProgressDialog(this.Resources.GetText(Resource.String.wrn_0014));
                // The credential and the request table are converted by BaseSharedLibrary before
                // being passed to the service.
                CurrentService.OvertimeRequestAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(CurrentTable));
            }
        }

        /// <summary>
        /// Handles a roster load for the chosen date. It refreshes the info labels, picks which
        /// overtime checkboxes and which form are visible, and stores the schedule flag used at
        /// submit. No progress dialog is involved here.
        /// </summary>
        void CurrentService_RosterLoadCompleted(object sender, RosterLoadCompletedEventArgs e)
        {
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(this.Resources.GetText(Resource.String.exc_001));
                return;
            }

            if (this.Activity != null)
            {
                this.Activity.RunOnUiThread(delegate ()
                {
                    DataSet CurrentDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

                    if (CurrentDataSet == null)
                    {
                        ShowMessage(this.Resources.GetText(Resource.String.exc_002));
                        return;
                    }

                    // Nothing on screen changes unless Tables[0] passes ValidateErrorTable and
                    // Tables[1] has at least one row. Only that first row is read.
                    if (this.ValidateErrorTable(CurrentDataSet.Tables[0]) == true && CurrentDataSet.Tables[1].Rows.Count > 0)
                    {
                        DataRow CurrentRow = CurrentDataSet.Tables[1].Rows[0];

                        bool HaveSchedule = true;

                        // A DBNull calculation type keeps AllowOvertime, so that checkbox stays
                        // visible.
                        OvertimeCalculationType CurrentOnCalculationType = OvertimeCalculationType.AllowOvertime;
                        OvertimeCalculationType CurrentOffCalculationType = OvertimeCalculationType.AllowOvertime;

                        TextView CurrentDateInfo = View.FindViewById<TextView>(Resource.Id.LblOTRequestInfo);
                        TextView CurrentWSInfo = View.FindViewById<TextView>(Resource.Id.LblOTWSInfo);
                        TextView CurrentAttInfo = View.FindViewById<TextView>(Resource.Id.LblOTAttInfo);
                        TextView CurrentPLInfo = View.FindViewById<TextView>(Resource.Id.LblOTPLInfo);
                        TextView CurrentOTInfo = View.FindViewById<TextView>(Resource.Id.LblOTOTInfo);
                        if (CurrentRow["OvertimeOnCalculationType"] != DBNull.Value)
                            CurrentOnCalculationType = (OvertimeCalculationType)BaseSharedLibrary.ConvertInt(CurrentRow["OvertimeOnCalculationType"]);
                        if (CurrentRow["OvertimeOffCalculationType"] != DBNull.Value)
                            CurrentOffCalculationType = (OvertimeCalculationType)BaseSharedLibrary.ConvertInt(CurrentRow["OvertimeOffCalculationType"]);
                        // Each info label shows "-" when its column is DBNull.
                        if (CurrentRow["DateInfo"] != DBNull.Value)
                            CurrentDateInfo.Text = BaseSharedLibrary.ConvertString(CurrentRow["DateInfo"]);
                        else
                            CurrentDateInfo.Text = "-";
                        if (CurrentRow["WorkingShiftInfo"] != DBNull.Value)
                            CurrentWSInfo.Text = BaseSharedLibrary.ConvertString(CurrentRow["WorkingShiftInfo"]);
                        else
                            CurrentWSInfo.Text = "-";
                        if (CurrentRow["AttendanceInfo"] != DBNull.Value)
                            CurrentAttInfo.Text = BaseSharedLibrary.ConvertString(CurrentRow["AttendanceInfo"]);
                        else
                            CurrentAttInfo.Text = "-";
                        if (CurrentRow["PermitLeaveInfo"] != DBNull.Value)
                            CurrentPLInfo.Text = BaseSharedLibrary.ConvertString(CurrentRow["PermitLeaveInfo"]);
                        else
                            CurrentPLInfo.Text = "-";
                        if (CurrentRow["OvertimeInfo"] != DBNull.Value)
                            CurrentOTInfo.Text = BaseSharedLibrary.ConvertString(CurrentRow["OvertimeInfo"]);
                        else
                            CurrentOTInfo.Text = "-";

                        // A DBNull HaveSchedule keeps the default of true, which shows the main
                        // form.
                        if (CurrentRow["HaveSchedule"] != DBNull.Value)
                            HaveSchedule = BaseSharedLibrary.ConvertBool(CurrentRow["HaveSchedule"]);

                        LinearLayout CurrentNOSchedule = View.FindViewById<LinearLayout>(Resource.Id.LayOTNoSchedule);
                        LinearLayout CurrentMainForm = View.FindViewById<LinearLayout>(Resource.Id.LayOTMainForm);
                        CheckBox CurrentOnCheckBox = View.FindViewById<CheckBox>(Resource.Id.CheckOTOn);
                        CheckBox CurrentOffCheckBox = View.FindViewById<CheckBox>(Resource.Id.CheckOTOff);

                        // Unchecking both boxes runs their handlers whenever the state changes,
                        // which collapses the sections and clears any times entered for a previous
                        // date.
                        CurrentOnCheckBox.Checked = false;
                        CurrentOffCheckBox.Checked = false;

                        // A checkbox is shown only when its calculation type is AllowOvertime; any
                        // other value hides it, and its section stays collapsed because it was
                        // just unchecked.
                        if (CurrentOnCalculationType == OvertimeCalculationType.AllowOvertime)
                        {
                            CurrentOnCheckBox.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            CurrentOnCheckBox.Visibility = ViewStates.Gone;
                        }

                        if (CurrentOffCalculationType == OvertimeCalculationType.AllowOvertime)
                        {
                            CurrentOffCheckBox.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            CurrentOffCheckBox.Visibility = ViewStates.Gone;
                        }

                        // Shows either the scheduled form or the no-schedule layout and stores the
                        // choice in CurrentHaveSchedule, which selects the submit branch.
                        if (HaveSchedule == true)
                        {
                            this.CurrentHaveSchedule = true;
                            CurrentMainForm.Visibility = ViewStates.Visible;
                            CurrentNOSchedule.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            this.CurrentHaveSchedule = false;
                            CurrentMainForm.Visibility = ViewStates.Gone;
                            CurrentNOSchedule.Visibility = ViewStates.Visible;
                        }

                        // Clears any start time picked for an earlier date. SyncTime then shows
                        // "00:00", the HH:mm form of DateTime.MinValue.
                        this.CurrentStartTime = DateTime.MinValue;
                        this.SyncTime(this.View);
                    }
                });
            }
        }

        /// <summary>
        /// Opens the date picker seeded with the current date. The callback stores the new date and
        /// calls SyncDate, which relabels the button and starts a new roster load.
        /// </summary>
        void BtnOvertimeRequestDate_Click(object sender, EventArgs e)
        {
            FragmentDatePicker CurrentPicker = FragmentDatePicker.NewInstance(delegate (DateTime oDateTime)
            {
                this.CurrentDateRequested = oDateTime;
                this.SyncDate(this.View);
            });

            CurrentPicker.CurrentDate = this.CurrentDateRequested;
            CurrentPicker.Show(FragmentManager, string.Empty);
        }

        /// <summary>
        /// Shows the date on the button as a two-digit day, abbreviated month name and four-digit
        /// year, then requests the roster for that date. Each call starts a separate load, and its
        /// response is handled by RosterLoadCompleted.
        /// </summary>
        void SyncDate(View CurrentView)
        {
            Button CurrentButton = CurrentView.FindViewById<Button>(Resource.Id.BtnOTDate);
            CurrentButton.Text = CurrentDateRequested.ToString("dd MMM yyyy");

            CurrentService.RosterLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), this.SetServerDate(this.CurrentDateRequested));
        }

        /// <summary>
        /// Shows the start time in 24-hour HH:mm form; for example, 18:05 stays 18:05 and 6:05 PM
        /// also shows as 18:05.
        /// </summary>
        void SyncTime(View CurrentView)
        {
            Button CurrentButton = CurrentView.FindViewById<Button>(Resource.Id.BtnOTStartTime);
            CurrentButton.Text = CurrentStartTime.ToString("HH:mm");
        }
    }
}
