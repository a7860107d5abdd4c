/*
 * Full-screen list picker: a toolbar titled with the given text above a ListView of the supplied
 * items, raising ItemSelected with the tapped item. The toolbar's navigation button pops the
 * activity's support back stack immediately; selecting an item does not pop the fragment.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Quadetro.Phone.Core;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using String = Java.Lang.String;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Quadetro.Phone.Droid.Controls
{
    public class FullScreenSelectorFragment<TItem> : Fragment
    {
        private readonly IList<TItem> _itemsSource;
        private readonly string _selectorTitle;

        private Toolbar _toolbar;
        private ListView _itemsView;

        public event EventHandler<TItem> ItemSelected;

        public FullScreenSelectorFragment(string selectorTitle, IList<TItem> items)
        {
            _selectorTitle = selectorTitle;
            _itemsSource = items;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_full_screen_selector, null);
            view.FindViewById<RelativeLayout>(Resource.Id.mainLayout).RequestFocus();
            _toolbar = view.FindViewById<Toolbar>(Resource.Id.my_toolbar);
            _toolbar.Title = _selectorTitle;
            _toolbar.NavigationClick += (sender, args) => { Activity.SupportFragmentManager.PopBackStackImmediate(); };
            _itemsView = view.FindViewById<ListView>(Resource.Id.itemsView) as ListView;
            // Each row shows the item's text in the list_item_textview layout.
            _itemsView.Adapter = new ArrayAdapter<TItem>(Context, Resource.Layout.list_item_textview, _itemsSource);
            _itemsView.ItemClick += (sender, args) =>
            {
                // The click position indexes straight into the source list, which the adapter
                // shows in the same order.
                ItemSelected?.Invoke(this, _itemsSource[args.Position]);
            };

            return view;
        }
    }
}
