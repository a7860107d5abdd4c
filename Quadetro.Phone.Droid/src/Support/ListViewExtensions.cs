/*
 * Sets a ListView's height to the total measured height of all its rows plus the dividers between
 * them.
 */
using Android.Widget;

namespace Quadetro.Phone.Droid.Support
{
    public static class ListViewExtensions
    {
        /// <summary>
        /// Each row is built fresh from the adapter and measured with the list's width as an
        /// unconstrained hint; a height spec of 0 means unspecified. For example, three 100 px rows
        /// with a 2 px divider give 300 + 2 × 2 = 304. A null adapter or a total height of 0 leaves
        /// the layout untouched.
        /// </summary>
        public static void SetDynamicHeight(this ListView listView)
        {
            IListAdapter listAdapter = listView.Adapter;

            if (listAdapter == null)
                return;

            int height = 0;
            int desiredWidth = Android.Views.View.MeasureSpec.MakeMeasureSpec(listView.Width, Android.Views.MeasureSpecMode.Unspecified);
            for (int i = 0; i < listAdapter.Count; i++)
            {
                Android.Views.View listItem = listAdapter.GetView(i, null, listView);
                listItem.Measure(desiredWidth, 0);
                height += listItem.MeasuredHeight;
            }

            if (height > 0)
            {
                Android.Views.ViewGroup.LayoutParams layoutParameters = listView.LayoutParameters;
                layoutParameters.Height = height + (listView.DividerHeight * (listAdapter.Count - 1));
                listView.LayoutParameters = layoutParameters;
                listView.RequestLayout();
            }
        }
    }
}
