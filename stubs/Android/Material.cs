// Stand-in of Google.Android.Material (Android host not available here): the navigation drawer view with its menu and header from the app's resources.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Navigation
{
    /// <summary>Reads app:menu and app:headerLayout from its XML; StandInHost.Press selects a menu item by title or id name.</summary>
    [Register("com/google/android/material/navigation/NavigationView")]
    public class NavigationView : FrameLayout
    {
        readonly View _header;

        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var menu = attrs?.GetAttributeResourceValue(null, "menu", 0) ?? 0;
            Menu = menu == 0 ? new global::Android.Views.Menu() : global::Android.Views.Menu.Load(menu);
            var header = attrs?.GetAttributeResourceValue(null, "headerLayout", 0) ?? 0;
            if (header != 0)
            {
                _header = LayoutInflater.From(context).Inflate(header, this, false);
                AddView(_header);
            }
        }

        public IMenu Menu { get; }
        public View GetHeaderView(int index) => index == 0 ? _header : null;

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        internal bool Select(IMenuItem item)
        {
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(true, item));
            return true;
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem)
            {
                Handled = handled;
                MenuItem = menuItem;
            }

            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
    }
}

namespace Google.Android.Material.TextField
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}
