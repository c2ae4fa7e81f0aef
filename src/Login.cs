/*
 * Runs the sign-in screen: OnCreate restores the last server address and username, fills a
 * language picker and shows the app's assembly version. A login click checks that the fields are
 * filled, turns the typed server into a full service URL, and sends the username, password and
 * culture as a compressed one-row DataTable through an asynchronous service call. The reply is
 * decoded into a DataSet whose three tables carry an error text, the employee row and module
 * access rows. It then asks the user to update, shows the error, or fills the shared Credential
 * and hands it as JSON to the Main activity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Newtonsoft.Json;
using System.ServiceModel;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Support.V7.App;

namespace MivaDex
{
    [Activity(Label = "Sigma HRIS", Icon = "@drawable/icon")]
    class Login : AppCompatActivity
    {
        /// <summary>
        /// Filled in two stages: the click stores the normalized server address, and ValidateLogin
        /// adds the language, employee data and module access before the object is serialized for
        /// Main.
        /// </summary>
        private Credential CurrentCredential;
        private MobileServicesInterfaceClient CurrentService;
        /// <summary>
        /// True from the moment a login click passes the guard until the service replies,
        /// validation fails or setting up the call throws; while it is true, further clicks are
        /// ignored.
        /// </summary>
        private bool OnValidateLogin;

        private Language CurrentLanguage;

        /// <summary>
        /// Assembly version of this app, shown on screen and compared with the version the server
        /// reports after sign-in.
        /// </summary>
        private string CurrentClientVersion = string.Empty;
        private ProgressDialog CurrentProgressDialog;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            List<Language> oLanguageList = BaseSharedLibrary.LanguageList();
            CurrentLanguage = BaseSharedLibrary.SetupLanguage(this);

            // Falls back to the first entry when no list item matches both the language code and
            // the country code of the current language.
            int AppDefaultLanguageIndex = 0;
            for (int i = 0; i < oLanguageList.Count; i++)
            {
                if (oLanguageList[i].LanguageCode == CurrentLanguage.LanguageCode && oLanguageList[i].CountryCode == CurrentLanguage.CountryCode)
                {
                    AppDefaultLanguageIndex = i;
                    break;
                }
            }

            SetContentView(Resource.Layout.Login);

            var oBtnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            oBtnLogin.Click += BtnLogin_Click;

            CurrentCredential = new Credential();

            var oLoginUsername = FindViewById<EditText>(Resource.Id.edtUsername);
            var oLoginPassword = FindViewById<EditText>(Resource.Id.edtPassword);
            var oLoginServer = FindViewById<EditText>(Resource.Id.edtServer);
            var oCheckClientVersion = FindViewById<TextView>(Resource.Id.edtClientVersion);

            // Restores what the last login attempt saved in BtnLogin_Click, so the user only needs
            // to retype the password.
            var preferences = GetSharedPreferences("LoginInformation", FileCreationMode.Private);
            oLoginServer.Text = preferences.GetString("ServerAddress", string.Empty);
            oLoginUsername.Text = preferences.GetString("Username", string.Empty);

            Spinner cmbLanguage = FindViewById<Spinner>(Resource.Id.cmbLanguage);
            cmbLanguage.ItemSelected += cmbLanguage_ItemSelected;
            var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, oLanguageList);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            cmbLanguage.Adapter = adapter;
            // Selecting the index raises ItemSelected; when that item has the same Name as
            // CurrentLanguage, the handler neither saves nor recreates, which keeps OnCreate from
            // running in a loop.
            cmbLanguage.SetSelection(AppDefaultLanguageIndex);

            AssemblyName assemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            CurrentClientVersion = assemblyName.Version.ToString();
            oCheckClientVersion.Text = CurrentClientVersion;
        }

        /// <summary>
        /// Saves the picked language only when none is set yet or its Name differs from the one in
        /// use; picking the same language again does nothing.
        /// </summary>
        void cmbLanguage_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Language oSelectedLanguage = BaseSharedLibrary.Cast(FindViewById<Spinner>(Resource.Id.cmbLanguage).SelectedItem) as Language;
            if (oSelectedLanguage != null)
            {
                if (CurrentLanguage == null || oSelectedLanguage.Name != CurrentLanguage.Name)
                {
                    SaveLanguage(oSelectedLanguage.LanguageCode, oSelectedLanguage.CountryCode);
                }
            }
        }

        /// <summary>
        /// Writes the two codes to the LanguageInformation preferences, reads them back, and
        /// recreates the activity only if the read values equal what was written, so OnCreate runs
        /// again and asks SetupLanguage for the language.
        /// </summary>
        private void SaveLanguage(string LanguageCode, string CountryCode)
        {
            var sharedPreferences = GetSharedPreferences("LanguageInformation", FileCreationMode.Private);
            var sharedPreferencesEditor = sharedPreferences.Edit();
            // Clear removes any other keys in this preferences file before the two codes are
            // written.
            sharedPreferencesEditor.Clear();
            sharedPreferencesEditor.PutString("LanguageCode", LanguageCode);
            sharedPreferencesEditor.PutString("CountryCode", CountryCode);
            sharedPreferencesEditor.Commit();
            var SavedLanguageCode = sharedPreferences.GetString("LanguageCode", string.Empty);
            var SavedCountryCode = sharedPreferences.GetString("CountryCode", string.Empty);

            if (LanguageCode == SavedLanguageCode && CountryCode == SavedCountryCode)
            {
                this.Recreate();
            }
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            // Guard against a second request while one is pending; every path below that does not
            // reach the asynchronous call sets the flag back to false.
            if (!OnValidateLogin)
            {
                OnValidateLogin = true;
                if (Validate() == true)
                {
                    try
                    {
                        var oLoginUsername = FindViewById<EditText>(Resource.Id.edtUsername);
                        var oLoginPassword = FindViewById<EditText>(Resource.Id.edtPassword);
                        var oLoginServer = FindViewById<EditText>(Resource.Id.edtServer);

                        var ServerAddress = oLoginServer.Text;
                        if (!(ServerAddress.ToLower().StartsWith("http://") || ServerAddress.ToLower().StartsWith("https://")))
                        {
                            ServerAddress = "https://" + ServerAddress;
                        }

                        if (!ServerAddress.ToLower().EndsWith("/"))
                        {
                            ServerAddress += "/";
                        }

                        ServerAddress += "MobileServices.svc";


                        CurrentCredential.ServerAddress = ServerAddress;
                        var oEndpointAddress = new EndpointAddress(CurrentCredential.ServerAddress);

                        CurrentService = new MobileServicesInterfaceClient(BaseSharedLibrary.CreateBasicHttp(60), oEndpointAddress);
                        // Removing before adding keeps a single subscription to the completion
                        // event on this client.
                        CurrentService.ValidateLoginCompleted -= CurrentService_ValidateLoginCompleted;
                        CurrentService.ValidateLoginCompleted += CurrentService_ValidateLoginCompleted;
                        ShowProgressDialog(this.Resources.GetText(Resource.String.UI39));

                        // The request is one row with three text columns; CompressObject turns the
                        // whole table into the byte array the service call takes.
                        var oDataTable = new DataTable();
                        oDataTable.Columns.Add("Username");
                        oDataTable.Columns.Add("Password");
                        oDataTable.Columns.Add("LanguageCulture");

                        var oDataRow = oDataTable.NewRow();
                        oDataRow["Username"] = oLoginUsername.Text;
                        oDataRow["Password"] = oLoginPassword.Text;
                        oDataRow["LanguageCulture"] = CurrentLanguage.CultureName;

                        oDataTable.Rows.Add(oDataRow);
                        CurrentService.ValidateLoginAsync(BaseSharedLibrary.CompressObject(oDataTable));

                        // Saved as soon as the request is sent, before any reply, and holds the
                        // server text as typed rather than the normalized URL, so OnCreate
                        // restores it unchanged.
                        var oLogin = GetSharedPreferences("LoginInformation", FileCreationMode.Private).Edit();
                        oLogin.Clear();
                        oLogin.PutString("ServerAddress", oLoginServer.Text);
                        oLogin.PutString("Username", oLoginUsername.Text);
                        oLogin.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A failure while building the client or request leaves no call pending,
                        // so the flag is cleared here to let the user try again.
                        OnValidateLogin = false;
                        ShowMessage(ex.Message);
                    }

                }
                else
                {
                    OnValidateLogin = false;
                }
            }
        }

        /// <summary>
        /// Runs when the service replies; it resets the guard and the progress dialog before
        /// anything else, so a failed call leaves the screen usable.
        /// </summary>
        void CurrentService_ValidateLoginCompleted(object sender, ValidateLoginCompletedEventArgs e)
        {
            OnValidateLogin = false;
            HideProgressDialog();
            // Any error with a non-empty message is shown as a fixed localized text rather than
            // the error's own message.
            if (e.Error != null && e.Error.Message != string.Empty)
            {
                ShowMessage(this.Resources.GetText(Resource.String.UI23)); return;
            }

            // The checkbox is read here and passed along, so ValidateLogin stores the remembered
            // session only if it is ticked when the reply arrives.
            var oStaySignedIn = FindViewById<CheckBox>(Resource.Id.chkStaySignedIn);
            var RememberMe = oStaySignedIn.Checked;
            // RunOnUiThread runs the result handling, which shows dialogs and starts activities,
            // on the UI thread.
            RunOnUiThread(() => { ValidateLogin(e.Result, RememberMe); });
        }

        /// <summary>
        /// Expects table 0 to hold an error text in its first cell, table 1 the employee row, and
        /// table 2 one row per module access right.
        /// </summary>
        private void ValidateLogin(byte[] Result, bool RememberMe)
        {
            DataSet oDataSet = null;
            oDataSet = BaseSharedLibrary.DecompressObject(Result) as DataSet;
            // A reply that does not decompress to a DataSet gets a fixed localized message.
            if (oDataSet == null)
            {
                ShowMessage(this.Resources.GetText(Resource.String.UI24)); return;
            }

            string ErrorMessage = string.Empty;
            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                ErrorMessage = oDataSet.Tables[0].Rows[0][0].ToString();
            }

            // Sign-in succeeds only when there is no error text and table 1 has a row; otherwise
            // the error text is shown, which is empty when table 1 is empty and no error was
            // given.
            if (ErrorMessage == string.Empty && oDataSet.Tables[1].Rows.Count > 0)
            {
                var oDataRow = oDataSet.Tables[1].Rows[0];
                CurrentCredential.CurrentLanguage = CurrentLanguage;

                string ServerClientVersion = string.Empty;
                if (oDataRow["ServerClientVersion"] != DBNull.Value)
                {
                    ServerClientVersion = BaseSharedLibrary.ConvertString(oDataRow["ServerClientVersion"]);
                }

                // When IsUpdate reports a newer server version, the user goes to the update prompt
                // and nothing is stored or opened.
                if (BaseSharedLibrary.IsUpdate(CurrentClientVersion, ServerClientVersion) == true)
                {
                    CheckUpdate(ServerClientVersion);
                }
                else
                {
                    // Each field is copied only when its column is not DBNull, so a null column
                    // leaves the Credential's existing value.
                    if (oDataRow["Id"] != DBNull.Value)
                    {
                        CurrentCredential.EmployeeId = BaseSharedLibrary.ConvertGuid(oDataRow["Id"]);
                    }
                    if (oDataRow["MobileSessionId"] != DBNull.Value)
                    {
                        CurrentCredential.MobileSessionId = BaseSharedLibrary.ConvertGuid(oDataRow["MobileSessionId"]);
                    }
                    if (oDataRow["Photo"] != DBNull.Value)
                    {
                        CurrentCredential.Photo = (byte[])oDataRow["Photo"];
                    }
                    if (oDataRow["Fullname"] != DBNull.Value)
                    {
                        CurrentCredential.Fullname = BaseSharedLibrary.ConvertString(oDataRow["Fullname"]);
                    }
                    if (oDataRow["Number"] != DBNull.Value)
                    {
                        CurrentCredential.Number = BaseSharedLibrary.ConvertString(oDataRow["Number"]);
                    }

                    // Columns that are DBNull keep the defaults of a new ESSMobileModuleAccess;
                    // every row is appended, duplicates included.
                    foreach (DataRow oRow in oDataSet.Tables[2].Rows)
                    {
                        ESSMobileModuleAccess AccessRight = new ESSMobileModuleAccess();
                        if (oRow["MobileModuleType"] != DBNull.Value)
                        {
                            AccessRight.ESSMobileModuleType = (ESSMobileModuleType)BaseSharedLibrary.ConvertInt(oRow["MobileModuleType"]);
                        }

                        if (oRow["Access"] != DBNull.Value)
                        {
                            AccessRight.Access = BaseSharedLibrary.ConvertBool(oRow["Access"]);
                        }

                        CurrentCredential.ESSMobileModuleAccessList.Add(AccessRight);
                    }

                    // The app.config preferences are always cleared, so an unticked box also
                    // removes a session remembered by an earlier login; with the box ticked, the
                    // server URL and both ids are stored as strings.
                    var sharedPreferences = GetSharedPreferences("app.config", FileCreationMode.Private);
                    var sharedPreferencesEditor = sharedPreferences.Edit();
                    sharedPreferencesEditor.Clear();
                    if (RememberMe)
                    {
                        sharedPreferencesEditor.PutString("ServerAddress", CurrentCredential.ServerAddress);
                        sharedPreferencesEditor.PutString("EmployeeId", CurrentCredential.EmployeeId.ToString());
                        sharedPreferencesEditor.PutString("MobileSessionId", CurrentCredential.MobileSessionId.ToString());
                    }
                    sharedPreferencesEditor.Commit();

                    // Main rebuilds the Credential from this JSON extra; Finish removes the login
                    // screen so back does not return to it.
                    var oIntent = new Intent(this, typeof(Main));
                    oIntent.PutExtra("Credential", JsonConvert.SerializeObject(CurrentCredential));
                    StartActivity(oIntent);
                    this.Finish();
                }
            }
            else
            {
                ShowMessage(ErrorMessage);
            }
        }

        /// <summary>
        /// Checks the fields in the order server, username, password and reports only the first
        /// empty one; only exactly empty text counts, and the message is the shared template filled
        /// with that field's label.
        /// </summary>
        private bool Validate()
        {
            var oLoginUsername = FindViewById<EditText>(Resource.Id.edtUsername);
            var oLoginPassword = FindViewById<EditText>(Resource.Id.edtPassword);
            var oLoginServer = FindViewById<EditText>(Resource.Id.edtServer);

            string ErrorMessage = string.Empty;

            if (oLoginServer.Text == string.Empty)
            {
                ErrorMessage = string.Format(this.Resources.GetText(Resource.String.EmptyInputValidationMessage), this.Resources.GetText(Resource.String.LoginServerAddressLabel));
            }
            else if (oLoginUsername.Text == string.Empty)
            {
                ErrorMessage = string.Format(this.Resources.GetText(Resource.String.EmptyInputValidationMessage), this.Resources.GetText(Resource.String.LoginUsernameLabel));
            }
            else if (oLoginPassword.Text == string.Empty)
            {
                ErrorMessage = string.Format(this.Resources.GetText(Resource.String.EmptyInputValidationMessage), this.Resources.GetText(Resource.String.LoginPasswordLabel));
            }

            if (ErrorMessage != string.Empty)
            {
                ShowMessage(ErrorMessage);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hides any progress dialog first so the alert is not shown behind it; the alert closes
        /// only through its single button, and RunOnUiThread lets this be called from outside the
        /// UI thread.
        /// </summary>
        private void ShowMessage(string ErrorMessage)
        {
            HideProgressDialog();

            var alert = new Android.Support.V7.App.AlertDialog.Builder(this);
            alert.SetCancelable(false);
            alert.SetMessage(ErrorMessage);
            alert.SetPositiveButton(this.Resources.GetText(Resource.String.UI61), (senderAlert, args) => { });
            RunOnUiThread(() => { alert.Show(); });
        }

        /// <summary>
        /// Dismisses an earlier dialog before creating a new one, so at most one spinner is open;
        /// HideProgressDialog dismisses without clearing the field.
        /// </summary>
        private void ShowProgressDialog(string ProgressText)
        {
            if (CurrentProgressDialog != null)
            {
                RunOnUiThread(() =>
                {
                    CurrentProgressDialog.Dismiss();
                });
            }

            CurrentProgressDialog = new ProgressDialog(this);
            CurrentProgressDialog.SetCancelable(false);
            CurrentProgressDialog.SetMessage(ProgressText);
            CurrentProgressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);

            RunOnUiThread(() =>
            {
                CurrentProgressDialog.Show();
            });
        }

        private void HideProgressDialog()
        {
            if (CurrentProgressDialog != null)
            {
                RunOnUiThread(() => { CurrentProgressDialog.Dismiss(); });
            }
        }

        /// <summary>
        /// The dialog cannot be cancelled and has only a Yes button, which opens the store page
        /// through GetUpdate.
        /// </summary>
        private void CheckUpdate(string Version)
        {
            var alertDialog = new Android.App.AlertDialog.Builder(this);
            alertDialog.SetTitle(this.Resources.GetText(Resource.String.StringUpdateAvailable));
            alertDialog.SetMessage(string.Format(this.Resources.GetText(Resource.String.StringUpdateAvailableDescription), Version));
            alertDialog.SetCancelable(false);
            alertDialog.SetPositiveButton("Yes", delegate
            {
                GetUpdate();
            });
            alertDialog.Show();
        }

        /// <summary>
        /// The market: URI opens the store app; when no activity handles it, the
        /// ActivityNotFoundException leads to the store's web page for the same package name.
        /// </summary>
        private void GetUpdate()
        {
            try
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + this.PackageName)));
            }
            catch (ActivityNotFoundException)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + this.PackageName)));
            }
        }
    }
}
