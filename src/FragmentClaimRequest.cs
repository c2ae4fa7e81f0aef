/*
 * Runs a claim request form on Android. When the view is created it asks the service for claim
 * types, and once those arrive it asks for the employee family list. Choosing a claim type loads
 * that type's benefits and, for some types, a balance. Changing the benefit, relation type, family
 * member or request amount asks the service to calculate the payment amount. Every service call
 * sends a compressed one-row DataTable, and each reply is decompressed into a DataSet: Tables[0]
 * goes through ValidateErrorTable and Tables[1] holds the data. The two public amount fields are
 * the shared state, and submit is refused until the payment amount is above zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Support.V7.App;
using System.Globalization;

namespace MivaDex
{
    /// <summary>
    /// CurrentService, CurrentCredential, Reload, the progress-dialog and message helpers,
    /// ValidateErrorTable, GetDataEnumList and TransactionSuccessMessage are all used here without
    /// being defined in this class, so they come from BaseFragment or its ancestors.
    /// </summary>
    public class FragmentClaimRequest : BaseFragment
    {
        /// <summary>
        /// Amount the user asked for. Only the amount dialog's OK button sets it, capped at
        /// 999999999. It is reset to 0 when the claim type goes back to its placeholder or a
        /// request succeeds, and it is sent as RequestAmount in both the calculation row and the
        /// submit row.
        /// </summary>
        public decimal CurrentRequestAmount;
        /// <summary>
        /// Payment amount from the service's last calculation. It is set to 0 before any reply is
        /// parsed and whenever the form cannot be calculated. Submit refuses to send while it is 0
        /// or below, so a positive value means a calculation succeeded.
        /// </summary>
        public decimal CurrentPaymentAmount;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// With no service it only calls Reload and returns the bare layout, with no handlers or
        /// adapters. Otherwise it wires the service events before starting the first load, so the
        /// claim type reply always finds its handler attached.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View currentView = inflater.Inflate(Resource.Layout.FragmentClaimRequest, container, false);

            if (CurrentService == null)
            {
                Reload();
            }
            else
            {
                // Removing each handler before adding it keeps exactly one subscription on the
                // service when this method runs again for the same fragment. Without the removal,
                // every reply would be handled once per extra subscription.
                CurrentService.ClaimTypeListLoadCompleted -= CurrentService_ClaimTypeListLoadCompleted;
                CurrentService.ClaimTypeListLoadCompleted += CurrentService_ClaimTypeListLoadCompleted;

                CurrentService.ClaimBenefitListLoadCompleted -= CurrentService_ClaimBenefitListLoadCompleted;
                CurrentService.ClaimBenefitListLoadCompleted += CurrentService_ClaimBenefitListLoadCompleted;

                CurrentService.ClaimRequestCompleted -= CurrentService_ClaimRequestCompleted;
                CurrentService.ClaimRequestCompleted += CurrentService_ClaimRequestCompleted;

                CurrentService.ClaimFamilyListLoadCompleted -= CurrentService_ClaimFamilyListLoadCompleted;
                CurrentService.ClaimFamilyListLoadCompleted += CurrentService_ClaimFamilyListLoadCompleted;

                CurrentService.ClaimBalanceLoadCompleted -= CurrentService_ClaimBalanceLoadCompleted;
                CurrentService.ClaimBalanceLoadCompleted += CurrentService_ClaimBalanceLoadCompleted;

                CurrentService.CalculateClaimPaymentAmountCompleted -= CurrentService_CalculateClaimPaymentAmountCompleted;
                CurrentService.CalculateClaimPaymentAmountCompleted += CurrentService_CalculateClaimPaymentAmountCompleted;

                // Starts the load chain: the claim type reply fills the first spinner and then
                // requests the family list. The claim type handler hides the progress dialog shown
                // next.
                CurrentService.ClaimTypeListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));

                ShowProgressDialog(Resources.GetText(Resource.String.LoadClaimType));

                Button btnClaimRequestSubmit = currentView.FindViewById<Button>(Resource.Id.btnClaimRequestSubmit);
                btnClaimRequestSubmit.Click -= BtnClaimRequestSubmit_Click;
                btnClaimRequestSubmit.Click += BtnClaimRequestSubmit_Click;

                Spinner cmbClaimRequestClaimType = currentView.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimType);
                // These views come from the layout just inflated, so a plain += cannot stack
                // duplicate handlers on them.
                cmbClaimRequestClaimType.ItemSelected += CmbClaimRequestClaimType_ItemSelected;

                Spinner cmbClaimRequestClaimBenefit = currentView.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimBenefit);
                cmbClaimRequestClaimBenefit.ItemSelected += CmbClaimRequestClaimBenefit_ItemSelected;

                Spinner cmbClaimRequestRelationType = currentView.FindViewById<Spinner>(Resource.Id.cmbClaimRequestRelationType);
                cmbClaimRequestRelationType.ItemSelected += CmbClaimRequestRelationType_ItemSelected;

                // Relation types come from the ClaimRelationType enum through GetDataEnumList, not
                // from the service, so this spinner is filled at once. Later code casts each
                // item's Id back to the enum.
                List<DataEnum> relationTypeSource = GetDataEnumList<ClaimRelationType>();

                var relationTypeAdapter = new ArrayAdapter<DataEnum>(currentView.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, relationTypeSource);
                relationTypeAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                cmbClaimRequestRelationType.Adapter = relationTypeAdapter;

                Button btnClaimRequestRequestAmount = currentView.FindViewById<Button>(Resource.Id.btnClaimRequestRequestAmount);
                btnClaimRequestRequestAmount.Click -= BtnClaimRequestRequestAmount_Click;
                btnClaimRequestRequestAmount.Click += BtnClaimRequestRequestAmount_Click;

                Spinner cmbClaimRequestEmployeeFamily = currentView.FindViewById<Spinner>(Resource.Id.cmbClaimRequestEmployeeFamily);
                cmbClaimRequestEmployeeFamily.ItemSelected += CmbClaimRequestEmployeeFamily_ItemSelected;
            }

            return currentView;
        }

        /// <summary>
        /// Benefit and family changes both rerun the calculation because both values go into the
        /// calculation row.
        /// </summary>
        private void CmbClaimRequestClaimBenefit_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            CalculateClaimPaymentAmount();
        }

        private void CmbClaimRequestEmployeeFamily_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            CalculateClaimPaymentAmount();
        }

        /// <summary>
        /// Asks the service for the payment amount only when the form is complete enough: a real
        /// benefit, not the Guid.Empty placeholder, and either relation Self or a real family
        /// member. In every other state it sets the amount to 0 at once. Example: benefit chosen,
        /// relation Family and the family spinner still on its placeholder send no request, and the
        /// amount shows 0, which later blocks submit.
        /// </summary>
        private void CalculateClaimPaymentAmount()
        {
            Spinner cmbClaimRequestClaimBenefit = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimBenefit);
            Spinner cmbClaimRequestEmployeeFamily = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestEmployeeFamily);
            Spinner cmbClaimRequestRelationType = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestRelationType);

            ClaimBenefit selectedClaimBenefit = BaseSharedLibrary.Cast(cmbClaimRequestClaimBenefit.SelectedItem) as ClaimBenefit;
            EmployeeFamily selectedEmployeeFamily = BaseSharedLibrary.Cast(cmbClaimRequestEmployeeFamily.SelectedItem) as EmployeeFamily;

            // Self is the fallback when the relation spinner has no selected item, so an empty
            // relation spinner counts as the employee's own claim.
            ClaimRelationType selectedRelationType = ClaimRelationType.Self;
            DataEnum selectedRelationTypeValue = BaseSharedLibrary.Cast(cmbClaimRequestRelationType.SelectedItem) as DataEnum;

            if (selectedRelationTypeValue != null)
            {
                selectedRelationType = (ClaimRelationType)selectedRelationTypeValue.Id;
            }

            // Guid.Empty marks the placeholder entry that each list handler puts at position 0, so
            // it means no benefit chosen.
            if (selectedClaimBenefit != null && selectedClaimBenefit.Id != Guid.Empty)
            {
                if (selectedRelationType == ClaimRelationType.Self || (selectedEmployeeFamily != null && selectedEmployeeFamily.Id != Guid.Empty))
                {
                    // Holds the same first four fields the submit row sends, without Provider and
                    // Note. Only RequestAmount has a declared column type.
                    DataTable inputData = new DataTable();

                    inputData.Columns.Add("ClaimBenefitId");
                    inputData.Columns.Add("EmployeeFamilyId");
                    inputData.Columns.Add("ClaimRelationType");
                    inputData.Columns.Add("RequestAmount", typeof(decimal));

                    DataRow inputRow = inputData.NewRow();

                    inputRow["ClaimBenefitId"] = selectedClaimBenefit.Id;
                    // A missing family selection is sent as Guid.Empty.
                    inputRow["EmployeeFamilyId"] = selectedEmployeeFamily != null ? selectedEmployeeFamily.Id : Guid.Empty;
                    inputRow["ClaimRelationType"] = (int)selectedRelationType;
                    inputRow["RequestAmount"] = CurrentRequestAmount;

                    inputData.Rows.Add(inputRow);

                    // The reply arrives in CurrentService_CalculateClaimPaymentAmountCompleted,
                    // which sets both CurrentPaymentAmount and the amount text.
                    CurrentService.CalculateClaimPaymentAmountAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(inputData));
                    // Returns without touching the shown amount, which keeps the old value until
                    // the reply replaces it, or a failed reply sets it to 0.
                    return;
                }
            }

            TextView txtClaimRequestPaymentAmount = View.FindViewById<TextView>(Resource.Id.txtClaimRequestPaymentAmount);
            CurrentPaymentAmount = 0;

            // N0 formats with group separators and no decimals in the current culture. For
            // example, 1234567 shows as "1,234,567" under en-US.
            txtClaimRequestPaymentAmount.Text = CurrentPaymentAmount.ToString("N0", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Sets the payment amount to 0 before reading the reply. A reply that fails to decompress
        /// or fails ValidateErrorTable therefore leaves 0 both on screen and in
        /// CurrentPaymentAmount.
        /// </summary>
        private void CurrentService_CalculateClaimPaymentAmountCompleted(object sender, CalculateClaimPaymentAmountCompletedEventArgs e)
        {
            // Only an error with a non-empty message takes this early exit. That exit zeroes the
            // amount, updates the text on the UI thread and shows the read-failed message.
            if (e.Error != null)
            {
                if (e.Error.Message != string.Empty)
                {
                    CurrentPaymentAmount = 0;
                    Activity.RunOnUiThread(() => { View.FindViewById<TextView>(Resource.Id.txtClaimRequestPaymentAmount).Text = CurrentPaymentAmount.ToString("N0", CultureInfo.CurrentCulture); });
                    ShowMessage(Resources.GetText(Resource.String.ReadWebDataFailed));
                    return;
                }
            }

            // A reply that arrives after the fragment has left its Activity is dropped and updates
            // nothing.
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    TextView txtClaimRequestPaymentAmount = View.FindViewById<TextView>(Resource.Id.txtClaimRequestPaymentAmount);
                    CurrentPaymentAmount = 0;

                    // The as cast turns anything that is not a DataSet into null, which leads to
                    // the compressed-format message.
                    DataSet resultData = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

                    if (resultData == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.ReadFileCompressedFormatFailed));
                    }
                    else
                    {
                        // Tables[0] is the status table checked by ValidateErrorTable. Tables[1]
                        // is read only when that check passes.
                        if (ValidateErrorTable(resultData.Tables[0]))
                        {
                            foreach (DataRow resultRow in resultData.Tables[1].Rows)
                            {
                                // Each row with a non-null PaymentAmount overwrites the value
                                // before it, so with several rows the last such row wins. Rows
                                // holding null keep the earlier value, and an empty table keeps 0.
                                if (resultRow["PaymentAmount"] != DBNull.Value)
                                    CurrentPaymentAmount = BaseSharedLibrary.ConvertDecimal(resultRow["PaymentAmount"]);
                            }
                        }
                    }

                    // Every path through this lambda reaches this line, so after each reply the
                    // text matches CurrentPaymentAmount.
                    txtClaimRequestPaymentAmount.Text = CurrentPaymentAmount.ToString("N0", CultureInfo.CurrentCulture);
                });
            }
        }

        /// <summary>
        /// Opens a dialog to edit the request amount. Only the positive button's handler stores the
        /// value and triggers a recalculation. The negative button closes the dialog without
        /// storing anything.
        /// </summary>
        private void BtnClaimRequestRequestAmount_Click(object sender, EventArgs e)
        {
            // Looked up here so the OK handler can write the new amount onto the button that
            // opened the dialog.
            Button btnClaimRequestRequestAmount = View.FindViewById<Button>(Resource.Id.btnClaimRequestRequestAmount);

            View alertDialogView = ((LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.AlertDialogCurrencyEdit, null);

            TextView txtInstruction = alertDialogView.FindViewById<TextView>(Resource.Id.txtInstruction);
            txtInstruction.Text = Resources.GetText(Resource.String.ClaimRequestRequestAmount);

            Android.Support.V7.App.AlertDialog.Builder alertDialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(Activity);

            EditText txtClaimRequestRequestAmount = alertDialogView.FindViewById<EditText>(Resource.Id.txtCurrencyEdit);
            // Starts from the current amount, already formatted with N0. The TextChanged handler
            // keeps reformatting the text as the user types.
            txtClaimRequestRequestAmount.Text = CurrentRequestAmount.ToString("N0", CultureInfo.CurrentCulture);
            txtClaimRequestRequestAmount.TextChanged += TxtClaimRequestRequestAmount_TextChanged;

            // Not cancelable, so the back key or a tap outside cannot close it; only OK or Cancel
            // can.
            alertDialogBuilder.SetCancelable(false);

            alertDialogBuilder.SetPositiveButton(Resources.GetText(Resource.String.OkayButton), (senderAlert, args) =>
            {
                decimal requestAmount;

                // TryParse sets requestAmount to 0 when the text does not parse, and the lines
                // after this block still run. An empty or unparsable field therefore stores 0 and
                // shows 0 on the button.
                if (Decimal.TryParse(txtClaimRequestRequestAmount.Text, out requestAmount))
                {
                    // Uses the same cap as the TextChanged handler. For example, 1500000000
                    // becomes 999,999,999.
                    if (requestAmount > 999999999)
                        requestAmount = 999999999;

                    txtClaimRequestRequestAmount.Text = requestAmount.ToString("N0", CultureInfo.CurrentCulture);
                }

                btnClaimRequestRequestAmount.Text = requestAmount.ToString("N0", CultureInfo.CurrentCulture);
                CurrentRequestAmount = requestAmount;
                // Recalculates at once so the shown payment amount follows the new request amount.
                CalculateClaimPaymentAmount();
            });

            alertDialogBuilder.SetNegativeButton(Resources.GetText(Resource.String.CancelButton), (senderAlert, args) => { });

            alertDialogBuilder.SetView(alertDialogView);

            alertDialogBuilder.Create();
            Window window = alertDialogBuilder.Show().Window;
            // Keeps the soft keyboard open for the amount field as soon as the dialog appears.
            window.SetSoftInputMode(SoftInput.StateAlwaysVisible);

            // Puts the cursor after the prefilled text so that typing appends digits.
            txtClaimRequestRequestAmount.SetSelection(txtClaimRequestRequestAmount.Text.Length);
        }

        /// <summary>
        /// Reformats the amount on each edit. Text that parses is capped and rewritten with group
        /// separators; text that does not parse is cut at the position where the edit began. For
        /// example, under en-US, typing a fourth digit into "123" gives "1234", which becomes
        /// "1,234". Empty or whitespace-only text is left alone so the user can clear the field.
        /// </summary>
        private void TxtClaimRequestRequestAmount_TextChanged(object sender, TextChangedEventArgs e)
        {
            EditText txtClaimRequestRequestAmount = sender as EditText;

            if (txtClaimRequestRequestAmount.Text.Trim() != "")
            {
                // Unsubscribing first stops the Text assignment below from raising this handler
                // again and recursing. The handler is added back once the text is set.
                txtClaimRequestRequestAmount.TextChanged -= TxtClaimRequestRequestAmount_TextChanged;

                decimal requestAmount;

                if (Decimal.TryParse(txtClaimRequestRequestAmount.Text, out requestAmount))
                {
                    if (requestAmount > 999999999)
                        requestAmount = 999999999;

                    txtClaimRequestRequestAmount.Text = requestAmount.ToString("N0", CultureInfo.CurrentCulture);
                }
                else
                {
                    // Remove(e.Start) drops everything from the edit's start to the end. For
                    // example, typing "x" after "1,234" gives Start 5, and the text goes back to
                    // "1,234".
                    txtClaimRequestRequestAmount.Text = txtClaimRequestRequestAmount.Text.Remove(e.Start);
                }

                txtClaimRequestRequestAmount.TextChanged += TxtClaimRequestRequestAmount_TextChanged;
                // Replacing the text moves the cursor, so it is put back at the end.
                txtClaimRequestRequestAmount.SetSelection(txtClaimRequestRequestAmount.Text.Length);
            }
        }

        /// <summary>
        /// Fills the family spinner with a Guid.Empty placeholder followed by one entry per row of
        /// Tables[1]. It runs only after a claim type load has passed validation, because that
        /// handler requests this list.
        /// </summary>
        private void CurrentService_ClaimFamilyListLoadCompleted(object sender, ClaimFamilyListLoadCompletedEventArgs e)
        {
            // Hides the progress dialog before checking for errors, so the dialog closes on
            // failure too.
            HideProgressDialog();

            if (e.Error != null)
            {
                if (e.Error.Message != string.Empty)
                {
                    ShowMessage(Resources.GetText(Resource.String.ReadWebDataFailed));
                    return;
                }
            }

            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    DataSet resultData = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

                    // A reply that does not decompress to a DataSet stops here, and the spinner
                    // keeps its old adapter.
                    if (resultData == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.ReadFileCompressedFormatFailed));
                        return;
                    }

                    if (ValidateErrorTable(resultData.Tables[0]))
                    {
                        List<EmployeeFamily> sourceData = new List<EmployeeFamily>();

                        EmployeeFamily customEmployeeFamily = new EmployeeFamily
                        {
                            Id = Guid.Empty,
                            Name = string.Format(Resources.GetText(Resource.String.SpinnerNoSelection), Resources.GetText(Resource.String.ClaimRequestEmployeeFamily))
                        };

                        // The placeholder must stay first with Guid.Empty as its Id. Both the
                        // calculation and the submit check treat Guid.Empty as no family member
                        // chosen.
                        sourceData.Insert(0, customEmployeeFamily);

                        foreach (DataRow resultRow in resultData.Tables[1].Rows)
                        {
                            EmployeeFamily NewEmployeeFamily = new EmployeeFamily();

                            // Null columns leave the EmployeeFamily defaults in place.
                            if (resultRow["EmployeeFamilyId"] != DBNull.Value)
                                NewEmployeeFamily.Id = BaseSharedLibrary.ConvertGuid(resultRow["EmployeeFamilyId"]);

                            if (resultRow["DisplayEmployeeFamily"] != DBNull.Value)
                                NewEmployeeFamily.Name = BaseSharedLibrary.ConvertString(resultRow["DisplayEmployeeFamily"]);

                            sourceData.Add(NewEmployeeFamily);
                        }

                        Spinner cmbClaimRequestEmployeeFamily = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestEmployeeFamily);
                        var dataSourceAdapter = new ArrayAdapter<EmployeeFamily>(View.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, sourceData);

                        dataSourceAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        cmbClaimRequestEmployeeFamily.Adapter = dataSourceAdapter;
                    }
                });
            }
        }

        /// <summary>
        /// Shows the family row only for relation Family and hides it otherwise, including when
        /// nothing is selected. It then recalculates because the relation type is part of the
        /// calculation row.
        /// </summary>
        private void CmbClaimRequestRelationType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            LinearLayout linEmployeeFamily = View.FindViewById<LinearLayout>(Resource.Id.linEmployeeFamily);

            Spinner cmbClaimRequestRelationType = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestRelationType);
            DataEnum selectedRelationTypeValue = BaseSharedLibrary.Cast(cmbClaimRequestRelationType.SelectedItem) as DataEnum;

            if (selectedRelationTypeValue != null && selectedRelationTypeValue.Id == (int)ClaimRelationType.Family)
            {
                linEmployeeFamily.Visibility = ViewStates.Visible;
            }
            else
            {
                linEmployeeFamily.Visibility = ViewStates.Gone;
            }

            CalculateClaimPaymentAmount();
        }

        /// <summary>
        /// Handles a claim type choice in two independent steps. The first shows the detail section
        /// and loads benefits for a real type, or hides the section and clears benefit, provider,
        /// note and both amounts for the placeholder. The second loads and shows the balance only
        /// for a real type that has both Limited and ShowBalance set.
        /// </summary>
        private void CmbClaimRequestClaimType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            LinearLayout linClaimRequestBalance = View.FindViewById<LinearLayout>(Resource.Id.linClaimRequestBalance);
            LinearLayout linRelationType = View.FindViewById<LinearLayout>(Resource.Id.linRelationType);

            Spinner cmbClaimRequestClaimType = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimType);
            ClaimType selectedClaimType = BaseSharedLibrary.Cast(cmbClaimRequestClaimType.SelectedItem) as ClaimType;

            if (selectedClaimType.Id != Guid.Empty)
            {
                // The relation row is shown only for Medical claims; for other categories it is
                // hidden.
                if (selectedClaimType.ClaimCategory == ClaimCategory.Medical)
                {
                    linRelationType.Visibility = ViewStates.Visible;
                }
                else
                {
                    linRelationType.Visibility = ViewStates.Gone;
                    // Forces relation Self by using the enum's integer value as the spinner
                    // position. This holds only while GetDataEnumList lists the values in enum
                    // order starting at position 0.
                    View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestRelationType).SetSelection((int)ClaimRelationType.Self);
                }
                
                // The benefit request carries only the claim type Id. The reply replaces the
                // benefit spinner's adapter and hides the progress dialog shown below.
                DataTable inputData = new DataTable();

                inputData.Columns.Add("ClaimTypeId");

                DataRow inputRow = inputData.NewRow();

                inputRow["ClaimTypeId"] = selectedClaimType.Id;

                inputData.Rows.Add(inputRow);

                CurrentService.ClaimBenefitListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(inputData));

                ShowProgressDialog(Resources.GetText(Resource.String.LoadClaimBenefit));
                
                View.FindViewById<LinearLayout>(Resource.Id.linClaimRequestDetail).Visibility = ViewStates.Visible;
            }
            else
            {
                // With the placeholder chosen, the detail section is hidden and its inputs are
                // reset, so a later type choice starts from zero amounts.
                View.FindViewById<LinearLayout>(Resource.Id.linClaimRequestDetail).Visibility = ViewStates.Gone;

                Spinner cmbClaimRequestClaimBenefit = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimBenefit);
                TextView txtClaimRequestProvider = View.FindViewById<TextView>(Resource.Id.txtClaimRequestProvider);
                TextView txtClaimRequestPaymentAmount = View.FindViewById<TextView>(Resource.Id.txtClaimRequestPaymentAmount);
                TextView txtClaimRequestNote = View.FindViewById<TextView>(Resource.Id.txtClaimRequestNote);
                Button btnClaimRequestRequestAmount = View.FindViewById<Button>(Resource.Id.btnClaimRequestRequestAmount);

                CurrentRequestAmount = 0;
                btnClaimRequestRequestAmount.Text = CurrentRequestAmount.ToString("N0", CultureInfo.CurrentCulture);

                // Position 0 is the benefit placeholder when a benefit list has been loaded. The
                // old list itself stays in the spinner.
                cmbClaimRequestClaimBenefit.SetSelection(0);
                txtClaimRequestProvider.Text = string.Empty;
                CurrentPaymentAmount = 0;
                txtClaimRequestPaymentAmount.Text = CurrentPaymentAmount.ToString("N0", CultureInfo.CurrentCulture);
                txtClaimRequestNote.Text = string.Empty;
            }

            // The balance request shows no progress dialog, so the balance handler has none to
            // hide.
            if (selectedClaimType.Id != Guid.Empty && selectedClaimType.Limited && selectedClaimType.ShowBalance)
            {
                DataTable inputData = new DataTable();

                inputData.Columns.Add("ClaimTypeId");

                DataRow inputRow = inputData.NewRow();

                inputRow["ClaimTypeId"] = selectedClaimType.Id;

                inputData.Rows.Add(inputRow);

                CurrentService.ClaimBalanceLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(inputData));
                // The balance section becomes visible at once and keeps its previous texts until
                // the reply fills them.
                linClaimRequestBalance.Visibility = ViewStates.Visible;
            }
            else
            {
                linClaimRequestBalance.Visibility = ViewStates.Gone;
            }

            // Runs before the benefit reply arrives, so it uses whatever the benefit spinner holds
            // at this moment.
            CalculateClaimPaymentAmount();
        }

        /// <summary>
        /// Builds the claim type list with a Guid.Empty placeholder first, then copies Id, Name,
        /// Limited, ShowBalance and ClaimCategory from each row. The category drives the relation
        /// row and the family check on submit. Limited and ShowBalance decide whether a balance is
        /// requested.
        /// </summary>
        private void CurrentService_ClaimTypeListLoadCompleted(object sender, ClaimTypeListLoadCompletedEventArgs e)
        {
            HideProgressDialog();

            if (e.Error != null)
            {
                if (e.Error.Message != string.Empty)
                {
                    ShowMessage(Resources.GetText(Resource.String.ReadWebDataFailed));
                    return;
                }
            }

            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    DataSet resultData = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

                    if (resultData == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.ReadFileCompressedFormatFailed));
                        return;
                    }

                    if (ValidateErrorTable(resultData.Tables[0]))
                    {
                        List<ClaimType> sourceData = new List<ClaimType>();

                        ClaimType customClaimType = new ClaimType
                        {
                            Id = Guid.Empty,
                            Name = string.Format(Resources.GetText(Resource.String.SpinnerNoSelection), Resources.GetText(Resource.String.ClaimRequestClaimType))
                        };

                        sourceData.Insert(0, customClaimType);

                        foreach (DataRow resultRow in resultData.Tables[1].Rows)
                        {
                            ClaimType NewClaimType = new ClaimType();

                            if (resultRow["Id"] != DBNull.Value)
                                NewClaimType.Id = BaseSharedLibrary.ConvertGuid(resultRow["Id"]);

                            if (resultRow["Name"] != DBNull.Value)
                                NewClaimType.Name = BaseSharedLibrary.ConvertString(resultRow["Name"]);

                            if (resultRow["Limited"] != DBNull.Value)
                                NewClaimType.Limited = BaseSharedLibrary.ConvertBool(resultRow["Limited"]);

                            if (resultRow["ShowBalance"] != DBNull.Value)
                                NewClaimType.ShowBalance = BaseSharedLibrary.ConvertBool(resultRow["ShowBalance"]);

                            // ClaimCategory arrives as an integer and is cast straight to the
                            // enum.
                            if (resultRow["ClaimCategory"] != DBNull.Value)
                                NewClaimType.ClaimCategory = (ClaimCategory)BaseSharedLibrary.ConvertInt(resultRow["ClaimCategory"]);

                            sourceData.Add(NewClaimType);
                        }

                        Spinner cmbClaimRequestClaimType = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimType);
                        var dataSourceAdapter = new ArrayAdapter<ClaimType>(View.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, sourceData);

                        dataSourceAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        cmbClaimRequestClaimType.Adapter = dataSourceAdapter;

                        // The family list load is chained here, so it runs only when the claim
                        // type list loaded and passed validation.
                        CurrentService.ClaimFamilyListLoadAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential));
                    }
                });
            }
        }

        /// <summary>
        /// Fills the balance texts from the first row of Tables[1] and ignores any other rows. An
        /// empty table leaves the texts unchanged.
        /// </summary>
        private void CurrentService_ClaimBalanceLoadCompleted(object sender, ClaimBalanceLoadCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (e.Error.Message != string.Empty)
                {
                    ShowMessage(Resources.GetText(Resource.String.ReadWebDataFailed));
                    return;
                }
            }

            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    DataSet resultData = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

                    if (resultData == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.ReadFileCompressedFormatFailed));
                        return;
                    }

                    if (ValidateErrorTable(resultData.Tables[0]))
                    {
                        if (resultData.Tables[1].Rows.Count > 0)
                        {
                            DataRow resultRow = resultData.Tables[1].Rows[0];

                            TextView txtClaimRequestName = View.FindViewById<TextView>(Resource.Id.txtClaimRequestName);
                            TextView txtClaimRequestDebt = View.FindViewById<TextView>(Resource.Id.txtClaimRequestDebt);
                            TextView txtClaimRequestEmerge = View.FindViewById<TextView>(Resource.Id.txtClaimRequestEmerge);
                            TextView txtClaimRequestRequest = View.FindViewById<TextView>(Resource.Id.txtClaimRequestRequest);
                            TextView txtClaimRequestRemaining = View.FindViewById<TextView>(Resource.Id.txtClaimRequestRemaining);

                            // Each of the five fields, Name included, shows "0" when its column is
                            // null.
                            if (resultRow["Name"] != DBNull.Value)
                                txtClaimRequestName.Text = BaseSharedLibrary.ConvertString(resultRow["Name"]);
                            else
                                txtClaimRequestName.Text = "0";

                            if (resultRow["Debt"] != DBNull.Value)
                                txtClaimRequestDebt.Text = BaseSharedLibrary.ConvertString(resultRow["Debt"]);
                            else
                                txtClaimRequestDebt.Text = "0";

                            if (resultRow["Emerge"] != DBNull.Value)
                                txtClaimRequestEmerge.Text = BaseSharedLibrary.ConvertString(resultRow["Emerge"]);
                            else
                                txtClaimRequestEmerge.Text = "0";

                            if (resultRow["Request"] != DBNull.Value)
                                txtClaimRequestRequest.Text = BaseSharedLibrary.ConvertString(resultRow["Request"]);
                            else
                                txtClaimRequestRequest.Text = "0";

                            if (resultRow["Remaining"] != DBNull.Value)
                                txtClaimRequestRemaining.Text = BaseSharedLibrary.ConvertString(resultRow["Remaining"]);
                            else
                                txtClaimRequestRemaining.Text = "0";
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Checks the form in a fixed order and shows a RequiredNotEmpty message for the first
        /// missing item: claim type, benefit, family member, note, then payment amount. Provider is
        /// sent as typed and is never required.
        /// </summary>
        private void BtnClaimRequestSubmit_Click(object sender, EventArgs e)
        {
            Spinner cmbClaimRequestClaimType = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimType);
            Spinner cmbClaimRequestClaimBenefit = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimBenefit);
            Spinner cmbClaimRequestEmployeeFamily = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestEmployeeFamily);
            Spinner cmbClaimRequestRelationType = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestRelationType);
            EditText txtClaimRequestNote = View.FindViewById<EditText>(Resource.Id.txtClaimRequestNote);
            EditText txtClaimRequestProvider = View.FindViewById<EditText>(Resource.Id.txtClaimRequestProvider);

            ClaimType selectedClaimType = BaseSharedLibrary.Cast(cmbClaimRequestClaimType.SelectedItem) as ClaimType;
            ClaimBenefit selectedClaimBenefit = BaseSharedLibrary.Cast(cmbClaimRequestClaimBenefit.SelectedItem) as ClaimBenefit;
            EmployeeFamily selectedEmployeeFamily = BaseSharedLibrary.Cast(cmbClaimRequestEmployeeFamily.SelectedItem) as EmployeeFamily;

            ClaimRelationType selectedRelationType = ClaimRelationType.Self;
            DataEnum selectedRelationTypeValue = BaseSharedLibrary.Cast(cmbClaimRequestRelationType.SelectedItem) as DataEnum;

            if (selectedRelationTypeValue != null)
            {
                selectedRelationType = (ClaimRelationType)selectedRelationTypeValue.Id;
            }

            // The Guid.Empty placeholder counts as no claim type chosen.
            if (selectedClaimType == null || selectedClaimType.Id == Guid.Empty)
            {
                ShowMessage(string.Format(Resources.GetText(Resource.String.RequiredNotEmpty), Resources.GetText(Resource.String.ClaimRequestClaimType)));
            }
            else if (selectedClaimBenefit == null || selectedClaimBenefit.Id == Guid.Empty)
            {
                ShowMessage(string.Format(Resources.GetText(Resource.String.RequiredNotEmpty), Resources.GetText(Resource.String.ClaimRequestClaimBenefit)));
            }
            else if (selectedClaimType.ClaimCategory == ClaimCategory.Medical && selectedRelationType == ClaimRelationType.Family && (selectedEmployeeFamily == null || selectedEmployeeFamily.Id == Guid.Empty))
            {
                // A family member is required only for a Medical claim with relation Family. Every
                // other combination skips this check.
                ShowMessage(string.Format(Resources.GetText(Resource.String.RequiredNotEmpty), Resources.GetText(Resource.String.ClaimRequestEmployeeFamily)));
            }
            else if (txtClaimRequestNote.Text == string.Empty)
            {
                // The note is compared only with string.Empty, so a note made only of spaces
                // passes.
                ShowMessage(string.Format(Resources.GetText(Resource.String.RequiredNotEmpty), Resources.GetText(Resource.String.ClaimRequestNote)));
            }
            else if (CurrentPaymentAmount <= 0)
            {
                // A payment amount of 0 or below means no calculation has succeeded for the
                // current inputs, so nothing is sent.
                ShowMessage(string.Format(Resources.GetText(Resource.String.RequiredNotEmpty), Resources.GetText(Resource.String.ClaimRequestPaymentAmount)));
            }
            else
            {
                // Carries the calculation row's fields plus Provider and Note, so the service gets
                // the same benefit, relation, family and amount that the calculation used.
                DataTable inputData = new DataTable();

                inputData.Columns.Add("ClaimBenefitId");
                inputData.Columns.Add("EmployeeFamilyId");
                inputData.Columns.Add("ClaimRelationType");
                inputData.Columns.Add("RequestAmount", typeof(decimal));
                inputData.Columns.Add("Provider");
                inputData.Columns.Add("Note");

                DataRow inputRow = inputData.NewRow();

                inputRow["ClaimBenefitId"] = selectedClaimBenefit.Id;
                inputRow["EmployeeFamilyId"] = selectedEmployeeFamily != null ? selectedEmployeeFamily.Id : Guid.Empty;
                inputRow["ClaimRelationType"] = (int)selectedRelationType;
                inputRow["RequestAmount"] = CurrentRequestAmount;
                inputRow["Provider"] = txtClaimRequestProvider.Text;
                inputRow["Note"] = txtClaimRequestNote.Text;

                inputData.Rows.Add(inputRow);

                // This dialog is hidden in CurrentService_ClaimRequestCompleted.
                ShowProgressDialog(Resources.GetText(Resource.String.ClaimRequesting));

                CurrentService.ClaimRequestAsync(BaseSharedLibrary.GenerateCredential(CurrentCredential), BaseSharedLibrary.CompressObject(inputData));
            }
        }

        /// <summary>
        /// On success it builds a message from the transaction summary, number, status and next
        /// approval, shows it, and resets claim type, benefit, provider, note and both amounts.
        /// Missing fields become empty strings, except NextApproval, which defaults to "-".
        /// </summary>
        private void CurrentService_ClaimRequestCompleted(object sender, ClaimRequestCompletedEventArgs e)
        {
            HideProgressDialog();

            if (e.Error != null)
            {
                if (e.Error.Message != string.Empty)
                {
                    ShowMessage(Resources.GetText(Resource.String.ReadWebDataFailed));
                    return;
                }
            }

            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    DataSet resultData = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

                    if (resultData == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.ReadFileCompressedFormatFailed));
                        return;
                    }

                    if (ValidateErrorTable(resultData.Tables[0]))
                    {
                        // Only the first row of Tables[1] is read.
                        DataRow resultRow = resultData.Tables[1].Rows[0];

                        string transactionSummary = string.Empty;
                        string transactionNo = string.Empty;
                        string status = string.Empty;
                        string nextApproval = "-";

                        if (resultRow["TransactionSummary"] != DBNull.Value)
                            transactionSummary = BaseSharedLibrary.ConvertString(resultRow["TransactionSummary"]);
                        if (resultRow["TransactionNo"] != DBNull.Value)
                            transactionNo = BaseSharedLibrary.ConvertString(resultRow["TransactionNo"]);
                        if (resultRow["Status"] != DBNull.Value)
                            status = BaseSharedLibrary.ConvertString(resultRow["Status"]);
                        if (resultRow["NextApproval"] != DBNull.Value)
                            nextApproval = BaseSharedLibrary.ConvertString(resultRow["NextApproval"]);

                        string transactionMessage = string.Empty;

                        // TransactionSuccessMessage turns the four values into the text shown to
                        // the user.
                        transactionMessage = TransactionSuccessMessage(transactionSummary, transactionNo, status, nextApproval);

                        Spinner cmbClaimRequestClaimType = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimType);
                        Spinner cmbClaimRequestClaimBenefit = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimBenefit);
                        TextView txtClaimRequestProvider = View.FindViewById<TextView>(Resource.Id.txtClaimRequestProvider);
                        TextView txtClaimRequestNote = View.FindViewById<TextView>(Resource.Id.txtClaimRequestNote);
                        TextView txtClaimRequestPaymentAmount = View.FindViewById<TextView>(Resource.Id.txtClaimRequestPaymentAmount);
                        Button btnClaimRequestRequestAmount = View.FindViewById<Button>(Resource.Id.btnClaimRequestRequestAmount);

                        ShowMessage("Success", transactionMessage);
                        
                        // Position 0 puts the claim type back on its placeholder entry.
                        cmbClaimRequestClaimType.SetSelection(0);
                        cmbClaimRequestClaimBenefit.SetSelection(0);
                        txtClaimRequestProvider.Text = string.Empty;
                        txtClaimRequestNote.Text = string.Empty;

                        CurrentRequestAmount = 0;
                        btnClaimRequestRequestAmount.Text = CurrentRequestAmount.ToString("N0", CultureInfo.CurrentCulture);

                        CurrentPaymentAmount = 0;
                        txtClaimRequestPaymentAmount.Text = CurrentPaymentAmount.ToString("N0", CultureInfo.CurrentCulture);
                    }
                });
            }
        }

        /// <summary>
        /// Replaces the benefit spinner's adapter with a Guid.Empty placeholder followed by one
        /// ClaimBenefit per row. ClaimTypeLimited and ClaimTypeId are copied from each row but are
        /// not read anywhere in this class.
        /// </summary>
        private void CurrentService_ClaimBenefitListLoadCompleted(object sender, ClaimBenefitListLoadCompletedEventArgs e)
        {
            HideProgressDialog();

            if (e.Error != null)
            {
                if (e.Error.Message != string.Empty)
                {
                    ShowMessage(Resources.GetText(Resource.String.ReadWebDataFailed));
                    return;
                }
            }

            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    DataSet resultData = BaseSharedLibrary.DecompressObject(e.Result) as DataSet;

                    if (resultData == null)
                    {
                        ShowMessage(Resources.GetText(Resource.String.ReadFileCompressedFormatFailed));
                        return;
                    }

                    if (ValidateErrorTable(resultData.Tables[0]))
                    {
                        List<ClaimBenefit> sourceData = new List<ClaimBenefit>();

                        ClaimBenefit customClaimBenefit = new ClaimBenefit
                        {
                            Id = Guid.Empty,
                            Name = string.Format(Resources.GetText(Resource.String.SpinnerNoSelection), Resources.GetText(Resource.String.ClaimRequestClaimBenefit))
                        };

                        // Guid.Empty at position 0 is what the calculation and submit treat as no
                        // benefit chosen. The placeholder branch of the claim type handler selects
                        // it by that position.
                        sourceData.Insert(0, customClaimBenefit);

                        foreach (DataRow resultRow in resultData.Tables[1].Rows)
                        {
                            ClaimBenefit newClaimBenefit = new ClaimBenefit();

                            if (resultRow["Id"] != DBNull.Value)
                                newClaimBenefit.Id = BaseSharedLibrary.ConvertGuid(resultRow["Id"]);

                            if (resultRow["Name"] != DBNull.Value)
                                newClaimBenefit.Name = BaseSharedLibrary.ConvertString(resultRow["Name"]);

                            if (resultRow["ClaimTypeLimited"] != DBNull.Value)
                                newClaimBenefit.ClaimTypeLimited = BaseSharedLibrary.ConvertBool(resultRow["ClaimTypeLimited"]);

                            if (resultRow["ClaimTypeId"] != DBNull.Value)
                                newClaimBenefit.ClaimTypeId = BaseSharedLibrary.ConvertGuid(resultRow["ClaimTypeId"]);

                            sourceData.Add(newClaimBenefit);
                        }

                        Spinner cmbClaimRequestClaimBenefit = View.FindViewById<Spinner>(Resource.Id.cmbClaimRequestClaimBenefit);
                        var dataSourceAdapter = new ArrayAdapter<ClaimBenefit>(View.Context, Android.Resource.Layout.SimpleSpinnerDropDownItem, sourceData);

                        dataSourceAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        cmbClaimRequestClaimBenefit.Adapter = dataSourceAdapter;
                    }
                });
            }
        }
    }
}
