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

        /// <summary>
        /// The toolbar argument is ignored, and a plain ActionBar is created whose title starts as
        /// the activity's title; on Android the toolbar itself becomes the action bar.
        /// </summary>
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
        }

        public void SetDisplayShowHomeEnabled(bool Enabled)
        {
        }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// The arguments are ignored and SyncState does nothing, so no drawer indicator is shown or
        /// kept in step with the drawer, as it would be on Android.
        /// </summary>
        public ActionBarDrawerToggle(Activity oActivity, DrawerLayout oDrawerLayout, Android.Support.V7.Widget.Toolbar oToolbar, int OpenDrawerContentDescRes, int CloseDrawerContentDescRes)
        {
        }

        public void SyncState()
        {
        }
    }

    /// <summary>The support library's alert dialog; its Builder is the platform one.</summary>
    public class AlertDialog : Android.App.AlertDialog
    {
        public AlertDialog(Context oContext) : base(oContext)
        {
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
        public DrawerLayout(Context oContext) : base(oContext)
        {
        }

        public void AddDrawerListener(IDrawerListener Listener)
        {
        }

        /// <summary>
        /// Does nothing in this stub, whereas on Android it closes any open drawer.
        /// </summary>
        public void CloseDrawers()
        {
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

        public View GetHeaderView(int Index)
        {
            return HeaderViews[Index];
        }

        public void SetCheckedItem(int Id)
        {
            CurrentMenu.SetChecked(Id);
        }

        /// <summary>The user picks a menu item.</summary>
        public void SelectItem(IMenuItem oItem)
        {
            if (NavigationItemSelected != null)
            {
                NavigationItemSelected(this, new NavigationItemSelectedEventArgs(oItem));
            }
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public IMenuItem MenuItem { get; }

            public NavigationItemSelectedEventArgs(IMenuItem MenuItem)
            {
                this.MenuItem = MenuItem;
            }
        }
    }
}
