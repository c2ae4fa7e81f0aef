/*
 * Drives a leave and permit request form: it loads the available request codes, lets the user pick
 * dates, times and notes, and submits one request to the remote service. The six DateTime fields
 * hold the form's state: the pickers write them, SyncDate and SyncTime copy them onto the buttons,
 * and submit reads them. Every service call is asynchronous and answers through a Completed event.
 * Each handler checks e.Error, decompresses the result into a DataSet, checks Tables[0] with
 * ValidateErrorTable and reads its data from Tables[1]. Changing the start date reloads the
 * roster, and the roster's duty on and off times are copied into the out and in times when a code
 * with DurationType.Range is chosen.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MivaDex
{
	/// <summary>
	/// The view lookups in the handlers go through Fragment.View, so they depend on OnCreateView
	/// having returned the inflated layout.
	/// </summary>
	public class FragmentPermitLeaveRequest : BaseFragment
	{
		/// <summary>
		/// Start date of the request, shown on the date button and used for the roster lookup;
		/// reset to today after a successful submit.
		/// </summary>
		public DateTime CurrentDateRequested = DateTime.Today;
		/// <summary>
		/// End date, used only when the range type is Range; for Single the submit sends the start
		/// date as EndDate instead.
		/// </summary>
		public DateTime CurrentEndDateRequested = DateTime.Today;
		/// <summary>
		/// Duty on and off times come only from the roster response; they are not shown directly
		/// and are copied into the out and in times when a Range-duration code is selected.
		/// </summary>
		public DateTime CurrentDutyOnTime = DateTime.MinValue;
		public DateTime CurrentDutyOffTime = DateTime.MinValue;
		/// <summary>
		/// Actual out and in times are sent as PermitLeaveOut and PermitLeaveIn. DateTime.MinValue
		/// has a midnight time part, so SyncTime shows it as "00:00".
		/// </summary>
		public DateTime CurrentActualOutTime = DateTime.MinValue;
		public DateTime CurrentActualInTime = DateTime.MinValue;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		/// <summary>
		/// Returns the inflated layout in both branches, but without a service it only calls Reload
		/// and wires no handlers or lists. Each event is detached before it is attached because
		/// removing a handler that is not attached does nothing, so a handler never runs twice when
		/// the view is created again against the same service.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View CurrentView = inflater.Inflate(Resource.Layout.FragmentPermitLeaveRequest, container, false);

			if (CurrentService == null)
			{
				this.Reload();
			}
			else
			{
				CurrentService.RosterLoadCompleted -= CurrentService_RosterLoadCompleted;
				CurrentService.RosterLoadCompleted += CurrentService_RosterLoadCompleted;

				CurrentService.PermitLeaveCodeListLoadCompleted -= CurrentService_PermitLeaveCodeListLoadCompleted;
				CurrentService.PermitLeaveCodeListLoadCompleted += CurrentService_PermitLeaveCodeListLoadCompleted;

				CurrentService.PermitLeaveRequestCompleted -= CurrentService_PermitLeaveRequestCompleted;
				CurrentService.PermitLeaveRequestCompleted += CurrentService_PermitLeaveRequestCompleted;

				CurrentService.LeaveBalanceLoadCompleted -= CurrentService_LeaveBalanceLoadCompleted;
				CurrentService.LeaveBalanceLoadCompleted += CurrentService_LeaveBalanceLoadCompleted;

				// get attendance type and limitation
				CurrentService.PermitLeaveCodeListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));
				// The progress dialog stays up until
				// CurrentService_PermitLeaveCodeListLoadCompleted hides it, whether that call
				// succeeds or fails.
				ShowProgressDialog(Resources.GetText(Resource.String.downloading));

				Button btnPermitLeaveRequestDate = CurrentView.FindViewById<Button>(Resource.Id.btnPermitLeaveRequestDate);
				btnPermitLeaveRequestDate.Click -= BtnPermitLeaveRequestDate_Click;
				btnPermitLeaveRequestDate.Click += BtnPermitLeaveRequestDate_Click;

				// setting range type
				Spinner cmbPermitLeaveRequestRangeType = CurrentView.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestRangeType);
			
				cmbPermitLeaveRequestRangeType.ItemSelected -= CmbPermitLeaveRequestRangeType_ItemSelected;
				cmbPermitLeaveRequestRangeType.ItemSelected += CmbPermitLeaveRequestRangeType_ItemSelected;

				// The range spinner is filled from the RangeType enum, and SetRangeType and the
				// submit compare the selected item's Id against (int)RangeType.Range and
				// (int)RangeType.Single.
				List<DataEnum> l_RangeType = GetDataEnumList<RangeType>();
				ArrayAdapter ArrayAdapterPermitLeaveRequestRangeType = new ArrayAdapter(CurrentView.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, l_RangeType);
				ArrayAdapterPermitLeaveRequestRangeType.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
				cmbPermitLeaveRequestRangeType.Adapter = ArrayAdapterPermitLeaveRequestRangeType;

				// setting end date
				Button btnPermitLeaveRequestEndDate = CurrentView.FindViewById<Button>(Resource.Id.btnPermitLeaveRequestEndDate);
				btnPermitLeaveRequestEndDate.Click -= BtnPermitLeaveRequestEndDate_Click;
				btnPermitLeaveRequestEndDate.Click += BtnPermitLeaveRequestEndDate_Click;

				// setting out and in time
				Button btnPermitLeaveRequestOutTime = CurrentView.FindViewById<Button>(Resource.Id.btnPermitLeaveRequestOutTime);
				btnPermitLeaveRequestOutTime.Click -= BtnPermitLeaveRequestOutTime_Click;
				btnPermitLeaveRequestOutTime.Click += BtnPermitLeaveRequestOutTime_Click;

				Button btnPermitLeaveRequestInTime = CurrentView.FindViewById<Button>(Resource.Id.btnPermitLeaveRequestInTime);
				btnPermitLeaveRequestInTime.Click -= BtnPermitLeaveRequestInTime_Click;
				btnPermitLeaveRequestInTime.Click += BtnPermitLeaveRequestInTime_Click;

				// CurrentView is passed explicitly because Fragment.View is not yet set while
				// OnCreateView runs. SyncDate also starts the first roster load, for today's date.
				SyncDate(CurrentView);
				SyncTime(CurrentView);

				// set requst action
				Button btnPermitLeaveRequestSubmit = CurrentView.FindViewById<Button>(Resource.Id.btnPermitLeaveRequestSubmit);
				btnPermitLeaveRequestSubmit.Click -= BtnPermitLeaveRequestSubmit_Click;
				btnPermitLeaveRequestSubmit.Click += BtnPermitLeaveRequestSubmit_Click;

				// code changes
				Spinner cmbPermitLeaveRequestPermitLeaveCode = CurrentView.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestPermitLeaveCode);
				cmbPermitLeaveRequestPermitLeaveCode.ItemSelected -= cmbPermitLeaveRequestPermitLeaveCode_ItemSelected;
				cmbPermitLeaveRequestPermitLeaveCode.ItemSelected += cmbPermitLeaveRequestPermitLeaveCode_ItemSelected;
			}

			return CurrentView;
		}

		/// <summary>
		/// Also runs when SetRangeVisible or the submit reset moves the spinner with SetSelection.
		/// </summary>
		private void CmbPermitLeaveRequestRangeType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			this.SetRangeType();
		}

		/// <summary>
		/// Shows the end-date row and relabels the first date as the start date only when the
		/// selected item's Id is Range; a null selection or any other range type hides the row.
		/// CurrentEndDateRequested keeps its value while the row is hidden.
		/// </summary>
		private void SetRangeType()
		{
			LinearLayout llPermitLeaveEndDate = View.FindViewById<LinearLayout>(Resource.Id.llPermitLeaveEndDate);
			TextView lblPermitLeaveRequestDate = View.FindViewById<TextView>(Resource.Id.lblPermitLeaveRequestDate);

			DataEnum CurrentPermitLeaveRequestRangeType = BaseSharedLibrary.Cast(View.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestRangeType).SelectedItem) as DataEnum;

			if (CurrentPermitLeaveRequestRangeType != null && CurrentPermitLeaveRequestRangeType.Id == (int)RangeType.Range)
			{
				llPermitLeaveEndDate.Visibility = ViewStates.Visible;
				lblPermitLeaveRequestDate.Text = Resources.GetText(Resource.String.txt_start_date);
			}
			else
			{
				llPermitLeaveEndDate.Visibility = ViewStates.Gone;
				lblPermitLeaveRequestDate.Text = Resources.GetText(Resource.String.txt_date);
			}
		}

		/// <summary>
		/// No progress dialog is shown for this call, so none is hidden here. The UI work runs
		/// through RunOnUiThread, and when Activity is null the fragment is detached and the result
		/// is dropped.
		/// </summary>
		private void CurrentService_LeaveBalanceLoadCompleted(object sender, LeaveBalanceLoadCompletedEventArgs e)
		{
			if (e.Error != null && e.Error.Message != string.Empty)
			{
				this.ShowMessage(Resources.GetText(Resource.String.error_connect_server));
			}
			else
			{
				if (Activity != null)
				{
					Activity.RunOnUiThread(() =>
					{
						// The as cast gives null for anything that is not a DataSet, which is
						// reported as a processing error instead of throwing.
						DataSet DecompressedObject = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
						if (DecompressedObject == null)
						{
							ShowMessage(Resources.GetText(Resource.String.error_process));
						}
						else
						{
							if (ValidateErrorTable(DecompressedObject.Tables[0]) == true)
							{
								// Only the first row of Tables[1] is read. Each of the five
								// balance labels falls back to "0" when its column is DBNull.
								DataRow Row = DecompressedObject.Tables[1].Rows[0];

								TextView lblPermitLeaveLeaveBalanceName = View.FindViewById<TextView>(Resource.Id.lblPermitLeaveLeaveBalanceName);
								TextView lblPermitLeaveLeaveBalanceDebt = View.FindViewById<TextView>(Resource.Id.lblPermitLeaveLeaveBalanceDebt);
								TextView lblPermitLeaveLeaveBalanceEmerge = View.FindViewById<TextView>(Resource.Id.lblPermitLeaveLeaveBalanceEmerge);
								TextView lblPermitLeaveLeaveBalanceRequest = View.FindViewById<TextView>(Resource.Id.lblPermitLeaveLeaveBalanceRequest);
								TextView lblPermitLeaveLeaveBalanceRemaining = View.FindViewById<TextView>(Resource.Id.lblPermitLeaveLeaveBalanceRemaining);

								if (Row["Name"] != DBNull.Value)
								{
									lblPermitLeaveLeaveBalanceName.Text = BaseSharedLibrary.ConvertString(Row["Name"]);
								}
								else
								{
									lblPermitLeaveLeaveBalanceName.Text = "0";
								}

								if (Row["Debt"] != DBNull.Value)
								{
									lblPermitLeaveLeaveBalanceDebt.Text = BaseSharedLibrary.ConvertString(Row["Debt"]);
								}
								else
								{
									lblPermitLeaveLeaveBalanceDebt.Text = "0";
								}

								if (Row["Emerge"] != DBNull.Value)
								{
									lblPermitLeaveLeaveBalanceEmerge.Text = BaseSharedLibrary.ConvertString(Row["Emerge"]);
								}
								else
								{
									lblPermitLeaveLeaveBalanceEmerge.Text = "0";
								}

								if (Row["Request"] != DBNull.Value)
								{
									lblPermitLeaveLeaveBalanceRequest.Text = BaseSharedLibrary.ConvertString(Row["Request"]);
								}
								else
								{
									lblPermitLeaveLeaveBalanceRequest.Text = "0";
								}

								if (Row["Remaining"] != DBNull.Value)
								{
									lblPermitLeaveLeaveBalanceRemaining.Text = BaseSharedLibrary.ConvertString(Row["Remaining"]);
								}
								else
								{
									lblPermitLeaveLeaveBalanceRemaining.Text = "0";
								}
							}
						}
					});
				}
			}
		}

		/// <summary>
		/// A code selection does three things. It shows or hides the range row from
		/// EnableRangeRequest. It shows the time buttons only for DurationType.Range. It loads and
		/// shows the leave balance only for limited Leave codes with ShowBalance set.
		/// </summary>
		private void cmbPermitLeaveRequestPermitLeaveCode_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			LinearLayout llLeaveBalanceDetail = View.FindViewById<LinearLayout>(Resource.Id.llLeaveBalanceDetail);

			Spinner cmbPermitLeaveRequestPermitLeaveCode = View.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestPermitLeaveCode);

			AttendanceCode CurrentAttendanceCode = BaseSharedLibrary.Cast(cmbPermitLeaveRequestPermitLeaveCode.SelectedItem) as AttendanceCode;

			if (CurrentAttendanceCode != null)
			{				
				this.SetRangeVisible(CurrentAttendanceCode.EnableRangeRequest);
			}

			if (CurrentAttendanceCode != null && CurrentAttendanceCode.DurationType == DurationType.Range)
			{
				// if range type is range, set time by duty on/off
				SetTimeVisible(true);
				// Example: if the last roster gave DutyOn 08:00 and DutyOff 17:00, choosing a
				// Range-duration code sets the out button to 08:00 and the in button to 17:00. Any
				// times the user picked earlier are overwritten on every such selection.
				CurrentActualOutTime = CurrentDutyOnTime;
				CurrentActualInTime = CurrentDutyOffTime;
				SyncTime(View);
			}
			else
			{
				SetTimeVisible(false);
			}

			if (CurrentAttendanceCode.AttendanceType == AttendanceType.Leave && CurrentAttendanceCode.LeaveTypeLimited == true && CurrentAttendanceCode.ShowBalance)
			{
				// The balance query takes a one-row table with LeaveTypeId as its only column,
				// compressed like the other requests. The answer arrives in
				// CurrentService_LeaveBalanceLoadCompleted.
				DataTable dt;
				dt = new DataTable();
				dt.Columns.Add("LeaveTypeId");
				DataRow Row = dt.NewRow();
				Row["LeaveTypeId"] = CurrentAttendanceCode.LeaveTypeId;
				dt.Rows.Add(Row);

				CurrentService.LeaveBalanceLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(dt));

				// The detail row becomes visible at once, before the balance arrives, so it shows
				// whatever the labels held before until the response fills them.
				llLeaveBalanceDetail.Visibility = ViewStates.Visible;
			}
			else
			{
				llLeaveBalanceDetail.Visibility = ViewStates.Gone;
			}
		}

		/// <summary>
		/// Hiding the range row also moves the range spinner back to its first item and calls
		/// SetRangeType directly. This way the end-date row and the date label follow the reset
		/// even though the row is no longer visible.
		/// </summary>
		private void SetRangeVisible(bool Visible)
		{
			LinearLayout llPermitLeaveRangeType = View.FindViewById<LinearLayout>(Resource.Id.llPermitLeaveRangeType);
			ViewStates CurrentVisible = ViewStates.Gone;

			if (Visible == true)
			{
				CurrentVisible = ViewStates.Visible;
			}

			llPermitLeaveRangeType.Visibility = CurrentVisible;

			if (Visible == false)
			{
				Spinner cmbPermitLeaveRequestRangeType = View.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestRangeType);
				cmbPermitLeaveRequestRangeType.SetSelection(0);

				this.SetRangeType();
			}
		}

		/// <summary>
		/// The two labels and the two buttons always share one visibility, so the out and in times
		/// are shown or hidden as a group.
		/// </summary>
		private void SetTimeVisible(bool Visible)
		{
			TextView lblPermitLeaveRequestOutTime = View.FindViewById<TextView>(Resource.Id.lblPermitLeaveRequestOutTime);
			TextView lblPermitLeaveRequestInTime = View.FindViewById<TextView>(Resource.Id.lblPermitLeaveRequestInTime);
			Button btnPermitLeaveRequestOutTime = View.FindViewById<Button>(Resource.Id.btnPermitLeaveRequestOutTime);
			Button btnPermitLeaveRequestInTime = View.FindViewById<Button>(Resource.Id.btnPermitLeaveRequestInTime);
			ViewStates CurrentVisible = ViewStates.Gone;

			if (Visible == true)
			{
				CurrentVisible = ViewStates.Visible;
			}

			lblPermitLeaveRequestOutTime.Visibility = CurrentVisible;
			lblPermitLeaveRequestInTime.Visibility = CurrentVisible;
			btnPermitLeaveRequestOutTime.Visibility = CurrentVisible;
			btnPermitLeaveRequestInTime.Visibility = CurrentVisible;
		}

		/// <summary>
		/// The checks run in order and stop at the first failure: a real code must be chosen (the
		/// placeholder has Guid.Empty), the notes must not be empty, and for Range the end date
		/// must not be before the start date. Example: start on the 10th and end on the 8th fails
		/// with Range, but passes with Single because the end date is then ignored.
		/// </summary>
		private void BtnPermitLeaveRequestSubmit_Click(object sender, EventArgs e)
		{
			Spinner cmbPermitLeaveRequestPermitLeaveCode = View.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestPermitLeaveCode);
			TextView txtPermitLeaveRequestNotes = View.FindViewById<TextView>(Resource.Id.txtPermitLeaveRequestNotes);

			AttendanceCode CurrentAttendanceCode = BaseSharedLibrary.Cast(cmbPermitLeaveRequestPermitLeaveCode.SelectedItem) as AttendanceCode;

			DataEnum CurrentPermitLeaveRequestRangeType = BaseSharedLibrary.Cast(View.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestRangeType).SelectedItem) as DataEnum;

			if (CurrentAttendanceCode == null || CurrentAttendanceCode.Id == Guid.Empty)
			{
				ShowMessage(string.Format(Resources.GetText(Resource.String.error_validation), Resources.GetText(Resource.String.permit_leave_code)));
			}
			else if (txtPermitLeaveRequestNotes.Text == string.Empty)
			{
				ShowMessage(string.Format(Resources.GetText(Resource.String.error_validation), Resources.GetText(Resource.String.notes)));
			}
			else if (CurrentPermitLeaveRequestRangeType.Id == (int)RangeType.Range && CurrentEndDateRequested < CurrentDateRequested)
			{
				ShowMessage(Resources.GetText(Resource.String.validate_end_date_must_be_lesser_then_start_date));
			}
			else
			{
				// Builds a one-row DataTable as the request payload. Only Date and EndDate are
				// declared with the DateTime type.
				DataTable dt;
				dt = new DataTable();
				dt.Columns.Add("Date", typeof(DateTime));
				dt.Columns.Add("EndDate", typeof(DateTime));
				dt.Columns.Add("PermitLeaveCodeId");
				dt.Columns.Add("RangeType");
				dt.Columns.Add("PermitLeaveOut");
				dt.Columns.Add("PermitLeaveIn");
				dt.Columns.Add("Note");
				DataRow Row = dt.NewRow();
				Row["Date"] = CurrentDateRequested;
				// For Single, EndDate repeats the start date, so the server always receives both
				// columns filled.
				if (CurrentPermitLeaveRequestRangeType.Id == (int)RangeType.Single)
				{
					Row["EndDate"] = CurrentDateRequested;
				}
				else
				{
					Row["EndDate"] = CurrentEndDateRequested;
				}

				Row["RangeType"] = CurrentPermitLeaveRequestRangeType.Id;
				Row["PermitLeaveCodeId"] = CurrentAttendanceCode.Id;
				// The out and in times are sent even when the time buttons are hidden, so a
				// non-range code carries MinValue or any values left from an earlier selection.
				Row["PermitLeaveOut"] = CurrentActualOutTime;
				Row["PermitLeaveIn"] = CurrentActualInTime;
				Row["Note"] = txtPermitLeaveRequestNotes.Text;
				dt.Rows.Add(Row);

				// The sending dialog is closed by CurrentService_PermitLeaveRequestCompleted.
				ShowProgressDialog(Resources.GetText(Resource.String.sending));
				CurrentService.PermitLeaveRequestAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(dt));
			}
		}

		private void CurrentService_PermitLeaveRequestCompleted(object sender, PermitLeaveRequestCompletedEventArgs e)
		{
			// The dialog is hidden before the error check, so it closes on failure as well as on
			// success.
			this.HideProgressDialog();

			if (e.Error != null && e.Error.Message != string.Empty)
			{
				this.ShowMessage(Resources.GetText(Resource.String.error_connect_server));
			}
			else
			{
				if (Activity != null)
				{
					Activity.RunOnUiThread(() =>
					{
						DataSet DecompressedObject = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
						if (DecompressedObject == null)
						{
							ShowMessage(Resources.GetText(Resource.String.error_process));
						}
						else
						{
							if (ValidateErrorTable(DecompressedObject.Tables[0]) == true)
							{
								DataRow Row = DecompressedObject.Tables[1].Rows[0];

								string CurrentTransactionSummary = string.Empty;
								string CurrentTransactionNo = string.Empty;
								string CurrentStatus = string.Empty;
								// NextApproval falls back to "-" when DBNull, while the other
								// three fields fall back to an empty string.
								string CurrentNextApproval = "-";

								if (Row["TransactionSummary"] != DBNull.Value)
								{
									CurrentTransactionSummary = BaseSharedLibrary.ConvertString(Row["TransactionSummary"]);
								}

								if (Row["TransactionNo"] != DBNull.Value)
								{
									CurrentTransactionNo = BaseSharedLibrary.ConvertString(Row["TransactionNo"]);
								}

								if (Row["Status"] != DBNull.Value)
								{
									CurrentStatus = BaseSharedLibrary.ConvertString(Row["Status"]);
								}

								if (Row["NextApproval"] != DBNull.Value)
								{
									CurrentNextApproval = BaseSharedLibrary.ConvertString(Row["NextApproval"]);
								}

								string CurrentReturn = string.Empty;

								// The text built by TransactionSuccessMessage becomes the body of
								// the data_saved message.
								CurrentReturn = this.TransactionSuccessMessage(CurrentTransactionSummary, CurrentTransactionNo, CurrentStatus, CurrentNextApproval);

								Spinner cmbPermitLeaveRequestPermitLeaveCode = View.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestPermitLeaveCode);
								TextView txtPermitLeaveRequestNotes = View.FindViewById<TextView>(Resource.Id.txtPermitLeaveRequestNotes);

								Spinner cmbPermitLeaveRequestRangeType = View.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestRangeType);

								ShowMessage(Resources.GetText(Resource.String.data_saved), CurrentReturn);
								// Puts the form back to its start state: placeholder code, first
								// range type, empty notes, today's dates and MinValue times. The
								// duty times are cleared before SyncDate, whose roster load for
								// today can set them again.
								cmbPermitLeaveRequestPermitLeaveCode.SetSelection(0);
								cmbPermitLeaveRequestRangeType.SetSelection(0);
								txtPermitLeaveRequestNotes.Text = string.Empty;
								CurrentDateRequested = DateTime.Today;
								CurrentEndDateRequested = DateTime.Today;
								CurrentDutyOnTime = DateTime.MinValue;
								CurrentDutyOffTime = DateTime.MinValue;
								CurrentActualInTime = DateTime.MinValue;
								CurrentActualOutTime = DateTime.MinValue;
								SyncDate(View);
								SyncTime(View);
								// SetRangeType is called directly so the end-date row and date
								// label match the reset range type straight away.
								SetRangeType();
							}
						}
					});
				}
			}
		}

		/// <summary>
		/// Hides the downloading dialog opened in OnCreateView before it checks for an error.
		/// </summary>
		private void CurrentService_PermitLeaveCodeListLoadCompleted(object sender, PermitLeaveCodeListLoadCompletedEventArgs e)
		{
			HideProgressDialog();

			if (e.Error != null && e.Error.Message != string.Empty)
			{
				this.ShowMessage(Resources.GetText(Resource.String.error_connect_server));
			}
			else
			{
				if (Activity != null)
				{
					Activity.RunOnUiThread(() =>
					{
						DataSet DecompressedObject = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
						if (DecompressedObject == null)
						{
							ShowMessage(Resources.GetText(Resource.String.error_process));
						}
						else
						{
							if (ValidateErrorTable(DecompressedObject.Tables[0]) == true)
							{
								// Index 0 is a placeholder entry with Guid.Empty and a "choose"
								// caption. The spinner therefore starts on an entry that the
								// submit validation rejects.
								List<AttendanceCode> l_AttendanceCode = new List<AttendanceCode>();

								AttendanceCode CurrentAttendanceCode = new AttendanceCode();
								CurrentAttendanceCode.Id = Guid.Empty;
								CurrentAttendanceCode.Name = string.Format(Resources.GetText(Resource.String.choose_data), Resources.GetText(Resource.String.permit_leave_code));
								l_AttendanceCode.Insert(0, CurrentAttendanceCode);

								foreach (DataRow Row in DecompressedObject.Tables[1].Rows)
								{
									CurrentAttendanceCode = new AttendanceCode();

									// Each property is copied only when its column is not DBNull;
									// otherwise the AttendanceCode default stays in place.
									if (Row["Id"] != DBNull.Value)
									{
										CurrentAttendanceCode.Id = BaseSharedLibrary.ConvertGuid(Row["Id"]);
									}

									if (Row["Name"] != DBNull.Value)
									{
										CurrentAttendanceCode.Name = BaseSharedLibrary.ConvertString(Row["Name"]);
									}

									if (Row["AttendanceType"] != DBNull.Value)
									{
										CurrentAttendanceCode.AttendanceType = (AttendanceType)BaseSharedLibrary.ConvertInt(Row["AttendanceType"]);
									}

									if (Row["LeaveTypeId"] != DBNull.Value)
									{
										CurrentAttendanceCode.LeaveTypeId = BaseSharedLibrary.ConvertGuid(Row["LeaveTypeId"]);
									}

									if (Row["DurationType"] != DBNull.Value)
									{
										CurrentAttendanceCode.DurationType = (DurationType)BaseSharedLibrary.ConvertInt(Row["DurationType"]);
									}

									if (Row["LeaveTypeLimited"] != DBNull.Value)
									{
										CurrentAttendanceCode.LeaveTypeLimited = BaseSharedLibrary.ConvertBool(Row["LeaveTypeLimited"]);
									}

									// EnableRangeRequest and ShowBalance are read only if the
									// column exists, so a response without them still loads and
									// leaves those flags at their defaults.
									if (DecompressedObject.Tables[1].Columns.Contains("EnableRangeRequest") == true && Row["EnableRangeRequest"] != DBNull.Value)
									{
										CurrentAttendanceCode.EnableRangeRequest = BaseSharedLibrary.ConvertBool(Row["EnableRangeRequest"]);
									}

									if (DecompressedObject.Tables[1].Columns.Contains("ShowBalance") == true && Row["ShowBalance"] != DBNull.Value)
									{
										CurrentAttendanceCode.ShowBalance = BaseSharedLibrary.ConvertBool(Row["ShowBalance"]);
									}

									l_AttendanceCode.Add(CurrentAttendanceCode);
								}

								// The whole adapter is replaced on each load, so a second response
								// discards the earlier list and its selection.
								Spinner cmbPermitLeaveRequestPermitLeaveCode = View.FindViewById<Spinner>(Resource.Id.cmbPermitLeaveRequestPermitLeaveCode);
								ArrayAdapter ArrayAdapterPermitLeaveRequestPermitLeaveCode = new ArrayAdapter(View.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, l_AttendanceCode);
								ArrayAdapterPermitLeaveRequestPermitLeaveCode.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
								cmbPermitLeaveRequestPermitLeaveCode.Adapter = ArrayAdapterPermitLeaveRequestPermitLeaveCode;
							}
						}
					});
				}
			}
		}

		/// <summary>
		/// Also requires at least one row in Tables[1]; otherwise the schedule labels and duty
		/// times keep their previous values. Each of the five schedule labels falls back to "-"
		/// when its column is DBNull.
		/// </summary>
		private void CurrentService_RosterLoadCompleted(object sender, RosterLoadCompletedEventArgs e)
		{
			if (e.Error != null && e.Error.Message != string.Empty)
			{
				this.ShowMessage(Resources.GetText(Resource.String.error_connect_server));
			}
			else
			{
				if (Activity != null)
				{
					Activity.RunOnUiThread(() =>
					{
						DataSet DecompressedObject = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

						if (DecompressedObject == null)
						{
							ShowMessage(Resources.GetText(Resource.String.error_process));
						}
						else
						{
							if (ValidateErrorTable(DecompressedObject.Tables[0]) == true && DecompressedObject.Tables[1].Rows.Count > 0)
							{
								DataRow Row = DecompressedObject.Tables[1].Rows[0];

								TextView lblScheduleDate = View.FindViewById<TextView>(Resource.Id.lblScheduleDate);
								TextView lblSchedulePermitLeave = View.FindViewById<TextView>(Resource.Id.lblSchedulePermitLeave);
								TextView lblSchedule = View.FindViewById<TextView>(Resource.Id.lblSchedule);
								TextView lblScheduleAttendance = View.FindViewById<TextView>(Resource.Id.lblScheduleAttendance);
								TextView lblScheduleOvertime = View.FindViewById<TextView>(Resource.Id.lblScheduleOvertime);

								if (Row["DateInfo"] != DBNull.Value)
								{
									lblScheduleDate.Text = BaseSharedLibrary.ConvertString(Row["DateInfo"]);
								}
								else
								{
									lblScheduleDate.Text = "-";
								}

								if (Row["WorkingShiftInfo"] != DBNull.Value)
								{
									lblSchedule.Text = BaseSharedLibrary.ConvertString(Row["WorkingShiftInfo"]);
								}
								else
								{
									lblSchedule.Text = "-";
								}

								if (Row["PermitLeaveInfo"] != DBNull.Value)
								{
									lblSchedulePermitLeave.Text = BaseSharedLibrary.ConvertString(Row["PermitLeaveInfo"]);
								}
								else
								{
									lblSchedulePermitLeave.Text = "-";
								}

								if (Row["AttendanceInfo"] != DBNull.Value)
								{
									lblScheduleAttendance.Text = BaseSharedLibrary.ConvertString(Row["AttendanceInfo"]);
								}
								else
								{
									lblScheduleAttendance.Text = "-";
								}

								if (Row["OvertimeInfo"] != DBNull.Value)
								{
									lblScheduleOvertime.Text = BaseSharedLibrary.ConvertString(Row["OvertimeInfo"]);
								}
								else
								{
									lblScheduleOvertime.Text = "-";
								}


								// Duty times are only overwritten when present, so a DBNull column
								// keeps the previous day's or the reset MinValue. They are not
								// pushed to the time buttons here; only a later Range-duration
								// code selection uses them.
								if (Row["DutyOn"] != DBNull.Value)
								{
									CurrentDutyOnTime = BaseSharedLibrary.ConvertDateTime(Row["DutyOn"]);
								}

								if (Row["DutyOff"] != DBNull.Value)
								{
									CurrentDutyOffTime = BaseSharedLibrary.ConvertDateTime(Row["DutyOff"]);
								}
							}
						}
					});
				}
			}
		}

		/// <summary>
		/// The picker opens at the current start date. Its callback stores the choice and calls
		/// SyncDate, which also reloads the roster for the new date.
		/// </summary>
		private void BtnPermitLeaveRequestDate_Click(object sender, EventArgs e)
		{
			FragmentDatePicker CurrentFragmentDatePicker = FragmentDatePicker.NewInstance(delegate (DateTime oDateTime)
			{
				CurrentDateRequested = oDateTime;

				this.SyncDate(View);
			});

			CurrentFragmentDatePicker.CurrentDate = CurrentDateRequested;
			CurrentFragmentDatePicker.Show(FragmentManager, string.Empty);
		}

		/// <summary>
		/// Works like the start-date picker, but the roster reload it triggers through SyncDate
		/// still uses the start date, so the schedule shown does not change.
		/// </summary>
		private void BtnPermitLeaveRequestEndDate_Click(object sender, EventArgs e)
		{
			FragmentDatePicker CurrentFragmentDatePicker = FragmentDatePicker.NewInstance(delegate (DateTime oDateTime)
			{
				CurrentEndDateRequested = oDateTime;

				this.SyncDate(View);

			});

			CurrentFragmentDatePicker.CurrentDate = CurrentEndDateRequested;
			CurrentFragmentDatePicker.Show(FragmentManager, string.Empty);

		}

		/// <summary>
		/// Formats both dates as two-digit day, abbreviated month and four-digit year. It then
		/// requests the roster for the start date only, converted through SetServerDate.
		/// </summary>
		private void SyncDate(View CurrentView)
		{
			TextView btnPermitLeaveRequestDate = CurrentView.FindViewById<TextView>(Resource.Id.btnPermitLeaveRequestDate);
			TextView btnPermitLeaveRequestEndDate = CurrentView.FindViewById<TextView>(Resource.Id.btnPermitLeaveRequestEndDate);

			btnPermitLeaveRequestDate.Text = CurrentDateRequested.ToString("dd MMM yyyy");
			btnPermitLeaveRequestEndDate.Text = CurrentEndDateRequested.ToString("dd MMM yyyy");

			CurrentService.RosterLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), SetServerDate(CurrentDateRequested));
		}

		/// <summary>
		/// Times are shown as 24-hour "HH:mm", and only the time part of each DateTime is
		/// displayed.
		/// </summary>
		private void SyncTime(View CurrentView)
		{
			TextView btnPermitLeaveRequestOutTime = CurrentView.FindViewById<TextView>(Resource.Id.btnPermitLeaveRequestOutTime);
			TextView btnPermitLeaveRequestInTime = CurrentView.FindViewById<TextView>(Resource.Id.btnPermitLeaveRequestInTime);

			btnPermitLeaveRequestOutTime.Text = CurrentActualOutTime.ToString("HH:mm");
			btnPermitLeaveRequestInTime.Text = CurrentActualInTime.ToString("HH:mm");
		}

		/// <summary>
		/// The picker opens at the current in time and writes the chosen value straight into
		/// CurrentActualInTime.
		/// </summary>
		private void BtnPermitLeaveRequestInTime_Click(object sender, EventArgs e)
		{
			FragmentTimePicker CurrentFragmentTimePicker = FragmentTimePicker.NewInstance(delegate (DateTime oDateTime)
			{
				CurrentActualInTime = oDateTime;

				this.SyncTime(View);

			});

			CurrentFragmentTimePicker.CurrentTime = CurrentActualInTime;
			CurrentFragmentTimePicker.Show(FragmentManager, string.Empty);

		}

		/// <summary>
		/// The picker opens at the current out time. Its callback replaces CurrentActualOutTime and
		/// refreshes both time buttons through SyncTime.
		/// </summary>
		private void BtnPermitLeaveRequestOutTime_Click(object sender, EventArgs e)
		{
			FragmentTimePicker CurrentFragmentTimePicker = FragmentTimePicker.NewInstance(delegate (DateTime oDateTime)
			{
				CurrentActualOutTime = oDateTime;

				this.SyncTime(View);

			});

			CurrentFragmentTimePicker.CurrentTime = CurrentActualOutTime;
			CurrentFragmentTimePicker.Show(FragmentManager, string.Empty);

		}
	}
}
