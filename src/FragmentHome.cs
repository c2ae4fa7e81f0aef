/*
 * Builds the home screen from one employee-data request. When the base service exists, it shows
 * progress, hides the content and requests the data. The completion handler maps table 1, row 0,
 * into an EmployeeData object, combines it with the credential's photo, name and number, and then
 * reveals the content. Two count buttons forward their clicks through the OngoingRequest and
 * PendingApproval events to whatever subscribes to this fragment.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Data;

namespace MivaDex
{
    public class FragmentHome : BaseFragment
    {
        /// <summary>
        /// Null until the first successful load, then replaced on each later one.
        /// </summary>
        protected EmployeeData CurrentEmployeeData;

        /// <summary>
        /// Starting with an empty delegate lets the click handlers raise the events without a null
        /// check, even when nothing is subscribed.
        /// </summary>
        public event EventHandler OngoingRequest = delegate { };
        public event EventHandler PendingApproval = delegate { };

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var CurrentView = inflater.Inflate(Resource.Layout.FragmentHome_Layout, container, false);

            if (CurrentService == null)
            {
                // Without a service the fragment reloads, and the view comes back with its content
                // unhidden and no handlers wired.
                Reload();
            }
            else
            {
                ShowProgressDialog(Resources.GetText(Resource.String.loadingdata));

                CurrentService.EmployeeDataLoadCompleted -= CurrentService_EmployeeDataLoadCompleted;
                CurrentService.EmployeeDataLoadCompleted += CurrentService_EmployeeDataLoadCompleted;

                CurrentService.EmployeeDataLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));

                RelativeLayout LayContent = CurrentView.FindViewById<RelativeLayout>(Resource.Id.LayContent);
                // Invisible keeps the layout space. The content stays hidden when the load fails,
                // the error table does not validate, or table 1 has no rows.
                LayContent.Visibility = ViewStates.Invisible;

                Button BtnHomePendingApproval = CurrentView.FindViewById<Button>(Resource.Id.BtnHomePendingApproval);
                Button BtnHomeOngoingRequest = CurrentView.FindViewById<Button>(Resource.Id.BtnHomeOngoingRequest);

                BtnHomePendingApproval.Click -= BtnHomePendingApproval_Click;
                BtnHomePendingApproval.Click += BtnHomePendingApproval_Click;

                BtnHomeOngoingRequest.Click -= BtnHomeOngoingRequest_Click;
                BtnHomeOngoingRequest.Click += BtnHomeOngoingRequest_Click;
            }

            return CurrentView;
        }

        void BtnHomeOngoingRequest_Click(object sender, EventArgs e)
        {
            // Forwards the button's sender and arguments unchanged.
            OngoingRequest(sender, e);
        }

        void BtnHomePendingApproval_Click(object sender, EventArgs e)
        {
            PendingApproval(sender, e);
        }

        void CurrentService_EmployeeDataLoadCompleted(object sender, EmployeeDataLoadCompletedEventArgs e)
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
                            if (ValidateErrorTable(oDataSet.Tables[0]))
                            {
                                if (oDataSet.Tables[1].Rows.Count > 0)
                                {
                                    DataRow Row = oDataSet.Tables[1].Rows[0];

                                    // Each column is optional; on DBNull, the matching
                                    // EmployeeData field keeps its default.
                                    CurrentEmployeeData = new EmployeeData();

                                    if (Row["NPWP"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.NPWP = BaseSharedLibrary.ConvertString(Row["NPWP"]);
                                    }

                                    if (Row["EmployeeTaxStatus"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.EmployeeTaxStatus = BaseSharedLibrary.ConvertString(Row["EmployeeTaxStatus"]);
                                    }

                                    if (Row["JoinDate"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.JoinDate = BaseSharedLibrary.ConvertDateTime(Row["JoinDate"]);
                                    }

                                    if (Row["EndDate"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.EndDate = BaseSharedLibrary.ConvertDateTime(Row["EndDate"]);
                                    }

                                    if (Row["BPJSKetenagakerjaanNumber"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.BPJSKetenagakerjaanNumber = BaseSharedLibrary.ConvertString(Row["BPJSKetenagakerjaanNumber"]);
                                    }

                                    if (Row["BPJSKesehatanNumber"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.BPJSKesehatanNumber = BaseSharedLibrary.ConvertString(Row["BPJSKesehatanNumber"]);
                                    }

                                    if (Row["JobPositionName"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.JobPositionName = BaseSharedLibrary.ConvertString(Row["JobPositionName"]);
                                    }

                                    if (Row["EmploymentStatusName"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.EmploymentStatusName = BaseSharedLibrary.ConvertString(Row["EmploymentStatusName"]);
                                    }

                                    if (Row["BranchName"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.BranchName = BaseSharedLibrary.ConvertString(Row["BranchName"]);
                                    }

                                    if (Row["OngoingRequest"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.OngoingRequest = BaseSharedLibrary.ConvertInt(Row["OngoingRequest"]);
                                    }

                                    if (Row["PendingApproval"] != DBNull.Value)
                                    {
                                        CurrentEmployeeData.PendingApproval = BaseSharedLibrary.ConvertInt(Row["PendingApproval"]);
                                    }

                                    TextView TxtName = View.FindViewById<TextView>(Resource.Id.TxtName);
                                    TextView TxtJobPosition = View.FindViewById<TextView>(Resource.Id.TxtJobPosition);
                                    ImageView ImgvPhoto = View.FindViewById<ImageView>(Resource.Id.ImgvPhoto);
                                    TextView TxtNumber = View.FindViewById<TextView>(Resource.Id.TxtNumber);
                                    TextView LblEmployeeName = View.FindViewById<TextView>(Resource.Id.LblEmployeeName);
                                    TextView LblJoinDate = View.FindViewById<TextView>(Resource.Id.LblJoinDate);
                                    TextView LblEmploymentStatus = View.FindViewById<TextView>(Resource.Id.LblEmploymentStatus);
                                    TextView LblEmployeeTaxStatus = View.FindViewById<TextView>(Resource.Id.LblEmployeeTaxStatus);
                                    TextView LblNPWP = View.FindViewById<TextView>(Resource.Id.LblNPWP);
                                    TextView LblBPJSKetenagakerjaanNumber = View.FindViewById<TextView>(Resource.Id.LblBPJSKetenagakerjaanNumber);
                                    TextView LblBPJSKesehatanNumber = View.FindViewById<TextView>(Resource.Id.LblBPJSKesehatanNumber);

                                    Button BtnHomePendingApproval = View.FindViewById<Button>(Resource.Id.BtnHomePendingApproval);
                                    Button BtnHomeOngoingRequest = View.FindViewById<Button>(Resource.Id.BtnHomeOngoingRequest);
                                    // The counts are shown as button text; for example, 3 pending
                                    // approvals shows "3" on the pending button.
                                    BtnHomePendingApproval.Text = CurrentEmployeeData.PendingApproval.ToString();
                                    BtnHomeOngoingRequest.Text = CurrentEmployeeData.OngoingRequest.ToString();

                                    Bitmap PhotoBitmap = null;

                                    // Decodes the photo bytes held by the credential; without a
                                    // photo, the app icon drawable is shown instead.
                                    if (CurrentCredential.Photo != null)
                                    {
                                        PhotoBitmap = BitmapFactory.DecodeByteArray(CurrentCredential.Photo, 0, CurrentCredential.Photo.Length);
                                    }
                                    else
                                    {
                                        PhotoBitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.icon);
                                    }

                                    ImgvPhoto.SetImageBitmap(PhotoBitmap);

                                    TxtName.Text = CurrentCredential.Fullname;
                                    TxtNumber.Text = CurrentCredential.Number;
                                    // Job position and branch fill the two placeholders of the
                                    // jobpositiondisplay string.
                                    TxtJobPosition.Text = string.Format(Resources.GetText(Resource.String.jobpositiondisplay), CurrentEmployeeData.JobPositionName, CurrentEmployeeData.BranchName);

                                    LblJoinDate.Text = CurrentEmployeeData.JoinDate.ToString("dd MMM yyyy");
                                    LblEmploymentStatus.Text = CurrentEmployeeData.EmploymentStatusName;
                                    // An end date is appended only when it is not
                                    // DateTime.MinValue; a status "S" then becomes "S (dd MMM
                                    // yyyy)".
                                    if (CurrentEmployeeData.EndDate != DateTime.MinValue)
                                    {
                                        LblEmploymentStatus.Text = string.Format("{0} ({1})", CurrentEmployeeData.EmploymentStatusName, CurrentEmployeeData.EndDate.ToString("dd MMM yyyy"));
                                    }
                                    LblEmployeeTaxStatus.Text = CurrentEmployeeData.EmployeeTaxStatus;
                                    LblNPWP.Text = CurrentEmployeeData.NPWP;
                                    LblBPJSKetenagakerjaanNumber.Text = CurrentEmployeeData.BPJSKetenagakerjaanNumber;
                                    LblBPJSKesehatanNumber.Text = CurrentEmployeeData.BPJSKesehatanNumber;

                                    RelativeLayout LayContent = View.FindViewById<RelativeLayout>(Resource.Id.LayContent);
                                    LayContent.Visibility = ViewStates.Visible;
                                }
                            }
                        }
                    });
                }
            }
        }
    }
}
