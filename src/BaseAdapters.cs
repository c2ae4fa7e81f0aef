/*
 * Shows lists of approval history, request history, request status, pending approval, staff and
 * roster records as Android list rows, through six BaseAdapter subclasses built on one pattern.
 * Each adapter keeps the Context and the caller's list. The list view reads Count and then calls
 * GetView for each visible position. GetView reuses the recycled row or inflates the row layout,
 * finds its child views and copies the record's fields into them. In request status and pending
 * approval rows, buttons carry the record Id as a string in their Tag, and their clicks are raised
 * again as adapter events with that Tag as sender.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace MivaDex
{
    /// <summary>
    /// Adapter for approval history rows, each showing type, creator, summary, the user's own
    /// approval and status as plain text.
    /// </summary>
    public class AdapterApprovalHistory : BaseAdapter<ApprovalHistory>
    {
        private Context CurrentContext;
        /// <summary>
        /// The empty list set here is replaced in the constructor, so Count and the indexer always
        /// read the list the caller passed in.
        /// </summary>
        private List<ApprovalHistory> CurrentApprovalHistoryList = new List<ApprovalHistory>();

        /// <summary>
        /// Initialising the event with an empty delegate lets it be invoked without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event EventHandler RecallTransaction = delegate { }; //buat variabel event nama: RecallTransaction bentuk: EventHandler

        /// <summary>
        /// Keeps a reference to the caller's list, not a copy, so items added to or removed from it
        /// later show up once the list view refreshes; a null list makes Count throw.
        /// </summary>
        public AdapterApprovalHistory(Context context,List<ApprovalHistory> ApprovalHistoryList)
        {
            CurrentContext = context;
            CurrentApprovalHistoryList = ApprovalHistoryList;
        }

        /// <summary>
        /// The list view uses this to decide how many positions exist; an empty list gives zero
        /// rows and GetView is never called.
        /// </summary>
        public override int Count
        {
            get
            {
                return CurrentApprovalHistoryList.Count;
            }
        }

        /// <summary>
        /// The id is just the position, so it follows the row's place in the list rather than the
        /// record and changes when items are inserted or removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override ApprovalHistory this[int position]
        {
            get
            {
                return CurrentApprovalHistoryList[position];
            }
        }

        /// <summary>
        /// Called once per visible position, and again as rows scroll into view; position always
        /// falls between zero and Count minus one.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View CurrentView = convertView; //buat variabel View untuk menampung convertView
            try
            {
                ApprovalHistory oApprovalHistory = this[position];
                // A non-null convertView is a row that scrolled off screen and is handed back for
                // reuse, so only a fresh row needs inflating. Every text field is then
                // overwritten, so no value from the earlier row remains.
                if (CurrentView == null)
                {//jika tampilan masih kosong
                    // The row is inflated with no parent and not attached; the list view attaches
                    // the returned view itself.
                    CurrentView = LayoutInflater.From(CurrentContext).Inflate(Resource.Layout.ApprovalHistoryViewItem, null, false); //ganti tampilan convertView dengan ApprovalHistoryView yang benar
                }
                TextView tvType = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewApprovalHistoryType); //mengasosiasikan TextView dengan ApprovalHistoryType
                TextView tvOwner = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewApprovalHistoryOwner); //mengasosiasikan TextView dengan ApprovalHistoryOwner
                TextView tvInfo = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewApprovalHistoryInfo); //mengasosiasikan TextView dengan ApprovalHistoryInfo
                TextView tvMyApproval = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewApprovalHistoryMyApproval); //mengasosiasikan TextView dengan ApprovalHistoryMyApproval
                TextView tvStatus = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewApprovalHistoryStatus); //mengasosiasikan TextView dengan ApprovalHistoryStatus
                // Record fields are copied as they are, so a null field shows as an empty
                // TextView.
                tvType.Text = oApprovalHistory.Type;
                tvOwner.Text = oApprovalHistory.CreatedBy;
                tvInfo.Text = oApprovalHistory.TransactionSummary;
                tvMyApproval.Text = oApprovalHistory.MyApproval;
                tvStatus.Text = oApprovalHistory.Status;
            }
            catch
            {

            }
            return CurrentView;
        }

        /// <summary>
        /// Reads the clicked button's Tag and raises RecallTransaction with that Tag as the sender,
        /// so subscribers receive the key stored on the button instead of the button itself.
        /// </summary>
        void BtnListViewApprovalHistoryRecall_Click(object sender, EventArgs e)
        {
            Button Button = sender as Button;
            RecallTransaction(Button.Tag, e); //lakukan RecallTransaction RecallTransaction(Object pKey, EventArgs EventArg)
        }
    }

    /// <summary>
    /// Adapter for request history rows. Same shape as the approval history adapter, but the fourth
    /// field shows the last approver and there are no buttons or events.
    /// </summary>
    public class AdapterRequestHistory : BaseAdapter<RequestHistory>
    {
        private Context CurrentContext;
        private List<RequestHistory> CurrentRequestHistoryList = new List<RequestHistory>();

        public AdapterRequestHistory(Context context, List<RequestHistory> RequestHistoryList)
        {
            CurrentContext = context;
            CurrentRequestHistoryList = RequestHistoryList;
        }

        public override int Count
        {
            get
            {
                return CurrentRequestHistoryList.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override RequestHistory this[int position]
        {
            get
            {
                return CurrentRequestHistoryList[position];
            }
        }

        /// <summary>
        /// Reuses or inflates the request history row and fills five text fields from the record at
        /// this position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View CurrentView = convertView; //buat variabel View untuk menampung convertView
            try
            {
                RequestHistory oRequestHistory = this[position];
                if (CurrentView == null)
                {//jika tampilan masih kosong
                    CurrentView = LayoutInflater.From(CurrentContext).Inflate(Resource.Layout.RequestHistoryViewItem, null, false); //ganti tampilan convertView dengan RequestHistoryView yang benar
                }
                TextView tvType = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestHistoryType); //mengasosiasikan TextView dengan RequestHistoryType
                TextView tvOwner = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestHistoryOwner); //mengasosiasikan TextView dengan RequestHistoryOwner
                TextView tvInfo = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestHistoryInfo); //mengasosiasikan TextView dengan RequestHistoryInfo
                TextView tvLastApprover = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestHistoryLastApprover); //mengasosiasikan TextView dengan RequestHistoryLastApprover
                TextView tvStatus = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestHistoryStatus); //mengasosiasikan TextView dengan RequestHistoryStatus
                tvType.Text = oRequestHistory.Type;
                tvOwner.Text = oRequestHistory.CreatedBy;
                tvInfo.Text = oRequestHistory.TransactionSummary;
                tvLastApprover.Text = oRequestHistory.LastApprover;
                tvStatus.Text = oRequestHistory.Status;
            }
            catch
            {

            }
            return CurrentView;
        }
    }

    /// <summary>
    /// Adapter for request status rows, each showing previous and current approver and carrying a
    /// recall button that raises RecallTransaction for that row's record.
    /// </summary>
    public class AdapterRequestStatus : BaseAdapter<RequestStatus>
    {
        private Context CurrentContext;
        private List<RequestStatus> CurrentRequestStatusList = new List<RequestStatus>();

        /// <summary>
        /// Subscribers get the record Id string as sender and must cast it back from the Java
        /// object stored in the Tag.
        /// </summary>
        public event EventHandler RecallTransaction = delegate { }; //buat variabel event nama: RecallTransaction bentuk: EventHandler

        public AdapterRequestStatus(Context context, List<RequestStatus> RequestStatusList)
        {
            CurrentContext = context;
            CurrentRequestStatusList = RequestStatusList;
        }

        public override int Count
        {
            get
            {
                return CurrentRequestStatusList.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override RequestStatus this[int position]
        {
            get
            {
                return CurrentRequestStatusList[position];
            }
        }

        /// <summary>
        /// Besides filling the text fields, this wires the row's recall button to the record shown
        /// at this position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View CurrentView = convertView; //buat variabel View untuk menampung convertView
            try
            {
                RequestStatus oRequestStatus = this[position];
                if (CurrentView == null)
                {//jika tampilan masih kosong
                    CurrentView = LayoutInflater.From(CurrentContext).Inflate(Resource.Layout.RequestStatusViewItem, null, false); //ganti tampilan convertView dengan RequestStatusView yang benar
                }
                Button btnListViewRequestStatusRecall = CurrentView.FindViewById<Button>(Resource.Id.btnListViewRequestStatusRecall);
                // Recycled rows keep their old subscriptions, so the handler is removed before it
                // is added again. Without the removal, each reuse would add one more subscription
                // and a single click would raise RecallTransaction several times.
                btnListViewRequestStatusRecall.Click -= BtnListViewRequestStatusRecall_Click;
                btnListViewRequestStatusRecall.Click += BtnListViewRequestStatusRecall_Click;
                // The Tag is overwritten on every call, so after reuse the button refers to the
                // record now shown in the row, not the one it was first created for.
                btnListViewRequestStatusRecall.Tag = (Java.Lang.Object)oRequestStatus.Id.ToString();

                TextView tvType = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestStatusType); //mengasosiasikan TextView dengan RequestStatusType
                TextView tvOwner = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestStatusOwner); //mengasosiasikan TextView dengan RequestStatusOwner
                TextView tvInfo = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestStatusInfo); //mengasosiasikan TextView dengan RequestStatusInfo
                TextView tvPrevious = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestStatusPrevious); //mengasosiasikan TextView dengan RequestStatusPrevious
                TextView tvCurrent = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRequestStatusCurrent); //mengasosiasikan TextView dengan RequestStatusCurrent
                tvType.Text = oRequestStatus.Type;
                tvOwner.Text = oRequestStatus.CreatedBy;
                tvInfo.Text = oRequestStatus.TransactionSummary;
                tvPrevious.Text = oRequestStatus.PreviousApprover;
                tvCurrent.Text = oRequestStatus.CurrentApprover;
            }
            catch
            {

            }
            return CurrentView;
        }

        /// <summary>
        /// Casts the sender back to the button and passes its Tag, the record Id string, as the
        /// event's sender.
        /// </summary>
        void BtnListViewRequestStatusRecall_Click(object sender, EventArgs e)
        {
            Button Button = sender as Button;
            RecallTransaction(Button.Tag, e); //lakukan RecallTransaction RecallTransaction(Object pKey, EventArgs EventArg)
        }
    }

    /// <summary>
    /// Adapter for pending approval rows, each with yes and no buttons that raise
    /// ApproveTransaction or DisapproveTransaction for that row's record, and a previous approver
    /// line shown only when one is present.
    /// </summary>
    public class AdapterPendingApproval : BaseAdapter<PendingApproval>
    {
        private Context CurrentContext;
        private List<PendingApproval> CurrentPendingApprovalList = new List<PendingApproval>();

        /// <summary>
        /// Both events carry the record Id string as sender and are initialised with empty
        /// delegates, so clicks before anyone subscribes do nothing instead of throwing.
        /// </summary>
        public event EventHandler ApproveTransaction = delegate { }; //buat variabel event nama: ApproveTransaction bentuk: EventHandler

        public event EventHandler DisapproveTransaction = delegate { }; //buat variabel event nama: DisapproveTransaction bentuk: EventHandler

        public AdapterPendingApproval(Context context, List<PendingApproval> PendingApprovalList)
        {
            CurrentContext = context;
            CurrentPendingApprovalList = PendingApprovalList;
        }

        public override int Count
        {
            get
            {
                return CurrentPendingApprovalList.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override PendingApproval this[int position]
        {
            get
            {
                return CurrentPendingApprovalList[position];
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View CurrentView = convertView; //buat variabel View untuk menampung convertView
            try
            {
                PendingApproval oPendingApproval = this[position];
                if (CurrentView == null)
                {//jika tampilan masih kosong
                    CurrentView = LayoutInflater.From(CurrentContext).Inflate(Resource.Layout.PendingApprovalViewItem, null, false); //ganti tampilan convertView dengan PendingApprovalView yang benar
                }
                // Same remove-then-add wiring as the recall button, so a recycled row never holds
                // two subscriptions to the same handler.
                Button btnListViewPendingApprovalYes = CurrentView.FindViewById<Button>(Resource.Id.btnListViewPendingApprovalYes);
                btnListViewPendingApprovalYes.Click -= BtnListViewPendingApprovalYes_Click;
                btnListViewPendingApprovalYes.Click += BtnListViewPendingApprovalYes_Click;
                btnListViewPendingApprovalYes.Tag = (Java.Lang.Object)oPendingApproval.Id.ToString(); //ApprovalTransactionYes Click mengirim PendingApproval.Id ke BtnListViewPendingApprovalYes_Click

                Button btnListViewPendingApprovalNo = CurrentView.FindViewById<Button>(Resource.Id.btnListViewPendingApprovalNo);
                btnListViewPendingApprovalNo.Click -= BtnListViewPendingApprovalNo_Click;
                btnListViewPendingApprovalNo.Click += BtnListViewPendingApprovalNo_Click;
                // The no button is tagged with the same Id as the yes button, so both events
                // identify the same record; only the event raised tells the two choices apart.
                btnListViewPendingApprovalNo.Tag = (Java.Lang.Object)oPendingApproval.Id.ToString();

                TextView tvType = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewPendingApprovalType); //mengasosiasikan TextView dengan PendingApprovalType
                TextView tvOwner = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewPendingApprovalOwner); //mengasosiasikan TextView dengan PendingApprovalOwner
                TextView tvInfo = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewPendingApprovalInfo); //mengasosiasikan TextView dengan PendingApprovalInfo
                TextView tvPreviousApprover = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewPendingApprovalPreviousApprover); //mengasosiasikan TextView dengan PendingApprovalPreviousApprover
                TextView tvPreviousApproverInfo = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewPendingApprovalPreviousApproverInfo); //mengasosiasikan TextView dengan PendingApprovalPreviousApproverInfo
                tvType.Text = oPendingApproval.Type;
                tvOwner.Text = oPendingApproval.CreatedBy;
                tvInfo.Text = oPendingApproval.TransactionSummary;
                // Both branches set visibility explicitly. A recycled row that once showed an
                // approver would otherwise keep those views visible for a record without one.
                if (oPendingApproval.PreviousApprover != string.Empty)
                {//jika ada PreviousApprover maka
                    tvPreviousApprover.Visibility = ViewStates.Visible; //Tampilkan PreviousApprover
                    tvPreviousApproverInfo.Visibility = ViewStates.Visible; //Tampilkan info
                    tvPreviousApprover.Text = oPendingApproval.PreviousApprover; //tampilkan previousApprover
                }
                else
                {
                    tvPreviousApprover.Visibility = ViewStates.Gone; //sembunyikan PreviousApprover
                    tvPreviousApproverInfo.Visibility = ViewStates.Gone; //sembunyikan info
                }
            }
            catch
            {

            }
            return CurrentView;
        }

        /// <summary>
        /// Raises DisapproveTransaction with the button's Tag, so a subscriber can tell which
        /// record was refused without needing the row position.
        /// </summary>
        void BtnListViewPendingApprovalNo_Click(object sender, EventArgs e)
        {
            Button Button = sender as Button;
            DisapproveTransaction(Button.Tag, e); //lakukan DisapproveTransaction DisapproveTransaction(Object pKey, EventArgs EventArg)
        }

        /// <summary>
        /// Raises ApproveTransaction the same way, with the Id string from the yes button's Tag as
        /// sender.
        /// </summary>
        void BtnListViewPendingApprovalYes_Click(object sender, EventArgs e)
        {
            Button Button = sender as Button;
            ApproveTransaction(Button.Tag, e); //lakukan ApproveTransaction ApproveTransaction(Object pKey, EventArgs EventArg)
        }
    }

    /// <summary>
    /// Adapter for staff rows showing number with full name, job position with branch, and a photo
    /// taken from the record's bytes or a bundled default image.
    /// </summary>
    public class AdapterStaffListInformation : BaseAdapter<StaffListInformation>
    {
        private Context CurrentContext;
        private List<StaffListInformation> CurrentStaffListInformationList = new List<StaffListInformation>();

        public AdapterStaffListInformation(Context context, List<StaffListInformation> StaffListInformationList)
        {
            CurrentContext = context;
            CurrentStaffListInformationList = StaffListInformationList;
        }

        public override int Count
        {
            get
            {
                return CurrentStaffListInformationList.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override StaffListInformation this[int position]
        {
            get
            {
                return CurrentStaffListInformationList[position];
            }
        }

        /// <summary>
        /// Unlike the other adapters, this one fetches the record after looking up the child views;
        /// the order makes no difference because nothing is read from the record until the fields
        /// are filled.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View CurrentView = convertView; //buat variabel View untuk menampung convertView
            try
            {
                if (CurrentView == null)
                {//jika tampilan masih kosong
                    CurrentView = LayoutInflater.From(CurrentContext).Inflate(Resource.Layout.StaffListInformationViewItem, null, false); //ganti tampilan convertView dengan StaffListInformationView yang benar
                }
                TextView tvListViewStaffListInformationNumberFullname = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewStaffListInformationNumberFullname); //mengasosiasikan TextView dengan StaffListInformationNumber
                TextView tvListViewStaffListInformationJobPositionBranch = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewStaffListInformationJobPositionBranch); //mengasosiasikan TextView dengan StaffListInformationJobPositionBranch
                ImageView imageView = CurrentView.FindViewById<ImageView>(Resource.Id.ivListViewStaffListInformationPhoto); //mengasosiasikan ImageView dengan StaffListInformationPhoto
                StaffListInformation oStaffListInformation = this[position];
                // Joins number and name with a spaced dash; for example, number 17 and name X give
                // "17 - X".
                tvListViewStaffListInformationNumberFullname.Text = string.Format("{0} - {1}", oStaffListInformation.Number, oStaffListInformation.Fullname);
                // The pattern comes from a string resource, so wording and order can change per
                // language; job position name is passed as placeholder 0 and branch name as
                // placeholder 1.
                tvListViewStaffListInformationJobPositionBranch.Text = string.Format(CurrentContext.Resources.GetText(Resource.String.StaffListInformationJobPositionBranchText), oStaffListInformation.JobPositionName, oStaffListInformation.BranchName);
                Bitmap oBitmap = null;
                // A null photo falls back to the bundled drawable. Non-null bytes are decoded from
                // offset zero over their whole length, and the resulting bitmap is set on the
                // image view either way.
                if (oStaffListInformation.Photo != null)
                {
                    oBitmap = BitmapFactory.DecodeByteArray(oStaffListInformation.Photo, 0, oStaffListInformation.Photo.Length);
                }
                else
                {
                    oBitmap = BitmapFactory.DecodeResource(CurrentContext.Resources, Resource.Drawable.Photo);
                }
                imageView.SetImageBitmap(oBitmap);
            }
            catch
            {

            }
            return CurrentView;
        }
    }

    /// <summary>
    /// Adapter for daily roster rows showing date, shift, attendance, permit or leave, overtime and
    /// late-in and early-out minutes, with text colours set from the record.
    /// </summary>
    public class AdapterRosterInformation : BaseAdapter<RosterInformation>
    {
        private Context CurrentContext;
        private List<RosterInformation> CurrentRosterInformationList = new List<RosterInformation>();

        public AdapterRosterInformation(Context context,List<RosterInformation> RosterInformationList)
        {
            CurrentContext = context;
            CurrentRosterInformationList = RosterInformationList;
        }

        public override int Count
        {
            get
            {
                return CurrentRosterInformationList.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override RosterInformation this[int position]
        {
            get
            {
                return CurrentRosterInformationList[position];
            }
        }

        /// <summary>
        /// Every row receives an explicit text colour in each branch below, because a recycled row
        /// would otherwise keep the colour of the record it showed before.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View CurrentView = convertView; //buat variabel View untuk menampung convertView
            try
            {
                if(CurrentView == null)
                {//jika tampilan masih kosong
                    CurrentView = LayoutInflater.From(CurrentContext).Inflate(Resource.Layout.RosterInformationViewItem, null, false); //ganti tampilan convertView dengan RosterInformationView yang benar
                }
                TextView tvListViewRosterInformationDateValue = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRosterInformationDateValue); //mengasosiasikan TextView dengan RosterInformationDateValue
                TextView tvListViewRosterInformationWorkingShiftInfoValue = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRosterInformationWorkingShiftInfoValue); //mengasosiasikan TextView dengan RosterInformationWorkingShiftInfoValue
                TextView tvListViewRosterInformationAttendanceInfoValue = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRosterInformationAttendanceInfoValue); //mengasosiasikan TextView dengan RosterInformationAttendanceInfoValue
                TextView tvListViewRosterInformationPermitLeaveInfoValue = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRosterInformationPermitLeaveInfoValue); //mengasosiasikan TextView dengan RosterInformationPermitLeaveInfoValue
                TextView tvListViewRosterInformationOvertimeInfoValue = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRosterInformationOvertimeInfoValue); //mengasosiasikan TextView dengan RosterInformationOvertimeInfoValue
                TextView tvListViewRosterInformationLateEarlyValue = CurrentView.FindViewById<TextView>(Resource.Id.tvListViewRosterInformationLateEarlyValue); //mengasosiasikan TextView dengan RosterInformationLateEarlyValue
                RosterInformation oRosterInformation = this[position];
                // The pattern gives the full weekday name, a two-digit day, the abbreviated month
                // name and a four-digit year, separated by a comma and spaces; weekday and month
                // names follow the current culture.
                tvListViewRosterInformationDateValue.Text = oRosterInformation.Date.ToString("dddd, dd MMM yyyy");
                tvListViewRosterInformationWorkingShiftInfoValue.Text = oRosterInformation.WorkingShiftInfo;
                tvListViewRosterInformationAttendanceInfoValue.Text = oRosterInformation.AttendanceInfo;
                tvListViewRosterInformationPermitLeaveInfoValue.Text = oRosterInformation.PermitLeaveInfo;
                tvListViewRosterInformationOvertimeInfoValue.Text = oRosterInformation.OvertimeInfo;
                // Shows both counts with an m suffix; for example, LateIn 5 and EarlyOut 0 give
                // "5m / 0m".
                tvListViewRosterInformationLateEarlyValue.Text = string.Format("{0}m / {1}m", oRosterInformation.LateIn, oRosterInformation.EarlyOut);
                // Either count above zero picks the fixed highlight colour, so the example of 5
                // and 0 is highlighted while 0 and 0 stays black.
                if (oRosterInformation.LateIn > 0 || oRosterInformation.EarlyOut > 0)
                {
                    tvListViewRosterInformationLateEarlyValue.SetTextColor(Color.ParseColor("#ffd4383e"));
                }
                else
                {
                    tvListViewRosterInformationLateEarlyValue.SetTextColor(Color.Black);
                }
                // A non-empty colour string from the record is parsed with Color.ParseColor and
                // used for the permit or leave text; an empty one resets it to black.
                if (oRosterInformation.PermitLeaveColor != string.Empty)
                {
                    tvListViewRosterInformationPermitLeaveInfoValue.SetTextColor(Color.ParseColor(oRosterInformation.PermitLeaveColor));
                }
                else
                {
                    tvListViewRosterInformationPermitLeaveInfoValue.SetTextColor(Color.Black);
                }
                // Attendance text follows the same rule: the record's colour string when it is not
                // empty, black otherwise.
                if (oRosterInformation.AttendanceColor != string.Empty)
                {
                    tvListViewRosterInformationAttendanceInfoValue.SetTextColor(Color.ParseColor(oRosterInformation.AttendanceColor));
                }
                else
                {
                    tvListViewRosterInformationAttendanceInfoValue.SetTextColor(Color.Black);
                }
            }
            catch
            {

            }
            return CurrentView;
        }
    }
}
