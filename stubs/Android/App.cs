// Stand-in for the Android platform: Android.App (the application with its activity stack, activities,
// fragments, dialogs) and Android.Resource.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public bool NoHistory { get; set; }
    }

    /// <summary>
    /// The running app on the device: its UI looper, resources, preferences (files under DataFolder), activity
    /// stack (last = top), showing dialogs (last = top) and notes for the device (opened links, crashes).
    /// </summary>
    public class Application : Context
    {
        private readonly Dictionary<string, ISharedPreferences> Preferences = new Dictionary<string, ISharedPreferences>();
        private readonly List<Activity> Activities = new List<Activity>();
        private readonly Assembly AppAssembly;
        private readonly string DataFolder;
        private string PackageNameValue;
        private int PendingStarts;

        public Looper Looper { get; }
        public Resources AppResources { get; }
        public List<Dialog> Dialogs { get; } = new List<Dialog>();
        public List<string> Notes { get; } = new List<string>();

        public Application(Assembly AppAssembly, string DataFolder)
        {
            this.AppAssembly = AppAssembly;
            this.DataFolder = DataFolder;
            Application = this;
            AppResources = new Resources(AppAssembly);
            Looper = new Looper();
            Looper.UnhandledException += ex =>
            {
                string oWhere = ex.TargetSite == null ? string.Empty : " (in " + ex.TargetSite.DeclaringType?.Name + "." + ex.TargetSite.Name + ")";
                Notes.Add("crash: " + ex.GetType().Name + ": " + ex.Message + oWhere);
            };
        }

        public string AppPackageName
        {
            get
            {
                if (PackageNameValue == null)
                {
                    PackageNameValue = (string)AppResources.LoadXml("AndroidManifest.xml").Root.Attribute("package");
                }
                return PackageNameValue;
            }
        }

        public Activity TopActivity
        {
            get { return Activities.Count == 0 ? null : Activities[Activities.Count - 1]; }
        }

        /// <summary>The type marked [Activity(MainLauncher = true)] in the app assembly.</summary>
        public Type MainLauncher
        {
            get
            {
                return AppAssembly.GetTypes().First(o => o.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            }
        }

        internal ISharedPreferences GetPreferences(string Name)
        {
            lock (Preferences)
            {
                ISharedPreferences oPreferences;
                if (!Preferences.TryGetValue(Name, out oPreferences))
                {
                    oPreferences = new SharedPreferencesFile(Path.Combine(DataFolder, "shared_prefs", Name + ".xml"));
                    Preferences[Name] = oPreferences;
                }
                return oPreferences;
            }
        }

        public override void StartActivity(Intent oIntent)
        {
            if (oIntent.ComponentType != null)
            {
                PendingStarts++;
                Looper.Post(() =>
                {
                    PendingStarts--;
                    Launch(oIntent.ComponentType, oIntent, Activities.Count);
                });
            }
            else if (oIntent.Action == Intent.ActionView && oIntent.Data != null && (oIntent.Data.Scheme == "http" || oIntent.Data.Scheme == "https"))
            {
                // An http or https view intent is only added to Notes here, while Android hands it
                // to an app that handles it, such as a browser.
                Notes.Add("opened: " + oIntent.Data);
            }
            else
            {
                throw new ActivityNotFoundException("No Activity found to handle Intent { act=" + oIntent.Action + " dat=" + oIntent.Data + " }");
            }
        }

        internal void FinishActivity(Activity oActivity)
        {
            int i = Activities.IndexOf(oActivity);
            if (i < 0)
            {
                return;
            }
            Activities.RemoveAt(i);
            Dialogs.RemoveAll(o => o.Context == oActivity);
            if (i == Activities.Count && Activities.Count > 0 && PendingStarts == 0)
            {
                Activity oBelow = TopActivity;
                Looper.Post(() =>
                {
                    if (TopActivity == oBelow)
                    {
                        oBelow.OnResume();
                    }
                });
            }
        }

        internal void RecreateActivity(Activity oActivity)
        {
            Looper.Post(() =>
            {
                int i = Activities.IndexOf(oActivity);
                if (i < 0)
                {
                    return;
                }
                Dialogs.RemoveAll(o => o.Context == oActivity);
                oActivity.IsFinishing = true;
                Activities.RemoveAt(i);
                Launch(oActivity.GetType(), oActivity.Intent, i);
            });
        }

        /// <summary>Creates the activity at that place in the stack, then OnCreate and, unless it finished, OnResume.</summary>
        private void Launch(Type ActivityType, Intent oIntent, int Index)
        {
            Activity oActivity = (Activity)Activator.CreateInstance(ActivityType, true);
            oActivity.Application = this;
            oActivity.Intent = oIntent;
            Activities.Insert(Index, oActivity);
            // OnCreate always gets a null bundle here, even when Recreate relaunches the activity,
            // while Android passes the state saved by OnSaveInstanceState. OnStart, OnPause,
            // OnStop and OnDestroy are never called here, unlike Android.
            oActivity.OnCreate(null);
            if (!oActivity.IsFinishing)
            {
                oActivity.OnResume();
            }
        }

        internal void ShowDialog(Dialog oDialog)
        {
            if (!Dialogs.Contains(oDialog))
            {
                Dialogs.Add(oDialog);
            }
        }

        internal void HideDialog(Dialog oDialog)
        {
            Dialogs.Remove(oDialog);
        }
    }

    public class Activity : Context
    {
        private FragmentManager CurrentFragmentManager;

        public Intent Intent { get; internal set; }

        public bool IsFinishing { get; internal set; }

        /// <summary>The root of the view tree set by SetContentView.</summary>
        public View ContentView { get; private set; }

        /// <summary>The title the screen shows: the [Activity] Label.</summary>
        public virtual string Title
        {
            get
            {
                ActivityAttribute oAttribute = GetType().GetCustomAttribute<ActivityAttribute>();
                // With no [Activity] attribute this gives an empty string, and with one that has
                // no Label it gives null. Android falls back to the application's label instead.
                return oAttribute == null ? string.Empty : oAttribute.Label;
            }
        }

        public FragmentManager FragmentManager
        {
            get
            {
                if (CurrentFragmentManager == null)
                {
                    CurrentFragmentManager = new FragmentManager(this);
                }
                return CurrentFragmentManager;
            }
        }

        protected internal virtual void OnCreate(Bundle SavedInstanceState)
        {
        }

        protected internal virtual void OnResume()
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void RunOnUiThread(Action Work)
        {
            if (Application.Looper.IsCurrentThread)
            {
                Work();
            }
            else
            {
                Application.Looper.Post(Work);
            }
        }

        public void Finish()
        {
            IsFinishing = true;
            Application.FinishActivity(this);
        }

        public void Recreate()
        {
            Application.RecreateActivity(this);
        }

        public void SetContentView(int LayoutResId)
        {
            ContentView = new LayoutInflater(this).Inflate(LayoutResId, null, false);
        }

        public T FindViewById<T>(int Id) where T : View
        {
            return ContentView == null ? null : ContentView.FindViewById<T>(Id);
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public View View { get; internal set; }

        public Resources Resources
        {
            // Before the fragment is attached, Activity is null here and this throws
            // NullReferenceException, where Android throws IllegalStateException.
            get { return Activity.Resources; }
        }

        public FragmentManager FragmentManager
        {
            get { return Activity.FragmentManager; }
        }

        public virtual void OnCreate(Bundle SavedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater Inflater, ViewGroup Container, Bundle SavedInstanceState)
        {
            return null;
        }

        public void StartActivity(Intent oIntent)
        {
            Activity.StartActivity(oIntent);
        }
    }

    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle SavedInstanceState)
        {
            return new Dialog(Activity);
        }

        public void Show(FragmentManager Manager, string Tag)
        {
            // Tag is ignored and the fragment is never added to the manager here, while Android
            // commits a transaction that adds it under that tag.
            Activity oActivity = Manager.Activity;
            oActivity.Application.Looper.Post(() =>
            {
                Activity = oActivity;
                OnCreate(null);
                OnCreateDialog(null).Show();
            });
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal Activity Activity { get; }

        internal FragmentManager(Activity oActivity)
        {
            Activity = oActivity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(Activity);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly Activity CurrentActivity;
        private readonly List<KeyValuePair<int, Fragment>> Replacements = new List<KeyValuePair<int, Fragment>>();

        internal FragmentTransaction(Activity oActivity)
        {
            CurrentActivity = oActivity;
        }

        public FragmentTransaction Replace(int ContainerViewId, Fragment oFragment)
        {
            Replacements.Add(new KeyValuePair<int, Fragment>(ContainerViewId, oFragment));
            return this;
        }

        /// <summary>Runs later on the UI thread, as Android does: attach, OnCreate, OnCreateView, into the container.</summary>
        public int CommitAllowingStateLoss()
        {
            CurrentActivity.Application.Looper.Post(() =>
            {
                if (CurrentActivity.IsFinishing)
                {
                    return;
                }
                foreach (KeyValuePair<int, Fragment> oReplacement in Replacements)
                {
                    // A container id with no view leads to a NullReferenceException at
                    // RemoveAllViews here, where Android throws IllegalArgumentException.
                    ViewGroup oContainer = CurrentActivity.FindViewById<ViewGroup>(oReplacement.Key);
                    Fragment oFragment = oReplacement.Value;
                    oFragment.Activity = CurrentActivity;
                    oFragment.OnCreate(null);
                    View oView = oFragment.OnCreateView(new LayoutInflater(CurrentActivity), oContainer, null);
                    oFragment.View = oView;
                    // Replaced fragments only lose their views here and get none of Android's
                    // teardown callbacks.
                    oContainer.RemoveAllViews();
                    if (oView != null)
                    {
                        oContainer.AddView(oView);
                    }
                }
            });
            // Always 0 here. Android returns the back-stack entry id, or a negative number when
            // the transaction was not added to the back stack.
            return 0;
        }
    }

    /// <summary>
    /// A window over the activity. Alert dialogs fill Title, Message, the custom View and the buttons.
    /// </summary>
    public class Dialog : Java.Lang.Object
    {
        public Context Context { get; }
        public Window Window { get; } = new Window();
        public bool Cancelable { get; internal set; } = true;
        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public View CustomView { get; internal set; }
        public string PositiveButtonText { get; internal set; }
        public string NegativeButtonText { get; internal set; }
        internal EventHandler<DialogClickEventArgs> PositiveHandler;
        internal EventHandler<DialogClickEventArgs> NegativeHandler;

        public Dialog(Context oContext)
        {
            Context = oContext;
        }

        public void SetCancelable(bool Flag)
        {
            Cancelable = Flag;
        }

        public void Show()
        {
            Context.Application.ShowDialog(this);
        }

        /// <summary>
        /// Hide removes the dialog just as Dismiss does here, whereas Android's hide only hides the
        /// window and keeps the dialog for a later Show.
        /// </summary>
        public void Hide()
        {
            Context.Application.HideDialog(this);
        }

        public void Dismiss()
        {
            Hide();
        }

        /// <summary>Presses a button: calls its handler, then dismisses.</summary>
        public void PressButton(bool Positive)
        {
            EventHandler<DialogClickEventArgs> oHandler = Positive ? PositiveHandler : NegativeHandler;
            if (oHandler != null)
            {
                oHandler(this, new DialogClickEventArgs());
            }
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        public AlertDialog(Context oContext) : base(oContext)
        {
        }

        public void SetMessage(string Message)
        {
            this.Message = Message;
        }

        /// <summary>Fills in the one dialog that Create and Show return.</summary>
        public class Builder
        {
            private readonly AlertDialog CurrentDialog;

            public Builder(Context oContext)
            {
                CurrentDialog = new AlertDialog(oContext);
            }

            public Builder SetTitle(string Title)
            {
                CurrentDialog.Title = Title;
                return this;
            }

            public Builder SetMessage(string Message)
            {
                CurrentDialog.Message = Message;
                return this;
            }

            public Builder SetCancelable(bool Cancelable)
            {
                CurrentDialog.Cancelable = Cancelable;
                return this;
            }

            public Builder SetView(View oView)
            {
                CurrentDialog.CustomView = oView;
                return this;
            }

            public Builder SetPositiveButton(string Text, EventHandler<DialogClickEventArgs> Handler)
            {
                CurrentDialog.PositiveButtonText = Text;
                CurrentDialog.PositiveHandler = Handler;
                return this;
            }

            public Builder SetNegativeButton(string Text, EventHandler<DialogClickEventArgs> Handler)
            {
                CurrentDialog.NegativeButtonText = Text;
                CurrentDialog.NegativeHandler = Handler;
                return this;
            }

            /// <summary>
            /// Each call returns the same dialog here, while Android's create builds a new dialog
            /// every time.
            /// </summary>
            public AlertDialog Create()
            {
                return CurrentDialog;
            }

            public AlertDialog Show()
            {
                CurrentDialog.Show();
                return CurrentDialog;
            }
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context oContext) : base(oContext)
        {
        }

        /// <summary>
        /// The style is ignored here, while Android switches between a spinner and a horizontal
        /// bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle Style)
        {
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        private readonly IOnDateSetListener Listener;

        public int Year { get; }
        public int Month { get; }
        public int DayOfMonth { get; }

        public DatePickerDialog(Context oContext, IOnDateSetListener Listener, int Year, int MonthOfYear, int DayOfMonth) : base(oContext)
        {
            this.Listener = Listener;
            this.Year = Year;
            Month = MonthOfYear;
            this.DayOfMonth = DayOfMonth;
        }

        /// <summary>The user picks a date (zero-based month) and presses OK.</summary>
        public void SetDate(int Year, int MonthOfYear, int DayOfMonth)
        {
            Dismiss();
            Listener.OnDateSet(new DatePicker(Context), Year, MonthOfYear, DayOfMonth);
        }

        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker View, int Year, int MonthOfYear, int DayOfMonth);
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        private readonly IOnTimeSetListener Listener;

        public int Hour { get; }
        public int Minute { get; }

        /// <summary>
        /// Is24HourView is ignored here, while Android uses it to choose a 24-hour or AM/PM clock.
        /// </summary>
        public TimePickerDialog(Context oContext, IOnTimeSetListener Listener, int HourOfDay, int Minute, bool Is24HourView) : base(oContext)
        {
            this.Listener = Listener;
            Hour = HourOfDay;
            this.Minute = Minute;
        }

        /// <summary>The user picks a time and presses OK.</summary>
        public void SetTime(int HourOfDay, int Minute)
        {
            Dismiss();
            Listener.OnTimeSet(new TimePicker(Context), HourOfDay, Minute);
        }

        public interface IOnTimeSetListener
        {
            void OnTimeSet(TimePicker View, int HourOfDay, int Minute);
        }
    }
}
