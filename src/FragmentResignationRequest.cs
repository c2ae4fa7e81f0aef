/*
 * Collects and submits a resignation request. OnCreateView subscribes to two service events,
 * starts loading the resignation types, and wires the date and submit buttons. The type-list
 * handler fills the spinner with a placeholder followed by the server's types. The submit handler
 * checks the type and note, then sends a one-row table with the credential. The request handler
 * reads the transaction row, shows a summary built by TransactionSuccessMessage and resets the
 * form. CurrentDateRequested is the state shared by the date picker, SyncDate and the submit.
 */
using Android.OS;
using Android.Views;
using System;
using System.Data;
using System.Collections.Generic;
using Android.Widget;

namespace MivaDex
{
    /// <summary>
    /// Lets the user choose a resignation type, a resignation date and a note, and submit them.
    /// The chosen date is kept in CurrentDateRequested, which starts at today.
    /// </summary>
    public class FragmentResignationRequest : BaseFragment
    {
        /// <summary>
        /// Set when the fragment object is constructed, so a picked date survives a view recreation
        /// of the same instance. It is reset to today only after a successful submit.
        /// </summary>
        public DateTime CurrentDateRequested = DateTime.Today;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var CurrentView = inflater.Inflate(Resource.Layout.FragmentResignationRequest, container, false);

            // With no service the fragment reloads instead of wiring handlers.
            if (CurrentService == null)
            {
                Reload();
            }
            else
            {
                // Each event is unsubscribed before it is subscribed, so a recreated view leaves
                // exactly one handler per event.
                CurrentService.ResignationTypeListLoadCompleted -= CurrentService_ResignationTypeListLoadCompleted;
                CurrentService.ResignationTypeListLoadCompleted += CurrentService_ResignationTypeListLoadCompleted;
                CurrentService.ResignationRequestCompleted -= CurrentService_ResignationRequestCompleted;
                CurrentService.ResignationRequestCompleted += CurrentService_ResignationRequestCompleted;

                // The type list is requested every time the view is created. Until it arrives the
                // spinner has no adapter, and a submit in that window is rejected as having no
                // type chosen.
                CurrentService.ResignationTypeListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));
                ShowProgressDialog(Resources.GetText(Resource.String.loadingdata));

                Button BtnResignationRequestDate = CurrentView.FindViewById<Button>(Resource.Id.BtnResignationRequestDate);
                BtnResignationRequestDate.Click -= BtnResignationRequestDate_Click;
                BtnResignationRequestDate.Click += BtnResignationRequestDate_Click;

                // The button label is set from CurrentDateRequested right away, before the user
                // picks anything.
                SyncDate(CurrentView);

                Button BtnResignationRequestSubmit = CurrentView.FindViewById<Button>(Resource.Id.BtnResignationRequestSubmit);
                BtnResignationRequestSubmit.Click -= BtnResignationRequestSubmit_Click;
                BtnResignationRequestSubmit.Click += BtnResignationRequestSubmit_Click;
            }

            return CurrentView;
        }

        void CurrentService_ResignationRequestCompleted(object sender, ResignationRequestCompletedEventArgs e)
        {
            // Hidden first, so the dialog opened by the submit also closes on the service-error
            // path.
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
                            // Table 0 carries the service's error status and table 1 row 0 the
                            // transaction result.
                            if (ValidateErrorTable(oDataSet.Tables[0]))
                            {
                                // A reply with no second table, or with an empty one, is reported
                                // as an empty response instead of reading Rows[0], which would
                                // throw.
                                if (oDataSet.Tables.Count < 2 || oDataSet.Tables[1].Rows.Count == 0)
                                {
                                    ShowMessage(Resources.GetText(Resource.String.null_response));
                                    return;
                                }

                                DataRow oRow = oDataSet.Tables[1].Rows[0];

                                string TransactionSummary = string.Empty;
                                string TransactionNo = string.Empty;
                                string Status = string.Empty;
                                // NextApproval shows "-" when the server returns null, as in the
                                // other request screens.
                                string NextApproval = "-";

                                // Each column is read only when it is not DBNull, so a null field
                                // keeps its initial value. An empty string leaves
                                // TransactionSummary, TransactionNo and Status blank in the
                                // summary.
                                if (oRow["TransactionSummary"] != DBNull.Value)
                                {
                                    TransactionSummary = BaseSharedLibrary.ConvertString(oRow["TransactionSummary"]);
                                }

                                if (oRow["TransactionNo"] != DBNull.Value)
                                {
                                    TransactionNo = BaseSharedLibrary.ConvertString(oRow["TransactionNo"]);
                                }

                                if (oRow["Status"] != DBNull.Value)
                                {
                                    Status = BaseSharedLibrary.ConvertString(oRow["Status"]);
                                }

                                if (oRow["NextApproval"] != DBNull.Value)
                                {
                                    NextApproval = BaseSharedLibrary.ConvertString(oRow["NextApproval"]);
                                }

                                // TransactionSuccessMessage combines the four values into the body
                                // shown under the transaction_success title.
                                string SuccessMessage = TransactionSuccessMessage(TransactionSummary, TransactionNo, Status, NextApproval);

                                Spinner CmbResignationType = View.FindViewById<Spinner>(Resource.Id.CmbResignationType);
                                EditText TxtResignationRequestNote = View.FindViewById<EditText>(Resource.Id.TxtResignationRequestNote);

                                // The message is shown before the form is reset, and the reset
                                // happens only on this success path. After an error or an empty
                                // reply, the user's type, note and date stay in place for another
                                // try.
                                ShowMessage(Resources.GetText(Resource.String.transaction_success), SuccessMessage);

                                // After a successful submit the form resets: the placeholder
                                // type, an empty note and today's date.
                                CmbResignationType.SetSelection(0);
                                TxtResignationRequestNote.Text = string.Empty;
                                // Today is taken at reset time rather than from the field's first
                                // value. SyncDate gets View because CurrentView belongs to
                                // OnCreateView.
                                CurrentDateRequested = DateTime.Today;
                                SyncDate(View);
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// The type is checked first, then the note. Only one message is shown per tap.
        /// </summary>
        void BtnResignationRequestSubmit_Click(object sender, EventArgs e)
        {
            Spinner CmbResignationType = View.FindViewById<Spinner>(Resource.Id.CmbResignationType);
            EditText TxtResignationRequestNote = View.FindViewById<EditText>(Resource.Id.TxtResignationRequestNote);

            // Cast returns null when the spinner has no adapter yet, because SelectedItem is then
            // null, or when the item is not a wrapped .NET object. The placeholder has Guid.Empty.
            // In all three cases the user is asked to choose a type.
            ResignationType oResignationType = BaseSharedLibrary.Cast(CmbResignationType.SelectedItem) as ResignationType;
            if (oResignationType == null || oResignationType.Id == Guid.Empty)
            {
                ShowMessage(string.Format(Resources.GetText(Resource.String.please_fill), Resources.GetText(Resource.String.ResignationType)));
            }
            else if (TxtResignationRequestNote.Text == string.Empty)
            {
                // The note is compared with the empty string exactly, so a note of only spaces
                // counts as filled.
                ShowMessage(string.Format(Resources.GetText(Resource.String.please_fill), Resources.GetText(Resource.String.Note)));
            }
            else
            {
                // Request goes to the server as a one-row compressed DataTable with
                // ResignationTypeId, Date and Note columns.
                DataTable oDataTable = new DataTable();

                oDataTable.Columns.Add("ResignationTypeId");
                // The column is typed as DateTime so that WriteCompressed writes it without a
                // zone. A day picked at midnight then reaches the server as the same clock time on
                // the same day, whatever the phone's zone.
                oDataTable.Columns.Add("Date", typeof(DateTime));
                oDataTable.Columns.Add("Note");

                DataRow oRow = oDataTable.NewRow();

                // The Id comes from the selected ResignationType, which the check above has
                // already ensured is not the placeholder.
                oRow["ResignationTypeId"] = oResignationType.Id;
                oRow["Date"] = CurrentDateRequested;
                oRow["Note"] = TxtResignationRequestNote.Text;

                oDataTable.Rows.Add(oRow);

                // Dialog is hidden in ResignationRequestCompleted, which runs on both success and
                // error.
                ShowProgressDialog(Resources.GetText(Resource.String.sending));
                // The credential is generated at send time, so it carries the session and language
                // current at that moment.
                CurrentService.ResignationRequestAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(oDataTable));
            }
        }

        void CurrentService_ResignationTypeListLoadCompleted(object sender, ResignationTypeListLoadCompletedEventArgs e)
        {
            // Hidden first, so the loading dialog from OnCreateView closes whether or not the load
            // failed.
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
                                // Placeholder stays at position 0 before the server rows, so
                                // SetSelection(0) after submit and the Guid.Empty check both
                                // depend on it.
                                List<ResignationType> ResignationTypeList = new List<ResignationType>();

                                ResignationType oResignationTypeDefault = new ResignationType();
                                oResignationTypeDefault.Id = Guid.Empty;
                                oResignationTypeDefault.Name = string.Format(Resources.GetText(Resource.String.please_select), Resources.GetText(Resource.String.ResignationType));
                                ResignationTypeList.Insert(0, oResignationTypeDefault);

                                // Server rows follow the placeholder in the order they arrive. A
                                // row with a null Id or Name leaves that property as the new
                                // ResignationType had it.
                                foreach (DataRow oRow in oDataSet.Tables[1].Rows)
                                {
                                    ResignationType oResignationType = new ResignationType();

                                    if (oRow["Id"] != DBNull.Value)
                                    {
                                        oResignationType.Id = BaseSharedLibrary.ConvertGuid(oRow["Id"]);
                                    }

                                    if (oRow["Name"] != DBNull.Value)
                                    {
                                        oResignationType.Name = BaseSharedLibrary.ConvertString(oRow["Name"]);
                                    }

                                    ResignationTypeList.Add(oResignationType);
                                }

                                // A new adapter replaces any earlier one, so loading again never
                                // duplicates entries, and the selection starts at position 0, the
                                // placeholder.
                                Spinner CmbResignationType = View.FindViewById<Spinner>(Resource.Id.CmbResignationType);
                                ArrayAdapter oAdapter = new ArrayAdapter(View.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, ResignationTypeList);
                                oAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                                CmbResignationType.Adapter = oAdapter;
                            }
                        }
                    });
                }
            }
        }

        void BtnResignationRequestDate_Click(object sender, EventArgs e)
        {
            // Picking a date stores it and calls SyncDate, which updates the button label.
            FragmentDatePicker DatePicker = FragmentDatePicker.NewInstance((DateTime oDateTime) =>
            {
                CurrentDateRequested = oDateTime;
                SyncDate(View);
            });
            // The picker opens on the stored date rather than on today, so reopening it shows the
            // last pick.
            DatePicker.CurrentDate = CurrentDateRequested;
            DatePicker.Show(FragmentManager, string.Empty);
        }

        /// <summary>
        /// Shows CurrentDateRequested on the date button, e.g. "05 Mar 2024".
        /// </summary>
        void SyncDate(View CurrentView)
        {
            Button BtnResignationRequestDate = CurrentView.FindViewById<Button>(Resource.Id.BtnResignationRequestDate);
            // MMM takes the month abbreviation from the thread's current culture, so the label
            // follows whichever culture is in effect when SyncDate runs.
            BtnResignationRequestDate.Text = CurrentDateRequested.ToString("dd MMM yyyy");
        }
    }
}
