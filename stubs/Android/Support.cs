// Stand-in for the Android platform: the support libraries (AppCompat activity, action bar and alert dialog,
// V7 Toolbar, DrawerLayout, NavigationView).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Widget;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar oToolbar)
        {
            SupportActionBar = new ActionBar(this);
            SupportActionBar.Title = base.Title;
        }

        /// <summary>The support action bar's title when there is one, else the [Activity] Label.</summary>
        public override string Title
        {
            get { return SupportActionBar != null ? SupportActionBar.Title : base.Title; }
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        private readonly Context CurrentContext;

        public string Title { get; set; }
        public bool DisplayHomeAsUpEnabled { get; private set; }
        public bool DisplayShowHomeEnabled { get; private set; }

        internal ActionBar(Context oContext)
        {
            CurrentContext = oContext;
        }

        public void SetTitle(int ResId)
        {
            Title = CurrentContext.Resources.GetText(ResId);
        }

        public void SetDisplayHomeAsUpEnabled(bool Enabled)
        {
            DisplayHomeAsUpEnabled = Enabled;
        }

        public void SetDisplayShowHomeEnabled(bool Enabled)
        {
            DisplayShowHomeEnabled = Enabled;
        }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        public ActionBarDrawerToggle(Activity oActivity, DrawerLayout oDrawerLayout, Android.Support.V7.Widget.Toolbar oToolbar, int OpenDrawerContentDescRes, int CloseDrawerContentDescRes)
        {
        }

        public void SyncState()
        {
        }
    }

    public class AlertDialog : Dialog
    {
        public AlertDialog(Context oContext) : base(oContext)
        {
        }

        public class Builder
        {
            private readonly Context CurrentContext;
            private readonly AlertParams Params = new AlertParams();

            public Builder(Context oContext)
            {
                CurrentContext = oContext;
            }

            public Builder SetTitle(string Title)
            {
                Params.Title = Title;
                return this;
            }

            public Builder SetMessage(string Message)
            {
                Params.Message = Message;
                return this;
            }

            public Builder SetCancelable(bool Cancelable)
            {
                Params.Cancelable = Cancelable;
                return this;
            }

            public Builder SetView(View oView)
            {
                Params.CustomView = oView;
                return this;
            }

            public Builder SetPositiveButton(string Text, EventHandler<DialogClickEventArgs> Handler)
            {
                Params.PositiveText = Text;
                Params.PositiveHandler = Handler;
                return this;
            }

            public Builder SetNegativeButton(string Text, EventHandler<DialogClickEventArgs> Handler)
            {
                Params.NegativeText = Text;
                Params.NegativeHandler = Handler;
                return this;
            }

            public AlertDialog Create()
            {
                return Params.Apply(new AlertDialog(CurrentContext));
            }

            public AlertDialog Show()
            {
                AlertDialog oDialog = Create();
                oDialog.Show();
                return oDialog;
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context oContext) : base(oContext)
        {
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        private readonly List<IDrawerListener> Listeners = new List<IDrawerListener>();

        public bool IsOpen { get; private set; }

        public DrawerLayout(Context oContext) : base(oContext)
        {
        }

        public void AddDrawerListener(IDrawerListener Listener)
        {
            Listeners.Add(Listener);
        }

        public void CloseDrawers()
        {
            IsOpen = false;
        }

        public interface IDrawerListener
        {
        }
    }
}

namespace Android.Support.Design.Widget
{
    /// <summary>
    /// The drawer's menu (from the app's menu XML) and its header views, which sit as children of the view.
    /// </summary>
    public class NavigationView : FrameLayout
    {
        private MenuBuilder CurrentMenu;
        private readonly List<View> HeaderViews = new List<View>();

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public NavigationView(Context oContext) : base(oContext)
        {
        }

        public IMenu Menu
        {
            get { return CurrentMenu; }
        }

        public void InflateMenu(int ResId)
        {
            CurrentMenu = new MenuBuilder(Context, ResId);
        }

        public View InflateHeaderView(int ResId)
        {
            View oHeader = LayoutInflater.From(Context).Inflate(ResId, null, false);
            HeaderViews.Add(oHeader);
            AddView(oHeader);
            return oHeader;
        }

        public int HeaderCount
        {
            get { return HeaderViews.Count; }
        }

        public View GetHeaderView(int Index)
        {
            return HeaderViews[Index];
        }

        public void SetCheckedItem(int Id)
        {
            CurrentMenu.SetChecked(Id);
        }

        /// <summary>The user picks a menu item.</summary>
        public void SelectItem(int ItemId)
        {
            IMenuItem oItem = CurrentMenu == null ? null : CurrentMenu.FindItem(ItemId);
            if (oItem == null || !oItem.IsVisible)
            {
                throw new InvalidOperationException("no visible menu item " + ItemId);
            }
            if (NavigationItemSelected != null)
            {
                NavigationItemSelected(this, new NavigationItemSelectedEventArgs(true, oItem));
            }
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }

            public NavigationItemSelectedEventArgs(bool Handled, IMenuItem MenuItem)
            {
                this.Handled = Handled;
                this.MenuItem = MenuItem;
            }
        }
    }
}
