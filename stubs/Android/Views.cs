// Stand-in for the Android platform: Android.Views (views built from the app's layout XML, menus, windows)
// and Android.Views.Animations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Views.Animations;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum SoftInput
    {
        StateAlwaysVisible = 5
    }

    public class Window
    {
        /// <summary>
        /// Ignores the mode, unlike Android, where it sets how the soft keyboard behaves for the
        /// window.
        /// </summary>
        public void SetSoftInputMode(SoftInput Mode)
        {
        }
    }

    public class View : Java.Lang.Object
    {
        public int Id { get; set; }
        public Context Context { get; }
        public ViewStates Visibility { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup Parent { get; internal set; }

        public event EventHandler Click;

        public View(Context oContext)
        {
            Context = oContext;
        }

        /// <summary>A tap on the view: raises Click; false when nobody listens.</summary>
        public virtual bool PerformClick()
        {
            if (Click == null)
            {
                return false;
            }
            Click(this, EventArgs.Empty);
            return true;
        }

        public T FindViewById<T>(int Id) where T : View
        {
            return (T)FindViewTraversal(Id);
        }

        public View FindViewById(int Id)
        {
            return FindViewTraversal(Id);
        }

        protected internal virtual View FindViewTraversal(int Id)
        {
            return this.Id == Id ? this : null;
        }

        public void StartAnimation(Animation oAnimation)
        {
            oAnimation.Start(this);
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> Children = new List<View>();

        public ViewGroup(Context oContext) : base(oContext)
        {
        }

        public int ChildCount
        {
            get { return Children.Count; }
        }

        /// <summary>
        /// An index out of range throws in this stub, whereas Android's getChildAt gives null.
        /// </summary>
        public View GetChildAt(int Index)
        {
            return Children[Index];
        }

        /// <summary>
        /// Sets Parent without checking for an existing one, unlike Android, which throws when the
        /// child already has a parent.
        /// </summary>
        public void AddView(View Child)
        {
            Child.Parent = this;
            Children.Add(Child);
        }

        public void RemoveAllViews()
        {
            foreach (View oChild in Children)
            {
                oChild.Parent = null;
            }
            Children.Clear();
        }

        protected internal override View FindViewTraversal(int Id)
        {
            if (this.Id == Id)
            {
                return this;
            }
            foreach (View oChild in Children)
            {
                View oFound = oChild.FindViewTraversal(Id);
                if (oFound != null)
                {
                    return oFound;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Builds views from the app's layout XML (Resources/layout/NAME.axml in the app assembly).
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        internal static readonly XNamespace AppNs = "http://schemas.android.com/apk/res-auto";

        private readonly Context CurrentContext;

        internal LayoutInflater(Context oContext)
        {
            CurrentContext = oContext;
        }

        public static LayoutInflater From(Context oContext)
        {
            return new LayoutInflater(oContext);
        }

        public View Inflate(int Resource, ViewGroup Root)
        {
            return Inflate(Resource, Root, Root != null);
        }

        public View Inflate(int Resource, ViewGroup Root, bool AttachToRoot)
        {
            string oName = CurrentContext.Resources.GetResourceEntryName(Resource);
            XDocument oDocument = CurrentContext.Resources.LoadXml("Resources/layout/" + oName + ".axml");
            View oView = CreateView(oDocument.Root);
            if (Root != null && AttachToRoot)
            {
                Root.AddView(oView);
                return Root;
            }
            return oView;
        }

        private View CreateView(XElement oElement)
        {
            View oView = (View)Activator.CreateInstance(FindViewType(oElement.Name.LocalName), CurrentContext);
            ApplyAttributes(oView, oElement);
            ViewGroup oGroup = oView as ViewGroup;
            if (oGroup != null)
            {
                foreach (XElement oChild in oElement.Elements())
                {
                    oGroup.AddView(CreateView(oChild));
                }
            }
            Android.Support.Design.Widget.NavigationView oNavigationView = oView as Android.Support.Design.Widget.NavigationView;
            if (oNavigationView != null)
            {
                string oMenu = (string)oElement.Attribute(AppNs + "menu");
                if (oMenu != null)
                {
                    oNavigationView.InflateMenu(CurrentContext.Resources.ResolveReference(oMenu, "menu"));
                }
                string oHeader = (string)oElement.Attribute(AppNs + "headerLayout");
                if (oHeader != null)
                {
                    oNavigationView.InflateHeaderView(CurrentContext.Resources.ResolveReference(oHeader, "layout"));
                }
            }
            return oView;
        }

        /// <summary>
        /// Only id, text, checked and visibility are read; Android applies every attribute the view
        /// supports, such as sizes and margins.
        /// </summary>
        private void ApplyAttributes(View oView, XElement oElement)
        {
            string oId = (string)oElement.Attribute(AndroidNs + "id");
            if (oId != null)
            {
                oView.Id = CurrentContext.Resources.ResolveReference(oId, "id");
            }
            string oText = (string)oElement.Attribute(AndroidNs + "text");
            TextView oTextView = oView as TextView;
            if (oText != null && oTextView != null)
            {
                oTextView.Text = CurrentContext.Resources.ResolveText(oText);
            }
            string oChecked = (string)oElement.Attribute(AndroidNs + "checked");
            CompoundButton oCompoundButton = oView as CompoundButton;
            if (oChecked != null && oCompoundButton != null)
            {
                oCompoundButton.Checked = oChecked == "true";
            }
            switch ((string)oElement.Attribute(AndroidNs + "visibility"))
            {
                case "invisible": oView.Visibility = ViewStates.Invisible; break;
                case "gone": oView.Visibility = ViewStates.Gone; break;
            }
        }

        private static Type FindViewType(string ElementName)
        {
            Type[] oTypes = typeof(View).Assembly.GetTypes();
            Type oType;
            if (ElementName.Contains("."))
            {
                oType = oTypes.FirstOrDefault(o => string.Equals(o.FullName, ElementName, StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                oType = oTypes.FirstOrDefault(o => o.FullName == "Android.Widget." + ElementName || o.FullName == "Android.Views." + ElementName);
            }
            // An element name that matches no concrete View type becomes a LinearLayout, where
            // Android would fail with an InflateException.
            if (oType == null || !typeof(View).IsAssignableFrom(oType) || oType.IsAbstract)
            {
                oType = typeof(LinearLayout);
            }
            return oType;
        }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int Id);
        int Size();
        IMenuItem GetItem(int Index);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        bool IsVisible { get; }
        bool IsChecked { get; }
        IMenuItem SetVisible(bool Visible);
    }

    /// <summary>A menu read from the app's menu XML (items, also inside groups).</summary>
    internal class MenuBuilder : IMenu
    {
        private readonly List<MenuItemImpl> Items = new List<MenuItemImpl>();

        internal MenuBuilder(Context oContext, int MenuResId)
        {
            string oName = oContext.Resources.GetResourceEntryName(MenuResId);
            XDocument oDocument = oContext.Resources.LoadXml("Resources/menu/" + oName + ".xml");
            foreach (XElement oItem in oDocument.Root.Descendants("item"))
            {
                int oItemId = oContext.Resources.ResolveReference((string)oItem.Attribute(LayoutInflater.AndroidNs + "id"), "id");
                Items.Add(new MenuItemImpl(oItemId, oContext.Resources.ResolveText((string)oItem.Attribute(LayoutInflater.AndroidNs + "title"))));
            }
        }

        public IMenuItem FindItem(int Id)
        {
            return Items.FirstOrDefault(o => o.ItemId == Id);
        }

        public int Size()
        {
            return Items.Count;
        }

        public IMenuItem GetItem(int Index)
        {
            return Items[Index];
        }

        internal void SetChecked(int Id)
        {
            foreach (MenuItemImpl oItem in Items)
            {
                oItem.IsChecked = oItem.ItemId == Id;
            }
        }
    }

    internal class MenuItemImpl : IMenuItem
    {
        public int ItemId { get; }
        public string Title { get; }
        public bool IsVisible { get; private set; } = true;
        public bool IsChecked { get; internal set; }

        internal MenuItemImpl(int ItemId, string Title)
        {
            this.ItemId = ItemId;
            this.Title = Title;
        }

        public IMenuItem SetVisible(bool Visible)
        {
            IsVisible = Visible;
            return this;
        }
    }
}

namespace Android.Views.Animations
{
    /// <summary>An animation; it ends at once, but AnimationEnd is raised later on the UI thread.</summary>
    public class Animation
    {
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        /// <summary>
        /// No AnimationStart event is raised and no frames run; Android also raises AnimationStart
        /// and animates the view over the animation's duration.
        /// </summary>
        internal void Start(View oView)
        {
            oView.Context.Application.Looper.Post(() =>
            {
                if (AnimationEnd != null)
                {
                    AnimationEnd(this, new AnimationEndEventArgs());
                }
            });
        }

        public class AnimationEndEventArgs : EventArgs
        {
        }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context oContext, int Id)
        {
            // The XML is loaded but its content is not used; Android builds the animation's type,
            // duration and effects from it.
            oContext.Resources.LoadXml("Resources/anim/" + oContext.Resources.GetResourceEntryName(Id) + ".xml");
            return new Animation();
        }
    }
}
