/*
 * Hosts the signed-in screens: OnCreate rebuilds the Credential from the JSON extra that Login
 * passes, then sets up a toolbar and a navigation drawer whose items are shown or hidden from the
 * Credential's module access list. CurrentMenu names the screen on show. SetMenu turns it into a
 * fragment, checks the drawer item, sets the title, and writes the value back into the Intent so a
 * recreated activity reopens the same screen. Drawer taps, events from the home fragment and
 * fragment reload requests all change CurrentMenu and call SetMenu again, while Logout clears the
 * remembered session and returns to Login.
 */
using System;
using System.ServiceModel;
using Newtonsoft.Json;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Android.Support.Design.Widget;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Net;

namespace MivaDex
{
    /// <summary>
    /// NoHistory removes this activity from the back stack once the user leaves it.
    /// </summary>
    [Activity(Label = "Sigma HRIS", NoHistory = true, Icon = "@drawable/icon")]
    class Main : AppCompatActivity
    {
        private ProgressDialog CurrentProgressDialog;
        private MobileServicesInterfaceClient CurrentService;

        /// <summary>
        /// Deserialized from the Credential extra in OnCreate; the menu checks, the drawer header
        /// and each fragment read from it.
        /// </summary>
        private Credential CurrentCredential;
        private Menu CurrentMenu;

        protected override void OnCreate(Bundle bundle)
        {
            // SetupLanguage runs before base.OnCreate and before any layout is inflated.
            BaseSharedLibrary.SetupLanguage(this);
            base.OnCreate(bundle);

            try
            {
                // Restores the screen saved by SetMenu; without the extra the value is 0 cast to
                // Menu, and any exception here is ignored, so a bad extra leaves the default.
                CurrentMenu = (Menu)Intent.GetIntExtra("CurrentMenu", 0);
            }
            catch
            {

            }

            var CredentialString = Intent.GetStringExtra("Credential");
            if (!string.IsNullOrEmpty(CredentialString))
            {
                CurrentCredential = JsonConvert.DeserializeObject<Credential>(CredentialString);
            }

            // Without a Credential nothing can be shown, so this activity ends and AppActivity is
            // started instead; the return skips all layout work.
            if (CurrentCredential == null)
            {
                this.Finish();
                if (Intent != null)
                {
                    StartActivity(typeof(AppActivity));
                }
                return;
            }

            SetService();

            SetContentView(Resource.Layout.Main);

            var oDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.DrawerLayout);
            var oNavigationView = FindViewById<NavigationView>(Resource.Id.MainNavigation);
            oNavigationView.InflateMenu(Resource.Menu.MainMenu);
            oNavigationView.InflateHeaderView(Resource.Layout.MainHeader);

            oNavigationView.NavigationItemSelected += this.MainNavigation_NavigationItemSelected;

            var oToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.Toolbar);
            SetSupportActionBar(oToolbar);
            SupportActionBar.SetTitle(Resource.String.app_name);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            // The toggle ties the toolbar's home button to the drawer; SyncState sets its icon to
            // match whether the drawer is open.
            var oActionBarDrawerToggle = new ActionBarDrawerToggle(this, oDrawerLayout, oToolbar, Resource.String.StringOpenDrawerDescription, Resource.String.StringCloseDrawerDescription);

            oDrawerLayout.AddDrawerListener(oActionBarDrawerToggle);
            oActionBarDrawerToggle.SyncState();

            // Order matters: the drawer menu must be inflated before GenerateMenu looks items up,
            // and the header before SetDrawerHeader reads it; SetMenu then shows the first screen.
            GenerateMenu();

            SetDrawerHeader();

            SetMenu();
        }

        /// <summary>
        /// Scans the whole list, so when a module appears more than once the last entry decides,
        /// and a module that is absent counts as no access. Example: entries (ClaimRequest, true)
        /// then (ClaimRequest, false) give false.
        /// </summary>
        private bool CheckModuleAccess(ESSMobileModuleType oESSMobileModuleType)
        {
            bool b = false;
            foreach (ESSMobileModuleAccess o in CurrentCredential.ESSMobileModuleAccessList)
            {
                if (o.ESSMobileModuleType == oESSMobileModuleType)
                {
                    b = o.Access;
                }
            }
            return b;
        }

        /// <summary>
        /// Hides each access-controlled drawer item whose module is not granted; Home, Change
        /// Password, Information and Logout are not touched here and keep their layout visibility.
        /// </summary>
        private void GenerateMenu()
        {
            var oNavigationView = FindViewById<NavigationView>(Resource.Id.MainNavigation);
            oNavigationView.Menu.FindItem(Resource.Id.MenuStaffListInformation).SetVisible(CheckModuleAccess(ESSMobileModuleType.StaffListInformation));
            oNavigationView.Menu.FindItem(Resource.Id.MenuRosterInformation).SetVisible(CheckModuleAccess(ESSMobileModuleType.RosterInformation));
            oNavigationView.Menu.FindItem(Resource.Id.MenuChangeWorkingShiftRequest).SetVisible(CheckModuleAccess(ESSMobileModuleType.ChangeWorkingShiftRequest));
            oNavigationView.Menu.FindItem(Resource.Id.MenuAttendanceRequest).SetVisible(CheckModuleAccess(ESSMobileModuleType.AttendanceRequest));
            oNavigationView.Menu.FindItem(Resource.Id.MenuPermitLeaveRequest).SetVisible(CheckModuleAccess(ESSMobileModuleType.PermitLeaveRequest));
            oNavigationView.Menu.FindItem(Resource.Id.MenuOvertimeRequest).SetVisible(CheckModuleAccess(ESSMobileModuleType.OvertimeRequest));
            oNavigationView.Menu.FindItem(Resource.Id.MenuClaimRequest).SetVisible(CheckModuleAccess(ESSMobileModuleType.ClaimRequest));
            oNavigationView.Menu.FindItem(Resource.Id.MenuResignationRequest).SetVisible(CheckModuleAccess(ESSMobileModuleType.ResignationRequest));
            oNavigationView.Menu.FindItem(Resource.Id.MenuPendingApproval).SetVisible(CheckModuleAccess(ESSMobileModuleType.PendingApproval));
            oNavigationView.Menu.FindItem(Resource.Id.MenuRequestStatus).SetVisible(CheckModuleAccess(ESSMobileModuleType.RequestStatus));
            oNavigationView.Menu.FindItem(Resource.Id.MenuRequestHistory).SetVisible(CheckModuleAccess(ESSMobileModuleType.RequestHistory));
            oNavigationView.Menu.FindItem(Resource.Id.MenuApprovalHistory).SetVisible(CheckModuleAccess(ESSMobileModuleType.ApprovalHistory));
        }

        /// <summary>
        /// Builds the service client from the server URL stored in the Credential, calling
        /// BaseSharedLibrary.CreateBasicHttp with no argument.
        /// </summary>
        private void SetService()
        {
            var oEndpointAddress = new EndpointAddress(CurrentCredential.ServerAddress);
            CurrentService = new MobileServicesInterfaceClient(BaseSharedLibrary.CreateBasicHttp(), oEndpointAddress);
        }

        /// <summary>
        /// Reuses one dialog instance: an open one is hidden, given the new text and shown again;
        /// RunOnUiThread lets this run from any thread.
        /// </summary>
        private void ShowProgressDialog(string ProgressText)
        {
            if (CurrentProgressDialog != null)
            {
                RunOnUiThread(() => { CurrentProgressDialog.Hide(); });
            }
            else
            {
                CurrentProgressDialog = new ProgressDialog(this);
            }

            CurrentProgressDialog.SetCancelable(false);
            CurrentProgressDialog.SetMessage(ProgressText);
            CurrentProgressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);

            RunOnUiThread(() => { CurrentProgressDialog.Show(); });
        }

        /// <summary>
        /// Hides the progress dialog first so the alert is not covered; the alert is not cancelable
        /// and closes only through its single button.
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
        /// Hide keeps the dialog instance, so ShowProgressDialog can show it again.
        /// </summary>
        private void HideProgressDialog()
        {
            if (CurrentProgressDialog != null)
            {
                RunOnUiThread(() => { CurrentProgressDialog.Hide(); });
            }
        }

        /// <summary>
        /// Header view 0 is the one inflated in OnCreate; the employee photo bytes are decoded when
        /// present, otherwise the placeholder drawable is shown.
        /// </summary>
        private void SetDrawerHeader()
        {
            var oNavigationView = FindViewById<NavigationView>(Resource.Id.MainNavigation);

            var oImageViewPhoto = oNavigationView.GetHeaderView(0).FindViewById<ImageView>(Resource.Id.imgEmployeePhoto);

            Bitmap oBitmap = null;
            if (CurrentCredential.Photo != null)
            {
                oBitmap = BitmapFactory.DecodeByteArray(CurrentCredential.Photo, 0, CurrentCredential.Photo.Length);
            }
            else
            {
                oBitmap = BitmapFactory.DecodeResource(this.Resources, Resource.Drawable.profilepictureplaceholder);
            }
            oImageViewPhoto.SetImageBitmap(oBitmap);

            oNavigationView.GetHeaderView(0).FindViewById<TextView>(Resource.Id.NavigationHeaderLabelEmployeeNumber).Text = CurrentCredential.Number;
            oNavigationView.GetHeaderView(0).FindViewById<TextView>(Resource.Id.NavigationHeaderLabelEmployeeFullname).Text = CurrentCredential.Fullname;
        }

        /// <summary>
        /// Closes the drawer, then maps the tapped item to a Menu value and rebuilds the screen;
        /// ids not listed fall to default and change nothing.
        /// </summary>
        void MainNavigation_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            var oDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.DrawerLayout);
            oDrawerLayout.CloseDrawers();

            switch (e.MenuItem.ItemId)
            {
                default: break;
                case Resource.Id.MenuHome: CurrentMenu = Menu.Home; SetMenu(); break;
                case Resource.Id.MenuStaffListInformation: CurrentMenu = Menu.StaffList; SetMenu(); break;
                case Resource.Id.MenuRosterInformation: CurrentMenu = Menu.RosterInformation; SetMenu(); break;
                case Resource.Id.MenuChangeWorkingShiftRequest: CurrentMenu = Menu.ChangeWorkingShiftRequest; SetMenu(); break;
                case Resource.Id.MenuAttendanceRequest: CurrentMenu = Menu.AttendanceRequest; SetMenu(); break;
                case Resource.Id.MenuOvertimeRequest: CurrentMenu = Menu.OvertimeRequest; SetMenu(); break;
                case Resource.Id.MenuPermitLeaveRequest: CurrentMenu = Menu.PermitLeaveRequest; SetMenu(); break;
                case Resource.Id.MenuClaimRequest: CurrentMenu = Menu.ClaimRequest; SetMenu(); break;
                case Resource.Id.MenuResignationRequest: CurrentMenu = Menu.ResignationRequest; SetMenu(); break;
                case Resource.Id.MenuPendingApproval: CurrentMenu = Menu.PendingApproval; SetMenu(); break;
                case Resource.Id.MenuRequestStatus: CurrentMenu = Menu.RequestStatus; SetMenu(); break;
                case Resource.Id.MenuRequestHistory: CurrentMenu = Menu.RequestHistory; SetMenu(); break;
                case Resource.Id.MenuApprovalHistory: CurrentMenu = Menu.ApprovalHistory; SetMenu(); break;
                case Resource.Id.MenuChangePassword: CurrentMenu = Menu.ChangePassword; SetMenu(); break;
                case Resource.Id.MenuInformation: CurrentMenu = Menu.Information; SetMenu(); break;
                case Resource.Id.MenuLogout: Logout(); break;
            }
        }

        /// <summary>
        /// Clearing app.config removes the server address and ids that Login stores for a
        /// remembered session; Login is started and this activity is finished.
        /// </summary>
        private void Logout()
        {
            var sharedPreferences = GetSharedPreferences("app.config", FileCreationMode.Private);
            var sharedPreferencesEditor = sharedPreferences.Edit();
            sharedPreferencesEditor.Clear();
            sharedPreferencesEditor.Commit();

            StartActivity(typeof(Login));
            this.Finish();
        }

        /// <summary>
        /// Each access-controlled case checks the module again; when access is not granted the case
        /// does nothing, so the current fragment, checked item and title stay as they were. Home,
        /// Information and Change Password need no access.
        /// </summary>
        private void SetMenu()
        {
            try
            {
                var oNavigationView = FindViewById<NavigationView>(Resource.Id.MainNavigation);
                switch (CurrentMenu)
                {
                    // A new home fragment is built on every call; its PendingApproval and
                    // OngoingRequest events switch to the matching screens, and removing each
                    // handler before adding keeps one subscription.
                    case Menu.Home: FragmentHome oFragment = new FragmentHome(); oFragment.PendingApproval -= PendingApproval; oFragment.PendingApproval += PendingApproval; oFragment.OngoingRequest -= OngoingRequest; oFragment.OngoingRequest += OngoingRequest; SetFragment(oFragment); oNavigationView.SetCheckedItem(Resource.Id.MenuHome); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringHomeMenu); break;
                    case Menu.StaffList: if (CheckModuleAccess(ESSMobileModuleType.StaffListInformation)) { SetFragment(new FragmentStaffListInformation()); oNavigationView.SetCheckedItem(Resource.Id.MenuStaffListInformation); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringStaffList); }; break;
                    case Menu.RosterInformation: if (CheckModuleAccess(ESSMobileModuleType.RosterInformation)) { SetFragment(new FragmentRosterInformation()); oNavigationView.SetCheckedItem(Resource.Id.MenuRosterInformation); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringRosterInformation); }; break;
                    case Menu.ChangeWorkingShiftRequest: if (CheckModuleAccess(ESSMobileModuleType.ChangeWorkingShiftRequest)) { SetFragment(new FragmentChangeWorkingShiftRequest()); oNavigationView.SetCheckedItem(Resource.Id.MenuChangeWorkingShiftRequest); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringChangeWorkingShiftRequest); }; break;
                    case Menu.AttendanceRequest: if (CheckModuleAccess(ESSMobileModuleType.AttendanceRequest)) { SetFragment(new FragmentAttendanceRequest()); oNavigationView.SetCheckedItem(Resource.Id.MenuAttendanceRequest); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringAttendanceRequest); }; break;
                    case Menu.PermitLeaveRequest: if (CheckModuleAccess(ESSMobileModuleType.PermitLeaveRequest)) { SetFragment(new FragmentPermitLeaveRequest()); oNavigationView.SetCheckedItem(Resource.Id.MenuPermitLeaveRequest); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringPermitLeaveRequest); }; break;
                    case Menu.OvertimeRequest: if (CheckModuleAccess(ESSMobileModuleType.OvertimeRequest)) { SetFragment(new FragmentOvertimeRequest()); oNavigationView.SetCheckedItem(Resource.Id.MenuOvertimeRequest); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringOvertimeRequest); }; break;
                    case Menu.ClaimRequest: if (CheckModuleAccess(ESSMobileModuleType.ClaimRequest)) { SetFragment(new FragmentClaimRequest()); oNavigationView.SetCheckedItem(Resource.Id.MenuClaimRequest); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringClaimRequest); }; break;
                    case Menu.ResignationRequest: if (CheckModuleAccess(ESSMobileModuleType.ResignationRequest)) { SetFragment(new FragmentResignationRequest()); oNavigationView.SetCheckedItem(Resource.Id.MenuResignationRequest); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringResignationRequest); }; break;
                    case Menu.PendingApproval: if (CheckModuleAccess(ESSMobileModuleType.PendingApproval)) { SetFragment(new FragmentPendingApproval()); oNavigationView.SetCheckedItem(Resource.Id.MenuPendingApproval); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringPendingApproval); }; break;
                    case Menu.RequestStatus: if (CheckModuleAccess(ESSMobileModuleType.RequestStatus)) { SetFragment(new FragmentRequestStatus()); oNavigationView.SetCheckedItem(Resource.Id.MenuRequestStatus); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringRequestStatus); }; break;
                    case Menu.RequestHistory: if (CheckModuleAccess(ESSMobileModuleType.RequestHistory)) { SetFragment(new FragmentRequestHistory()); oNavigationView.SetCheckedItem(Resource.Id.MenuRequestHistory); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringRequestHistory); }; break;
                    case Menu.ApprovalHistory: if (CheckModuleAccess(ESSMobileModuleType.ApprovalHistory)) { SetFragment(new FragmentApprovalHistory()); oNavigationView.SetCheckedItem(Resource.Id.MenuApprovalHistory); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringApprovalHistory); }; break;
                    case Menu.Information: SetFragment(new FragmentInformation()); oNavigationView.SetCheckedItem(Resource.Id.MenuInformation); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringInformation); break;
                    case Menu.ChangePassword: SetFragment(new FragmentChangePassword()); oNavigationView.SetCheckedItem(Resource.Id.MenuChangePassword); SupportActionBar.Title = this.Resources.GetText(Resource.String.StringChangePassword); break;
                }
            }
            catch (Exception e)
            {
                // Any failure while building or attaching a fragment is reported in an alert
                // instead of ending the activity.
                HideProgressDialog();
                ShowMessage(e.Message);
            }

            // Saved on every call, even after an exception, so OnCreate can restore CurrentMenu
            // when the activity is recreated with the same Intent.
            Intent.PutExtra("CurrentMenu", (int)CurrentMenu);
        }

        /// <summary>
        /// Raised by the home fragment; opens the request status screen, which is shown only if
        /// that module is granted.
        /// </summary>
        private void OngoingRequest(object sender, EventArgs e)
        {
            CurrentMenu = Menu.RequestStatus;
            SetMenu();
        }

        /// <summary>
        /// Also raised by the home fragment; opens the pending approval screen under the same
        /// access check.
        /// </summary>
        private void PendingApproval(object sender, EventArgs e)
        {
            CurrentMenu = Menu.PendingApproval;
            SetMenu();
        }

        /// <summary>
        /// Subscribes to the fragment's ReloadFragment event and passes it the Credential through
        /// Start before it replaces whatever fills FragmentContent. CommitAllowingStateLoss lets
        /// the commit go through even after the activity state is saved, in which case the change
        /// is not kept in that saved state.
        /// </summary>
        private void SetFragment(BaseFragment oBaseFragment)
        {
            var oFragmentTransaction = FragmentManager.BeginTransaction();

            oBaseFragment.ReloadFragment += ReloadFragment;
            oBaseFragment.Start(this.CurrentCredential);
            oFragmentTransaction.Replace(Resource.Id.FragmentContent, oBaseFragment);
            oFragmentTransaction.CommitAllowingStateLoss();
        }

        /// <summary>
        /// A reload rebuilds the current screen, because SetMenu creates a fresh fragment for
        /// CurrentMenu.
        /// </summary>
        private void ReloadFragment(object sender, EventArgs e)
        {
            SetMenu();
        }

        /// <summary>
        /// Back from any other screen returns to Home; from Home a confirmation dialog asks first,
        /// and only Yes passes to the default back handling, which ends the activity.
        /// </summary>
        public override void OnBackPressed()
        {
            if (CurrentMenu != Menu.Home)
            {
                CurrentMenu = Menu.Home;
                SetMenu();
            }
            else
            {
                var oAlertDialog = new Android.Support.V7.App.AlertDialog.Builder(this);
                oAlertDialog.SetTitle(this.Resources.GetText(Resource.String.StringConfirmExit));
                oAlertDialog.SetMessage(this.Resources.GetText(Resource.String.StringConfirmExitDescription));
                oAlertDialog.SetCancelable(false);
                oAlertDialog.SetNegativeButton(this.Resources.GetText(Resource.String.StringNo), (senderAlert, args) => { });
                oAlertDialog.SetPositiveButton(this.Resources.GetText(Resource.String.StringYes), (senderAlert, args) => { base.OnBackPressed(); });
                oAlertDialog.Create();
                oAlertDialog.Show();
            }
        }
    }
}
