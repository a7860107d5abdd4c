/*
 * Provides a bindable MvvmCross linear layout, registered under a Java name, that fills itself
 * through a private adapter. For each StartedTaskViewModel whose Location is not blank, the
 * adapter keeps a LiteMapViewHolder in the row view's Tag. The holder and its map are created once
 * per row view and reused after that. The location is stored on the MapView's Tag, and the map is
 * moved to it at once if the map is already available.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Droid.Support;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Quadetro.Phone.Droid.Views.MyRoute
{
    /// <summary>
    /// The registered Java class name is what layout XML uses to reference this view.
    /// </summary>
    [Register("quadetro.phone.droid.views.myroute.StartedTasksLinearLayout")]
    public class StartedTasksLinearLayout : MvxLinearLayout
    {
        public StartedTasksLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs, new StartedTasksAdapter(context))
        {
        }

        private class StartedTasksAdapter : MvxAdapterWithChangedEvent
        {
            public StartedTasksAdapter(Context context) : base(context)
            {
            }

            protected override IMvxListItemView CreateBindableView(
                object dataContext,
                ViewGroup parent,
                int templateId)
            {
                return new StartedTaskListItemView(Context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
            }

            protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
            {
                // Every item must be a StartedTaskViewModel, or this cast throws.
                var viewModel = (StartedTaskViewModel)dataContext;

                var location = viewModel.Location;

                // The base adapter binds the row to this item, reusing convertView or inflating a new row.
                var bindableView = base.GetBindableView(convertView, dataContext, parent, templateId);
                if (bindableView != null && !string.IsNullOrWhiteSpace(location))
                {

                    LiteMapViewHolder mapHolder;
                    // A missing Tag, or a Tag holding some other object, gets a fresh holder whose
                    // map view is initialized once.
                    if (bindableView.Tag == null)
                    {
                        var mapView = bindableView.FindViewById<MapView>(Resource.Id.map);
                        mapHolder = new LiteMapViewHolder(mapView);
                        bindableView.Tag = mapHolder;
                        mapHolder.InitializeMapView();
                    }
                    else if (!(bindableView.Tag is LiteMapViewHolder))
                    {
                        var mapView = bindableView.FindViewById<MapView>(Resource.Id.map);
                        mapHolder = new LiteMapViewHolder(mapView);
                        bindableView.Tag = mapHolder;
                        mapHolder.InitializeMapView();
                    }
                    else
                    {
                        // A recycled row keeps its existing holder, so the map is not initialized
                        // again.
                        mapHolder = (LiteMapViewHolder)bindableView.Tag;
                    }
                    // The location rides on the MapView's Tag, so it follows the view when the row
                    // is reused.
                    mapHolder.MapView.Tag = location;

                    if (mapHolder.Map != null)
                    {
                        LiteMapViewHolder.SetMapLocation(mapHolder.Map, location);
                    }

                    return bindableView;
                }

                // Rows without a location, or with a null view, call the base adapter a second
                // time and get no map handling.
                return base.GetBindableView(convertView, dataContext, parent, templateId);
            }
        }

        /// <summary>
        /// Adds nothing to MvxListItemView.
        /// </summary>
        private class StartedTaskListItemView : MvxListItemView
        {
            public StartedTaskListItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, ViewGroup parent, int templateId) : base(context, layoutInflaterHolder, dataContext, parent, templateId)
            {
            }
        }
    }
}
