// Stand-in for the phone: runs the app on the Android stand-in, takes typed commands and shows the screen as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;

namespace Device
{
    /// <summary>
    /// One phone with the app installed. Preferences live as files in DataFolder, so a new Phone on the same
    /// folder is the device restarted. Commands run on the UI thread; each waits until the app is idle.
    /// </summary>
    public class Phone : IDisposable
    {
        private static readonly TimeSpan IdleLimit = TimeSpan.FromSeconds(30);

        private readonly Application CurrentApplication;

        public Phone(string DataFolder)
        {
            string oFolder = Path.GetFullPath(DataFolder);
            Directory.CreateDirectory(oFolder);
            CurrentApplication = new Application(typeof(MivaDex.AppActivity).Assembly, oFolder);
        }

        /// <summary>Starts the app's MainLauncher activity and returns the screen once idle.</summary>
        public string Start()
        {
            CurrentApplication.Looper.Invoke(() =>
            {
                CurrentApplication.Notes.Clear();
                CurrentApplication.StartActivity(new Intent(CurrentApplication, CurrentApplication.MainLauncher));
                return 0;
            });
            return WaitAndScreen();
        }

        /// <summary>Runs one command of the device's table and returns the screen once idle.</summary>
        public string Execute(string CommandLine)
        {
            CurrentApplication.Looper.Invoke(() =>
            {
                CurrentApplication.Notes.Clear();
                try
                {
                    Run((CommandLine ?? string.Empty).Trim());
                }
                catch (CommandException ex)
                {
                    CurrentApplication.Notes.Add("error: " + ex.Message);
                }
                catch (Exception ex)
                {
                    CurrentApplication.Notes.Add("crash: " + ex.GetType().Name + ": " + ex.Message);
                }
                return 0;
            });
            return WaitAndScreen();
        }

        public string Screen()
        {
            return CurrentApplication.Looper.Invoke(Render);
        }

        public void Dispose()
        {
            CurrentApplication.Looper.Quit();
        }

        private string WaitAndScreen()
        {
            if (!CurrentApplication.Looper.WaitIdle(IdleLimit))
            {
                CurrentApplication.Looper.Invoke(() =>
                {
                    CurrentApplication.Notes.Add("busy: not idle after " + IdleLimit.TotalSeconds + " s");
                    return 0;
                });
            }
            return Screen();
        }

        private void Run(string CommandLine)
        {
            string[] oWords = CommandLine.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (oWords.Length == 0)
            {
                return;
            }
            switch (oWords[0])
            {
                case "screen":
                    break;
                case "type":
                    {
                        Need(oWords, 2, "type ID TEXT...");
                        string oRest = CommandLine.Substring(CommandLine.IndexOf(oWords[1], 4) + oWords[1].Length);
                        TextView oTextView = FindShown<TextView>(oWords[1]);
                        oTextView.Text = oRest.StartsWith(" ") ? oRest.Substring(1) : oRest;
                        break;
                    }
                case "click":
                    Need(oWords, 2, "click ID");
                    FindShown<View>(oWords[1]).PerformClick();
                    break;
                case "select":
                    {
                        Need(oWords, 3, "select ID N");
                        Spinner oSpinner = FindShown<Spinner>(oWords[1]);
                        int oIndex = Number(oWords[2]);
                        if (oSpinner.Adapter == null || oIndex < 0 || oIndex >= oSpinner.Adapter.Count)
                        {
                            throw new CommandException(oWords[1] + " has no item " + oIndex);
                        }
                        oSpinner.SetSelection(oIndex);
                        break;
                    }
                case "row":
                    {
                        Need(oWords, 4, "row LISTID N ID");
                        ListView oListView = FindShown<ListView>(oWords[1]);
                        List<View> oRows = oListView.BindRows();
                        int oIndex = Number(oWords[2]);
                        if (oIndex < 0 || oIndex >= oRows.Count)
                        {
                            throw new CommandException(oWords[1] + " has no row " + oIndex);
                        }
                        View oView = oRows[oIndex].FindViewById(IdOf(oWords[3]));
                        if (oView == null || !IsShown(oView))
                        {
                            throw new CommandException("row " + oIndex + " of " + oWords[1] + " shows no " + oWords[3]);
                        }
                        oView.PerformClick();
                        break;
                    }
                case "menu":
                    {
                        Need(oWords, 2, "menu ID");
                        NavigationView oNavigationView = Activity() == null ? null : Walk(Activity().ContentView).OfType<NavigationView>().FirstOrDefault();
                        IMenuItem oItem = oNavigationView == null || oNavigationView.Menu == null ? null : oNavigationView.Menu.FindItem(IdOf(oWords[1]));
                        if (oItem == null || !oItem.IsVisible)
                        {
                            throw new CommandException("no menu item " + oWords[1] + " shown");
                        }
                        oNavigationView.SelectItem(oItem);
                        break;
                    }
                case "back":
                    {
                        Dialog oDialog = CurrentApplication.Dialogs.LastOrDefault();
                        if (oDialog != null)
                        {
                            if (oDialog.Cancelable)
                            {
                                oDialog.Dismiss();
                            }
                        }
                        else if (Activity() != null)
                        {
                            Activity().OnBackPressed();
                        }
                        break;
                    }
                case "dialog":
                    {
                        Need(oWords, 2, "dialog positive|negative");
                        if (oWords[1] != "positive" && oWords[1] != "negative")
                        {
                            throw new CommandException("dialog positive|negative");
                        }
                        Dialog oDialog = CurrentApplication.Dialogs.LastOrDefault(o => !(o is ProgressDialog) && !(o is DatePickerDialog) && !(o is TimePickerDialog));
                        if (oDialog == null)
                        {
                            throw new CommandException("no dialog open");
                        }
                        if ((oWords[1] == "positive" ? oDialog.PositiveButtonText : oDialog.NegativeButtonText) == null)
                        {
                            throw new CommandException("the dialog has no " + oWords[1] + " button");
                        }
                        oDialog.PressButton(oWords[1] == "positive");
                        break;
                    }
                case "date":
                    {
                        Need(oWords, 2, "date YYYY-MM-DD");
                        DatePickerDialog oDialog = CurrentApplication.Dialogs.OfType<DatePickerDialog>().LastOrDefault();
                        DateTime oDate;
                        if (oDialog == null)
                        {
                            throw new CommandException("no date picker open");
                        }
                        if (!DateTime.TryParseExact(oWords[1], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out oDate))
                        {
                            throw new CommandException("date YYYY-MM-DD");
                        }
                        oDialog.SetDate(oDate.Year, oDate.Month - 1, oDate.Day);
                        break;
                    }
                case "time":
                    {
                        Need(oWords, 2, "time HH:MM");
                        TimePickerDialog oDialog = CurrentApplication.Dialogs.OfType<TimePickerDialog>().LastOrDefault();
                        DateTime oTime;
                        if (oDialog == null)
                        {
                            throw new CommandException("no time picker open");
                        }
                        if (!DateTime.TryParseExact(oWords[1], "H:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out oTime))
                        {
                            throw new CommandException("time HH:MM");
                        }
                        oDialog.SetTime(oTime.Hour, oTime.Minute);
                        break;
                    }
                default:
                    throw new CommandException("unknown command " + oWords[0] + " (type, click, select, row, menu, back, dialog, date, time, screen, quit)");
            }
        }

        private static void Need(string[] Words, int Count, string Usage)
        {
            if (Words.Length < Count)
            {
                throw new CommandException("usage: " + Usage);
            }
        }

        private static int Number(string Text)
        {
            int oNumber;
            if (!int.TryParse(Text, out oNumber))
            {
                throw new CommandException(Text + " is not a number");
            }
            return oNumber;
        }

        private Activity Activity()
        {
            return CurrentApplication.TopActivity;
        }

        private int IdOf(string Name)
        {
            int oId = CurrentApplication.AppResources.GetIdentifier(Name, "id", null);
            if (oId == 0)
            {
                throw new CommandException("no id " + Name + " in Resource.Id");
            }
            return oId;
        }

        /// <summary>A view by id name, in the open dialogs (top first), then the activity; it must be shown.</summary>
        private T FindShown<T>(string Name) where T : View
        {
            int oId = IdOf(Name);
            View oView = null;
            foreach (Dialog oDialog in Enumerable.Reverse(CurrentApplication.Dialogs))
            {
                if (oView == null && oDialog.CustomView != null)
                {
                    oView = oDialog.CustomView.FindViewById(oId);
                }
            }
            if (oView == null && Activity() != null && Activity().ContentView != null)
            {
                oView = Activity().ContentView.FindViewById(oId);
            }
            if (oView == null || !IsShown(oView))
            {
                throw new CommandException(Name + " is not on the screen");
            }
            T oResult = oView as T;
            if (oResult == null)
            {
                throw new CommandException(Name + " is a " + oView.GetType().Name + ", not a " + typeof(T).Name);
            }
            return oResult;
        }

        private static bool IsShown(View oView)
        {
            for (View oCurrent = oView; oCurrent != null; oCurrent = oCurrent.Parent)
            {
                if (oCurrent.Visibility != ViewStates.Visible)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The view and its shown descendants, in layout order.</summary>
        private static IEnumerable<View> Walk(View oView)
        {
            if (oView == null || oView.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return oView;
            ViewGroup oGroup = oView as ViewGroup;
            if (oGroup != null && !(oGroup is AdapterView))
            {
                for (int i = 0; i < oGroup.ChildCount; i++)
                {
                    foreach (View oChild in Walk(oGroup.GetChildAt(i)))
                    {
                        yield return oChild;
                    }
                }
            }
        }

        private string Render()
        {
            List<string> oLines = new List<string>();
            Activity oActivity = Activity();
            if (oActivity == null)
            {
                oLines.Add("activity: (none)");
            }
            else
            {
                oLines.Add("activity: " + oActivity.GetType().Name);
                oLines.Add("title: " + OneLine(oActivity.Title));
                List<NavigationView> oNavigationViews = new List<NavigationView>();
                foreach (View oView in Walk(oActivity.ContentView))
                {
                    if (oView is NavigationView)
                    {
                        oNavigationViews.Add((NavigationView)oView);
                    }
                    ListView oListView = oView as ListView;
                    if (oListView != null && oView.Id != 0)
                    {
                        List<View> oRows = oListView.BindRows();
                        if (oRows.Count == 0)
                        {
                            oLines.Add(Name(oView) + ": (no rows)");
                        }
                        for (int i = 0; i < oRows.Count; i++)
                        {
                            oLines.Add(Name(oView) + "[" + i + "]: " + string.Join(" | ", Walk(oRows[i]).Select(Describe).Where(o => o != null)));
                        }
                        continue;
                    }
                    string oLine = Describe(oView);
                    if (oLine != null)
                    {
                        oLines.Add(oLine);
                    }
                }
                foreach (NavigationView oNavigationView in oNavigationViews)
                {
                    if (oNavigationView.Menu != null)
                    {
                        List<string> oItems = new List<string>();
                        for (int i = 0; i < oNavigationView.Menu.Size(); i++)
                        {
                            IMenuItem oItem = oNavigationView.Menu.GetItem(i);
                            if (oItem.IsVisible)
                            {
                                oItems.Add((oItem.IsChecked ? "*" : string.Empty) + Name(oItem.ItemId) + " (" + oItem.Title + ")");
                            }
                        }
                        oLines.Add("menu: " + string.Join(" ", oItems));
                    }
                }
            }
            foreach (Dialog oDialog in CurrentApplication.Dialogs)
            {
                oLines.Add(DescribeDialog(oDialog));
            }
            oLines.AddRange(CurrentApplication.Notes);
            return string.Join(Environment.NewLine, oLines) + Environment.NewLine;
        }

        private string DescribeDialog(Dialog oDialog)
        {
            if (oDialog is ProgressDialog)
            {
                return "progress: " + OneLine(oDialog.Message);
            }
            DatePickerDialog oDatePicker = oDialog as DatePickerDialog;
            if (oDatePicker != null)
            {
                return "dialog: date picker " + oDatePicker.Year.ToString("0000") + "-" + (oDatePicker.Month + 1).ToString("00") + "-" + oDatePicker.DayOfMonth.ToString("00");
            }
            TimePickerDialog oTimePicker = oDialog as TimePickerDialog;
            if (oTimePicker != null)
            {
                return "dialog: time picker " + oTimePicker.Hour.ToString("00") + ":" + oTimePicker.Minute.ToString("00");
            }
            List<string> oParts = new List<string>();
            if (!string.IsNullOrEmpty(oDialog.Title))
            {
                oParts.Add(OneLine(oDialog.Title));
            }
            if (!string.IsNullOrEmpty(oDialog.Message))
            {
                oParts.Add(OneLine(oDialog.Message));
            }
            if (oDialog.CustomView != null)
            {
                oParts.AddRange(Walk(oDialog.CustomView).Select(Describe).Where(o => o != null));
            }
            List<string> oButtons = new List<string>();
            if (oDialog.NegativeButtonText != null)
            {
                oButtons.Add("[negative: " + oDialog.NegativeButtonText + "]");
            }
            if (oDialog.PositiveButtonText != null)
            {
                oButtons.Add("[positive: " + oDialog.PositiveButtonText + "]");
            }
            if (oButtons.Count > 0)
            {
                oParts.Add(string.Join(" ", oButtons));
            }
            return "dialog: " + string.Join(" / ", oParts);
        }

        /// <summary>One "ID: ..." item for a view with an id that shows something; null otherwise.</summary>
        private string Describe(View oView)
        {
            if (oView.Id == 0)
            {
                return null;
            }
            CompoundButton oCompoundButton = oView as CompoundButton;
            if (oCompoundButton != null)
            {
                return Name(oView) + ": " + (oCompoundButton.Checked ? "[x]" : "[ ]") + (oCompoundButton.Text == string.Empty ? string.Empty : " " + OneLine(oCompoundButton.Text));
            }
            TextView oTextView = oView as TextView;
            if (oTextView != null)
            {
                return Name(oView) + ": " + OneLine(oTextView.Text);
            }
            Spinner oSpinner = oView as Spinner;
            if (oSpinner != null)
            {
                List<string> oItems = new List<string>();
                for (int i = 0; oSpinner.Adapter != null && i < oSpinner.Adapter.Count; i++)
                {
                    oItems.Add(OneLine(Convert.ToString(oSpinner.Adapter.GetItem(i))));
                }
                string oSelected = oSpinner.SelectedItem == null ? "(none)" : OneLine(oSpinner.SelectedItem.ToString());
                return Name(oView) + ": " + oSelected + " {" + string.Join(" | ", oItems) + "}";
            }
            ImageView oImageView = oView as ImageView;
            if (oImageView != null)
            {
                return Name(oView) + ": " + (oImageView.Bitmap == null ? "(no image)" : "(image)");
            }
            return null;
        }

        private string Name(View oView)
        {
            return Name(oView.Id);
        }

        private string Name(int Id)
        {
            try
            {
                return CurrentApplication.AppResources.GetResourceEntryName(Id);
            }
            catch (Android.Content.Res.Resources.NotFoundException)
            {
                return "#" + Id;
            }
        }

        private static string OneLine(string Text)
        {
            return (Text ?? string.Empty).Replace("\r\n", "\\n").Replace("\n", "\\n");
        }

        private class CommandException : Exception
        {
            public CommandException(string Message) : base(Message)
            {
            }
        }
    }
}
