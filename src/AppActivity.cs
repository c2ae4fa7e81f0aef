/*
 * Decides where the app starts by checking the session saved on the device. On each resume it
 * reads the server address, employee id and mobile session id from private preferences. If any of
 * them is missing, it opens Login. Otherwise it asks the server to validate the session. The reply
 * is a compressed DataSet: table 0 holds an error message, table 1 the employee row with the
 * server's client version, and table 2 the module-access rows. Depending on that reply, the
 * activity shows a mandatory update dialog, opens Main with the filled credential as JSON, or
 * falls back to Login, and finishes itself when it leaves.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Net;
using System.Data;
using System.Reflection;
using Newtonsoft.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace MivaDex
{
    [Activity(Label = "Sigma HRIS", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/MyTheme.Splash", LaunchMode = Android.Content.PM.LaunchMode.SingleTask, NoHistory = true)]
    public class AppActivity : AppCompatActivity
    {
        /// <summary>
        /// Rebuilt on every resume, so values and module-access entries from an earlier validation
        /// are not carried into a new one.
        /// </summary>
        Credential CurrentCredential;

        /// <summary>
        /// Assigned only when all three stored session values are present; it stays unset on the
        /// path that goes straight to Login.
        /// </summary>
        MobileServicesInterfaceClient CurrentService;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);   
        }

        protected override void OnResume()
        {
            // Validation runs on every resume, not only on first creation, so a session that
            // became invalid while paused is caught on return.
            CurrentCredential = new Credential();

            ValidateSession();

            base.OnResume();
        }

        void ValidateSession()
        {
            string ServerAddress = string.Empty;
            Guid EmployeeId = Guid.Empty;
            Guid MobileSessionId = Guid.Empty;

            var SharedPreferences = this.GetSharedPreferences("app.config", FileCreationMode.Private);
            ServerAddress = SharedPreferences.GetString("ServerAddress", string.Empty);
            // A missing key falls back to the empty-Guid text, and TryParse sets the output to
            // Guid.Empty when the text does not parse, so a corrupt stored id also ends at Login.
            Guid.TryParse(SharedPreferences.GetString("EmployeeId", Guid.Empty.ToString()), out EmployeeId);
            Guid.TryParse(SharedPreferences.GetString("MobileSessionId", Guid.Empty.ToString()), out MobileSessionId);

            // All three values must be present; one empty value is enough to skip the server call.
            if (ServerAddress != string.Empty && EmployeeId != Guid.Empty && MobileSessionId != Guid.Empty)
            {   
                CurrentCredential.ServerAddress = ServerAddress;
                CurrentCredential.EmployeeId = EmployeeId;
                CurrentCredential.MobileSessionId = MobileSessionId;
                CurrentCredential.CurrentLanguage = BaseSharedLibrary.GetCurrentLanguage(this);

                EndpointAddress oEndpointAddress = new EndpointAddress(CurrentCredential.ServerAddress);
                CurrentService = new MobileServicesInterfaceClient(BaseSharedLibrary.CreateBasicHttp(60), oEndpointAddress);
                // Removing before adding keeps exactly one subscription of this handler on the
                // client.
                CurrentService.ValidateMobileSessionIdCompleted -= CurrentService_ValidateMobileSessionIdCompleted;
                CurrentService.ValidateMobileSessionIdCompleted += CurrentService_ValidateMobileSessionIdCompleted;

                // The call returns at once; all navigation happens later in the completion
                // handler.
                CurrentService.ValidateMobileSessionIdAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));                
            }
            else
            {
                StartLoginActivity();
            }
        }

        void CurrentService_ValidateMobileSessionIdCompleted(object sender, ValidateMobileSessionIdCompletedEventArgs e)
        {
            // Dialogs and activity starts are run on the UI thread from this completion callback.
            RunOnUiThread(() =>
            {
                // Version of the running assembly, compared below with the version the server
                // reports.
                string CurrentClientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                bool isValid = false;
                bool isUpdate = false;
                string ServerClientVersion = string.Empty;

                // Any transport error, an undecodable reply, a non-empty error message or an empty
                // employee table leaves both flags false, which leads to Login.
                if (e.Error == null)
                {
                    DataSet oDataSet = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;
                    if (oDataSet != null)
                    {
                        string ErrorMessage = string.Empty;

                        // The error text is taken from the first cell of table 0; an empty table 0
                        // means no error.
                        if (oDataSet.Tables[0].Rows.Count > 0)
                        {
                            ErrorMessage = oDataSet.Tables[0].Rows[0][0].ToString();
                        }

                        if (ErrorMessage == string.Empty)
                        {
                            if (oDataSet.Tables[1].Rows.Count > 0)
                            {
                                DataRow Row = oDataSet.Tables[1].Rows[0];

                                if (Row["ServerClientVersion"] != DBNull.Value)
                                {
                                    // If the column is DBNull, ServerClientVersion stays empty and
                                    // that empty string is what IsUpdate receives.
                                    ServerClientVersion = BaseSharedLibrary.ConvertString(Row["ServerClientVersion"]);
                                }

                                // When an update is required, no credential fields are read and
                                // the session is not marked valid, so the update dialog replaces
                                // navigation.
                                if (BaseSharedLibrary.IsUpdate(CurrentClientVersion, ServerClientVersion))
                                {
                                    isUpdate = true;
                                }
                                else
                                {
                                    // Each column is optional; on DBNull, the value already read
                                    // from preferences or the field's default is kept.
                                    if (Row["Id"] != DBNull.Value)
                                    {
                                        CurrentCredential.EmployeeId = BaseSharedLibrary.ConvertGuid(Row["Id"]);
                                    }

                                    if (Row["MobileSessionId"] != DBNull.Value)
                                    {
                                        CurrentCredential.MobileSessionId = BaseSharedLibrary.ConvertGuid(Row["MobileSessionId"]);
                                    }

                                    if (Row["Photo"] != DBNull.Value)
                                    {
                                        CurrentCredential.Photo = (byte[])Row["Photo"];
                                    }

                                    if (Row["Fullname"] != DBNull.Value)
                                    {
                                        CurrentCredential.Fullname = BaseSharedLibrary.ConvertString(Row["Fullname"]);
                                    }

                                    if (Row["Number"] != DBNull.Value)
                                    {
                                        CurrentCredential.Number = BaseSharedLibrary.ConvertString(Row["Number"]);
                                    }

                                    // Adds one access entry per row of table 2; a row whose
                                    // MobileModuleType is DBNull keeps the default
                                    // StaffListInformation type.
                                    foreach (DataRow oMobileRow in oDataSet.Tables[2].Rows)
                                    {
                                        ESSMobileModuleAccess oESSMobileModuleAccess = new ESSMobileModuleAccess();

                                        if (oMobileRow["MobileModuleType"] != DBNull.Value)
                                        {
                                            oESSMobileModuleAccess.ESSMobileModuleType = (ESSMobileModuleType)BaseSharedLibrary.ConvertInt(oMobileRow["MobileModuleType"]);
                                        }

                                        if (oMobileRow["Access"] != DBNull.Value)
                                        {
                                            oESSMobileModuleAccess.Access = BaseSharedLibrary.ConvertBool(oMobileRow["Access"]);
                                        }

                                        CurrentCredential.ESSMobileModuleAccessList.Add(oESSMobileModuleAccess);
                                    }

                                    isValid = true;
                                }
                            }
                        }
                    }
                }

                // An update takes precedence over a valid session.
                if (isUpdate)
                {
                    CheckUpdate(ServerClientVersion);
                }
                else
                {
                    if (isValid)
                    {
                        // The language is set up again here, replacing the value read before the
                        // server call.
                        CurrentCredential.CurrentLanguage = BaseSharedLibrary.SetupLanguage(this);

                        Intent oIntent = new Intent(this, typeof(Main));
                        // Main receives the whole credential as a JSON string under the
                        // "Credential" extra.
                        oIntent.PutExtra("Credential", JsonConvert.SerializeObject(CurrentCredential));
                        StartActivity(oIntent);    
                        // Finishing keeps this splash activity out of the back stack.
                        this.Finish();
                    }
                    else
                    {
                        StartLoginActivity();
                    }
                }
            });
        }

        /// <summary>
        /// Shared by the missing-preferences path and every failed-validation path.
        /// </summary>
        void StartLoginActivity()
        {
            StartActivity(typeof(Login));
            this.Finish();
        }

        /// <summary>
        /// The dialog cannot be cancelled and has only a positive button, so the user can leave it
        /// only by going to the store. Version fills the placeholder in the update message.
        /// </summary>
        void CheckUpdate(string Version)
        {
            Android.App.AlertDialog.Builder oDialogBuilder = new Android.App.AlertDialog.Builder(this);
            oDialogBuilder.SetTitle(Resources.GetText(Resource.String.update));
            oDialogBuilder.SetMessage(string.Format(Resources.GetText(Resource.String.update_message), Version));
            oDialogBuilder.SetCancelable(false);
            oDialogBuilder.SetPositiveButton("Yes", (object sender, DialogClickEventArgs e) =>
            {
                GetUpdate();
            });
            oDialogBuilder.Show();
        }

        /// <summary>
        /// Opens the Play Store app through the market scheme. If no activity handles that scheme,
        /// ActivityNotFoundException is caught and the Play Store web page is opened instead.
        /// </summary>
        void GetUpdate()
        {
            try
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + PackageName)));
            }
            catch (ActivityNotFoundException)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + PackageName)));
            }
        }
    }
}
