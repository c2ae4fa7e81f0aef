/*
 * Loads staff records from the service and shows them in a list with photo, number, name, position
 * and branch. Creating the view hooks the load completion event and starts the request. The
 * handler decompresses the result, checks table 0 with ValidateErrorTable and binds table 1's rows
 * through AdapterStaffListInformation. Zero rows leave an empty list, with no separate no-data
 * view.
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
    public class FragmentStaffListInformation : BaseFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.FragmentStaffListInformation, container, false);

            // With no service only Reload runs and the bare layout is returned.
            if (CurrentService == null)
            {
                Reload();
                return view;
            }

            // Remove-then-add keeps a single subscription when the view is rebuilt on the same
            // service.
            CurrentService.StaffListInformationLoadCompleted -= CurrentService_StaffListInformationLoadCompleted;
            CurrentService.StaffListInformationLoadCompleted += CurrentService_StaffListInformationLoadCompleted;

            ShowProgressDialog(Resources.GetText(Resource.String.stafflistinformation_loading));
            CurrentService.StaffListInformationLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));

            return view;
        }

        private void CurrentService_StaffListInformationLoadCompleted(object sender, StaffListInformationLoadCompletedEventArgs e)
        {
            // The dialog is hidden on every outcome; an error is reported only when its message is
            // non-empty.
            HideProgressDialog();
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(Resources.GetText(Resource.String.error_service));
                return;
            }

            // A detached fragment has a null Activity and the result is dropped; otherwise the
            // list is built on the UI thread.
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

                    if (ValidateErrorTable(dataSet.Tables[0]))
                    {
                        List<StaffListInformation> datas = new List<StaffListInformation>();
                        foreach (DataRow dataRow in dataSet.Tables[1].Rows)
                        {
                            StaffListInformation data = new StaffListInformation();
                            // Photo is cast straight to byte[], so a column holding any other type
                            // throws InvalidCastException inside the UI-thread callback.
                            if (dataRow["Photo"] != DBNull.Value) data.Photo = (byte[])dataRow["Photo"];
                            if (dataRow["Number"] != DBNull.Value) data.Number = BaseSharedLibrary.ConvertString(dataRow["Number"]);
                            if (dataRow["Fullname"] != DBNull.Value) data.Fullname = BaseSharedLibrary.ConvertString(dataRow["Fullname"]);
                            if (dataRow["JobPositionName"] != DBNull.Value) data.JobPositionName = BaseSharedLibrary.ConvertString(dataRow["JobPositionName"]);
                            if (dataRow["BranchName"] != DBNull.Value) data.BranchName = BaseSharedLibrary.ConvertString(dataRow["BranchName"]);
                            datas.Add(data);
                        }

                        // The list is found by the ListViewLeave id in this layout, and a new
                        // adapter replaces any earlier one.
                        ListView ListViewStaffList = View.FindViewById<ListView>(Resource.Id.ListViewLeave);
                        AdapterStaffListInformation adapterStaffList = new AdapterStaffListInformation(View.Context, datas);
                        ListViewStaffList.Adapter = adapterStaffList;
                    }
                });
            }
        }
    }
}
