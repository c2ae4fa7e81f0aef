/*
 * Shows an employee's roster for a chosen date range in an Android fragment, fetching data from a
 * remote service in two steps. When the view is created, the fragment subscribes to both service
 * completion events, requests the employee list and wires the date and action buttons. The
 * employee list fills a spinner. The view button then sends the selected employee's Id and the two
 * stored dates, compressed, and the second completion handler fills the list view and collapses
 * the filter header into a summary button. Both handlers expect a DataSet whose first table passes
 * ValidateErrorTable and whose second table holds the rows.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using System.Data;
using Android.Content;
using Android.Views.Animations;
using System.ServiceModel;

namespace MivaDex
{
    /// <summary>
    /// Relies on BaseFragment for CurrentService, CurrentCredential, the progress dialog, message
    /// display, Reload and ValidateErrorTable.
    /// </summary>
    public class FragmentRosterInformation : BaseFragment
    {
        /// <summary>
        /// Inclusive range of the roster request, both starting at today's date; changed only
        /// through the date picker callbacks and read by the validation, the request row and the
        /// summary button text.
        /// </summary>
        public DateTime CurrentStartDate = DateTime.Today;
        public DateTime CurrentEndDate = DateTime.Today;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// When no service exists, only Reload is called, and the returned view gets no event
        /// handlers or button wiring; otherwise everything below is set up on the freshly inflated
        /// view.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            var view = inflater.Inflate(Resource.Layout.FragmentRosterInformation, container, false);

            // Do Event Handling
            if (CurrentService == null) { Reload(); } else
            {
                // Reregister event handler
                CurrentService.RosterInformationLoadCompleted -= CurrentService_RosterInformationLoadCompleted;
                // Removing before adding keeps a single subscription when OnCreateView runs again
                // for the same fragment instance; a doubled subscription would run the handler
                // twice per response.
                CurrentService.RosterInformationLoadCompleted += CurrentService_RosterInformationLoadCompleted;

                // Reregister event handler
                CurrentService.RosterInformationEmployeeTransactionRequestListLoadCompleted -= CurrentService_RosterInformationEmployeeTransactionRequestListLoadCompleted;
                CurrentService.RosterInformationEmployeeTransactionRequestListLoadCompleted += CurrentService_RosterInformationEmployeeTransactionRequestListLoadCompleted;

                // Get data from server
                CurrentService.RosterInformationEmployeeTransactionRequestListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));

                // The dialog is closed by
                // CurrentService_RosterInformationEmployeeTransactionRequestListLoadCompleted, on
                // success and on error alike.
                ShowProgressDialog(Resources.GetText(Resource.String.ProgressMessage));

                var btnRosterInformationStartDate = view.FindViewById<Button>(Resource.Id.btnRosterInformationStartDate);
                var btnRosterInformationEndDate = view.FindViewById<Button>(Resource.Id.btnRosterInformationEndDate);
                var btnRosterInformationView = view.FindViewById<Button>(Resource.Id.btnRosterInformationView);
                var btnRosterInformationShow = view.FindViewById<Button>(Resource.Id.btnRosterInformationShow);

                // Add event handler to respond to click event
                btnRosterInformationStartDate.Click -= BtnRosterInformationStartDate_Click;
                // The buttons come from a fresh inflate, so the removal finds nothing here; adding
                // once is what matters.
                btnRosterInformationStartDate.Click += BtnRosterInformationStartDate_Click;

                btnRosterInformationEndDate.Click -= BtnRosterInformationEndDate_Click;
                btnRosterInformationEndDate.Click += BtnRosterInformationEndDate_Click;

                btnRosterInformationView.Click -= btnRosterInformationView_Click;
                btnRosterInformationView.Click += btnRosterInformationView_Click;

                btnRosterInformationShow.Click -= BtnRosterInformationShow_Click;
                btnRosterInformationShow.Click += BtnRosterInformationShow_Click;

                // The inflated view is passed in because the fragment's View property is not yet
                // set while OnCreateView is running.
                SyncDate(view);
            }

            return view;
        }

        /// <summary>
        /// Fills the employee spinner. Until this runs successfully the spinner has no selection,
        /// so the view button does nothing. On a server error it shows a message and leaves the
        /// spinner empty.
        /// </summary>
        void CurrentService_RosterInformationEmployeeTransactionRequestListLoadCompleted(object sender, RosterInformationEmployeeTransactionRequestListLoadCompletedEventArgs e)
        {
            // Close progress dialog after receiving response
            HideProgressDialog();

            // Check error from server
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.ConnectionErrorMessage));
                return;
            }

            // Get and parse object on the UI thread if Activity still active
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    // Decompress object, change to expected data type, and check for null object
                    var oDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (oDataSet == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.ObjectNullErrorMessage));
                        return;
                    }

                    // Rows in table 1 are read only when ValidateErrorTable accepts table 0.
                    if (ValidateErrorTable(oDataSet.Tables[0]))
                    {
                        var lstEmployeeTransaction = new List<EmployeeTransaction>();
                        foreach (DataRow oRowView in oDataSet.Tables[1].Rows)
                        {
                            var oEmployeeTransaction = new EmployeeTransaction();

                            // A DBNull column leaves the matching property at its default instead
                            // of being converted.
                            if (oRowView["Id"] != DBNull.Value) { oEmployeeTransaction.Id = BaseSharedLibrary.ConvertGuid(oRowView["Id"]); }
                            if (oRowView["Fullname"] != DBNull.Value) { oEmployeeTransaction.Fullname = BaseSharedLibrary.ConvertString(oRowView["Fullname"]); }

                            lstEmployeeTransaction.Add(oEmployeeTransaction);
                        }

                        var spnRosterInformationEmployeeTransaction = View.FindViewById<Spinner>(Resource.Id.spnRosterInformationEmployeeTransaction);

                        // The server's row order becomes the spinner order, so the first employee
                        // returned is the one selected by default.
                        var oAdapterEmployeeTransaction = new ArrayAdapter(View.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, lstEmployeeTransaction);
                        oAdapterEmployeeTransaction.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        spnRosterInformationEmployeeTransaction.Adapter = oAdapterEmployeeTransaction;
                    }
                });
            }
        }

        /// <summary>
        /// Reverses the collapse done after a roster load: the filter header fades back in and the
        /// summary button is hidden until the next load.
        /// </summary>
        private void BtnRosterInformationShow_Click(object sender, EventArgs e)
        {
            var btnRosterInformationShow = View.FindViewById<Button>(Resource.Id.btnRosterInformationShow);
            var tblRosterInformationHeader = View.FindViewById<LinearLayout>(Resource.Id.LayoutRosterInformationHeader);

            // Change and choreographed layout components
            tblRosterInformationHeader.Visibility = ViewStates.Visible;
            var animFadeIn = AnimationUtils.LoadAnimation(View.Context, Resource.Animation.FadeIn);
            tblRosterInformationHeader.StartAnimation(animFadeIn);

            btnRosterInformationShow.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Receives the answer to the request sent by btnRosterInformationView_Click and applies
        /// the same error and null checks as the employee list handler before reading rows.
        /// </summary>
        void CurrentService_RosterInformationLoadCompleted(object sender, RosterInformationLoadCompletedEventArgs e)
        {
            // Close progress dialog after receiving response
            HideProgressDialog();

            // Check error from server
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.ConnectionErrorMessage));
                return;
            }

            // Get and parse object on the UI thread if Activity still active
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    // Decompress object, change to expected data type, and check for null object
                    var oDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (oDataSet == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.ObjectNullErrorMessage));
                        return;
                    }

                    if (ValidateErrorTable(oDataSet.Tables[0]))
                    {
                        var lstRosterInformation = new List<RosterInformation>();
                        foreach (DataRow oDataRow in oDataSet.Tables[1].Rows)
                        {
                            var oRosterInformation = new RosterInformation();

                            // Each column is copied only when not DBNull, so missing values keep
                            // RosterInformation's defaults; LateIn and EarlyOut go through
                            // ConvertInt, Date through ConvertDateTime, the rest through
                            // ConvertString.
                            if (oDataRow["Date"] != System.DBNull.Value) { oRosterInformation.Date = BaseSharedLibrary.ConvertDateTime(oDataRow["Date"]); }
                            if (oDataRow["WorkingShiftInfo"] != System.DBNull.Value) { oRosterInformation.WorkingShiftInfo = BaseSharedLibrary.ConvertString(oDataRow["WorkingShiftInfo"]); }
                            if (oDataRow["AttendanceInfo"] != System.DBNull.Value) { oRosterInformation.AttendanceInfo = BaseSharedLibrary.ConvertString(oDataRow["AttendanceInfo"]); }
                            if (oDataRow["PermitLeaveInfo"] != System.DBNull.Value) { oRosterInformation.PermitLeaveInfo = BaseSharedLibrary.ConvertString(oDataRow["PermitLeaveInfo"]); }
                            if (oDataRow["OvertimeInfo"] != System.DBNull.Value) { oRosterInformation.OvertimeInfo = BaseSharedLibrary.ConvertString(oDataRow["OvertimeInfo"]); }
                            if (oDataRow["AttendanceColor"] != System.DBNull.Value) { oRosterInformation.AttendanceColor = BaseSharedLibrary.ConvertString(oDataRow["AttendanceColor"]); }
                            if (oDataRow["PermitLeaveColor"] != System.DBNull.Value) { oRosterInformation.PermitLeaveColor = BaseSharedLibrary.ConvertString(oDataRow["PermitLeaveColor"]); }
                            if (oDataRow["LateIn"] != System.DBNull.Value) { oRosterInformation.LateIn = BaseSharedLibrary.ConvertInt(oDataRow["LateIn"]); }
                            if (oDataRow["EarlyOut"] != System.DBNull.Value) { oRosterInformation.EarlyOut = BaseSharedLibrary.ConvertInt(oDataRow["EarlyOut"]); }
                            
                            lstRosterInformation.Add(oRosterInformation);
                            
                        }

                        var spnRosterInformationEmployeeTransaction = View.FindViewById<Spinner>(Resource.Id.spnRosterInformationEmployeeTransaction);
                        // The spinner is read again here rather than remembered at request time,
                        // so the label names whoever is selected when the answer arrives.
                        var oEmployeeTransaction = BaseSharedLibrary.Cast(spnRosterInformationEmployeeTransaction.SelectedItem) as EmployeeTransaction;
                        var btnRosterInformationShow = View.FindViewById<Button>(Resource.Id.btnRosterInformationShow);
                        // The label puts the name on one line and the range on the next, each date
                        // as two-digit day, abbreviated month and four-digit year, matching the
                        // date buttons.
                        btnRosterInformationShow.Text = string.Format("{0}\r\n{1} - {2}", oEmployeeTransaction.Fullname, CurrentStartDate.ToString("dd MMM yyyy"), CurrentEndDate.ToString("dd MMM yyyy"));



                        var tblRosterInformationHeader = View.FindViewById<LinearLayout>(Resource.Id.LayoutRosterInformationHeader);
                        var animFadeOut = AnimationUtils.LoadAnimation(View.Context, Resource.Animation.FadeOut);
                        
                        tblRosterInformationHeader.StartAnimation(animFadeOut);
                        // When the fade-out ends the header leaves the layout and the summary
                        // button takes its place, so only the list and that button stay visible
                        // until the button is tapped.
                        animFadeOut.AnimationEnd += (object animSender, Android.Views.Animations.Animation.AnimationEndEventArgs o) => 
                        {
                            tblRosterInformationHeader.Visibility = ViewStates.Gone;
                            btnRosterInformationShow.Visibility = ViewStates.Visible;
                        };

                        var lvRosterInformation = View.FindViewById<ListView>(Resource.Id.lstRosterInformation);
                        // Assigning a new adapter replaces the rows of any earlier load.
                        var oAdapter = new AdapterRosterInformation(View.Context, lstRosterInformation);
                        lvRosterInformation.Adapter = oAdapter;
                        
                    }
                });
            }
        }

        /// <summary>
        /// Checks run in order: an employee must be selected, the start may not be after the end,
        /// and the range may cover at most 31 days counting both ends.
        /// </summary>
        private void btnRosterInformationView_Click(object sender, EventArgs e)
        {
            var spnRosterInformationEmployeeTransaction = View.FindViewById<Spinner>(Resource.Id.spnRosterInformationEmployeeTransaction);
            // The Id of the selected employee goes into the request. Nothing is sent while the
            // employee list has not loaded, so no item is selected.
            var oEmployeeTransaction = BaseSharedLibrary.Cast(spnRosterInformationEmployeeTransaction.SelectedItem) as EmployeeTransaction;
            if (oEmployeeTransaction == null)
            {
                return;
            }

            if (CurrentStartDate > CurrentEndDate)
            {
                ShowMessage(Resources.GetText(Resource.String.DateTimeMoreError));
                return;
            }

            var oTimeSpan = CurrentEndDate.Subtract(CurrentStartDate);
            // Adding one counts both end days: dates 30 days apart give 31 and pass, dates 31 days
            // apart give 32 and are rejected.
            if (oTimeSpan.TotalDays + 1 > 31)
            {
                ShowMessage(Resources.GetText(Resource.String.RostermaxdayValidation));
                return;
            }

            // Create new data table
            var oDataTable = new DataTable();

            // The column names form the request the service reads; the single row holds the
            // selected employee's Id and both dates.
            oDataTable.Columns.Add("EmployeeTransactionId");
            oDataTable.Columns.Add("StartDate", typeof(DateTime));
            oDataTable.Columns.Add("EndDate", typeof(DateTime));

            var oDataRow = oDataTable.NewRow();
            oDataRow["EmployeeTransactionId"] = oEmployeeTransaction.Id;
            oDataRow["StartDate"] = CurrentStartDate;
            oDataRow["EndDate"] = CurrentEndDate;
            oDataTable.Rows.Add(oDataRow);

            // Get data from server
            ShowProgressDialog(Resources.GetText(Resource.String.ProgressMessage));
            // The result arrives through CurrentService_RosterInformationLoadCompleted, subscribed
            // in OnCreateView, which also closes this dialog.
            CurrentService.RosterInformationLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(oDataTable));
        }

        private void BtnRosterInformationEndDate_Click(object sender, EventArgs e)
        {
            // The callback stores the picked date and refreshes both button labels; no range check
            // happens here, so an end before the start is only caught when the view button is
            // pressed.
            var oFragmentDatePicker = FragmentDatePicker.NewInstance((oDateTime) =>
            {
                CurrentEndDate = oDateTime;
                SyncDate(View);
            });

            // The picker opens on the currently stored end date rather than today.
            oFragmentDatePicker.CurrentDate = CurrentEndDate;
            oFragmentDatePicker.Show(FragmentManager, string.Empty);
        }

        private void BtnRosterInformationStartDate_Click(object sender, EventArgs e)
        {
            var oFragmentDatePicker = FragmentDatePicker.NewInstance((oDateTime) =>
            {
                CurrentStartDate = oDateTime;
                SyncDate(View);
            });

            // The picker opens on the currently stored start date rather than today.
            oFragmentDatePicker.CurrentDate = CurrentStartDate;
            oFragmentDatePicker.Show(FragmentManager, string.Empty);
        }

        /// <summary>
        /// Writes both stored dates onto their buttons; called after each pick and once when the
        /// view is created.
        /// </summary>
        private void SyncDate(View CurrentView)
        {
            var btnRosterInformationStartDate = CurrentView.FindViewById<Button>(Resource.Id.btnRosterInformationStartDate);
            var btnRosterInformationEndDate = CurrentView.FindViewById<Button>(Resource.Id.btnRosterInformationEndDate);
            btnRosterInformationStartDate.Text = CurrentStartDate.ToString("dd MMM yyyy");
            btnRosterInformationEndDate.Text = CurrentEndDate.ToString("dd MMM yyyy");
        }
    }
}
