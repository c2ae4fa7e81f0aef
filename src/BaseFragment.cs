using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SigmaHRIS_Android;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.ServiceModel;

namespace MivaDex
{
    /// <summary>
    /// Base for screens that call the mobile service. Start must run before any call, because it
    /// builds CurrentService from the credential's server address.
    /// </summary>
    public class BaseFragment : Fragment
    {
        protected Credential CurrentCredential; //buat variabel Credential
        protected MobileServicesInterfaceClient CurrentService; //buat variabel MobileServicesInterfaceClient CurrentService

        private ProgressDialog CurrentProgressDialog;

        public DateTime SetServerDate(DateTime CurrentDate)
        {
            // Only the Kind is marked Unspecified; the clock value itself is never shifted, so the
            // time is sent as it stands with no zone attached.
            return System.DateTime.SpecifyKind(CurrentDate, DateTimeKind.Unspecified);
        }
        public void Start(Credential oCredential)
        {
            CurrentCredential = oCredential;
            EndpointAddress address = new EndpointAddress(CurrentCredential.ServerAddress); //variabel address mengambil serveradress
            CurrentService = new MobileServicesInterfaceClient(BaseSharedLibrary.CreateBasicHttp(), address); //mengisi CurrentService dari variabel address
        }

        public event EventHandler ReloadFragment = delegate { }; //buat variabel event nama: ReloadFragment bentuk: EventHandler

        public void Reload()
        {
            ReloadFragment(null, null); //lakukan ReloadFragment(null, null)
        }

        /// <summary>
        /// One dialog is reused. An existing one is hidden first, then given the new text and shown
        /// again. All of it runs on the UI thread, so this can be called from worker threads.
        /// </summary>
        protected void ShowProgressDialog(string ProgressText)
        {
            Activity.RunOnUiThread(() =>
            {
                if (CurrentProgressDialog != null)
                {//jika CurrentProgressDialog tidak null maka
                    CurrentProgressDialog.Hide();
                }
                else
                {
                    CurrentProgressDialog = new Android.App.ProgressDialog(Activity); //isi CurrentProgressDialog dengan session aktif
                }
                CurrentProgressDialog.SetCancelable(false); //mengatur CurrentProgressDialog tidak bisa di cancel
                CurrentProgressDialog.SetMessage(ProgressText); //MENAMPILKAN TEKS PADA CurrentProgressDialog
                CurrentProgressDialog.SetProgressStyle(ProgressDialogStyle.Spinner); //Pilihan style progressdialog
                CurrentProgressDialog.Show();
            });
        }

        protected void ShowMessage(string MessageText)
        {
            ShowMessage(string.Empty, MessageText, false);
        }

        protected void ShowMessage(string Title, string MessageText)
        {
            ShowMessage(Title, MessageText, false);
        }

        void ShowMessage(string MessageText, bool SessionExpired)
        {
            ShowMessage(string.Empty, MessageText, SessionExpired);
        }

        /// <summary>
        /// Hides any progress dialog first so the message is not left under a spinner. When
        /// SessionExpired is true, OK wipes all saved preferences in app.config, opens Login and
        /// closes the host activity.
        /// </summary>
        protected void ShowMessage(string Title, string MessageText, bool SessionExpired)
        {//jika SessionExpired true RootActivity finish
            HideProgressDialog();
            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(Activity);
            alert.SetCancelable(false);
            if (Title != string.Empty)
            {
                alert.SetTitle(Title);
            }
            alert.SetMessage(MessageText);

            if (SessionExpired)
            {
                alert.SetNegativeButton(Resources.GetText(Resource.String.Ok), (senderAlert, args) =>
                {
                    ISharedPreferencesEditor CurrentEditor = Activity.GetSharedPreferences("app.config", FileCreationMode.Private).Edit(); //Menyimpan yang ada di app.config ke CurrentEditor
                    CurrentEditor.Clear();
                    CurrentEditor.Commit(); //Menghapus yang ada di app.config

                    Intent intent = new Intent(Activity, typeof(Login));
                    StartActivity(intent);
                    Activity.Finish();
                });
            }
            else
            {
                alert.SetNegativeButton(Resources.GetText(Resource.String.Ok), (senderAlert, args) =>
                {
                    //mennutup pesan alert
                });
            }
            Activity.RunOnUiThread(() => { alert.Show(); });
        }

        /// <summary>
        /// Returns true when the first row has no ErrorMessage. An empty table, or one whose
        /// message is DBNull or empty, counts as valid, and SessionExpired on its own never
        /// triggers a message. Only row 0 is read, and both columns must exist or an exception is
        /// thrown.
        /// </summary>
        protected bool ValidateErrorTable(DataTable ErrorTable)
        {
            bool bResult = true;
            bool bSessionExpired = false;
            string sErrorMessage = string.Empty;
                if (ErrorTable.Rows.Count > 0)
                {//jika Baris pada error table lebih dari 0
                    if (ErrorTable.Rows[0]["ErrorMessage"] != DBNull.Value) //jika data yang di cari di error tabel tidak kosong
                    {
                        sErrorMessage = Convert.ToString(ErrorTable.Rows[0]["ErrorMessage"]); //sErrorMessage diisi oleh ErrorMessage
                    }
                    if (ErrorTable.Rows[0]["SessionExpired"] != DBNull.Value)
                    {
                        bSessionExpired = Convert.ToBoolean(ErrorTable.Rows[0]["SessionExpired"]);
                    }
                }
                if (sErrorMessage == string.Empty)
                {//jika massage error kosong maka valid
                    bResult = true;
                }
                else
                {//jika tidak kosong maka error
                    bResult = false;
                }
                if (!bResult)
                {//jika error maka tampilkan errormyessage
                    ShowMessage(sErrorMessage, bSessionExpired);
                }
                return bResult;
        }

        protected void HideProgressDialog()
        {
            if (CurrentProgressDialog != null)
            {//jika CurrentProgressDialog tidak null maka
                Activity.RunOnUiThread(() => { CurrentProgressDialog.Hide(); });
            }
        }

        /// <summary>
        /// T must be an enum with int as its underlying type. Each value needs a string resource
        /// named after the enum type plus the value, e.g. a type Status with value Open needs
        /// Resource.String.StatusOpen. If that resource is missing, GetField returns null and this
        /// throws.
        /// </summary>
        public List<DataEnum> GetDataEnumList<T>()
        {
            List<DataEnum> DataEnumList = new List<DataEnum>();
            foreach (object ID in Enum.GetValues(typeof(T)))
            {//mengambil semua nilai pada enumerasi yang di cari
                DataEnum oDataEnum = new DataEnum();
                oDataEnum.Id = (int)ID;
                int NameRes = (int)typeof(Resource.String).GetField(ID.GetType().Name + ID.ToString()).GetValue(null); //mengambil nama di resource sesuai ID pada enumerasi
                oDataEnum.Name = Resources.GetText(NameRes); //mengisi oDataEnum.Name dengan nilai pada resource
                DataEnumList.Add(oDataEnum); //tambahkan oDataEnum ke DataEnumList
            }
            return DataEnumList;
        }

        public string TransactionSuccessMessage(string TransactionSummary, string TransactionNo, string Status,string NextApproval)
        {
            // Placeholder {0} is the newline, so the result is the summary, a blank line, then
            // three "prefix: value" lines for number, status and next approval.
            return string.Format("{1}{0}{0}{2}: {3}{0}{4}: {5}{0}{6}: {7}","\n",TransactionSummary
                , Resources.GetText(Resource.String.TransactionNoPrefix), TransactionNo
                , Resources.GetText(Resource.String.TransactionStatusPrefix), Status
                , Resources.GetText(Resource.String.TransactionApprovalPrefix), NextApproval);
        }
    }
}
