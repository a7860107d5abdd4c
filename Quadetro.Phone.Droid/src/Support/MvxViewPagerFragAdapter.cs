/*
 * Feeds a ViewPager with MvvmCross fragments described by FragmentInfo entries, each holding a
 * title, a fragment type and a view model. The pager asks for the count, and for pages and titles
 * by position, which are looked up in Fragments in enumeration order.
 */
#region

using Android.Content;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Lang;

#endregion

namespace Quadetro.Phone.Droid.Support
{
    public class MvxViewPagerFragAdapter : FragmentPagerAdapter
    {
        private readonly Context _context;
        public IEnumerable<FragmentInfo> Fragments { get; private set; }

        public MvxViewPagerFragAdapter(Context context, FragmentManager fragmentManager, IEnumerable<FragmentInfo> fragments)
          : base(fragmentManager)
        {
            _context = context;
            Fragments = fragments;
        }

        public override int Count
        {
            // Counts by enumerating Fragments on every call, so a sequence that yields different
            // items on each enumeration changes the count.
            get { return Fragments.Count(); }
        }

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            var fragInfo = Fragments.ElementAt(position);
            // The fragment is created from the Java class name of FragmentType, then cast to
            // MvxFragment so its DataContext can take the view model. A type that is not an
            // MvxFragment fails at the cast.
            var frag = AndroidX.Fragment.App.Fragment.Instantiate(this._context, Java.Lang.Class.FromType(fragInfo.FragmentType).Name);
            ((MvvmCross.Platforms.Android.Views.Fragments.MvxFragment)frag).DataContext = fragInfo.ViewModel;
            return frag;
        }

        public override ICharSequence GetPageTitleFormatted(int p0)
        {
            // The title is wrapped in a Java string because the pager works with ICharSequence.
            return new Java.Lang.String(Fragments.ElementAt(p0).Title);
        }

        public class FragmentInfo
        {
            public string Title { get; set; }
            public Type FragmentType { get; set; }
            public IMvxViewModel ViewModel { get; set; }
        }
    }
}
