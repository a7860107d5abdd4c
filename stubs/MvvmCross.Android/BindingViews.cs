// Stand-in of MvvmCross's Android side (not served here): the bindable list views, their adapters and item views, and the recycler view.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public interface IMvxLayoutInflaterHolder
    {
        LayoutInflater LayoutInflater { get; }
    }

    internal class MvxSimpleLayoutInflaterHolder : IMvxLayoutInflaterHolder
    {
        public MvxSimpleLayoutInflaterHolder(LayoutInflater layoutInflater)
        {
            LayoutInflater = layoutInflater;
        }

        public LayoutInflater LayoutInflater { get; }
    }

    public interface IMvxAdapter : IListAdapter, ISpinnerAdapter
    {
        IEnumerable ItemsSource { get; set; }
        int ItemTemplateId { get; set; }
        object GetRawItem(int position);
    }

    public interface IMvxAdapterWithChangedEvent : IMvxAdapter
    {
        event EventHandler<NotifyCollectionChangedEventArgs> DataSetChanged;
    }

    public interface IMvxListItemView : IMvxDataConsumer
    {
    }

    /// <summary>
    /// One row per item of ItemsSource (followed through INotifyCollectionChanged): the item
    /// template inflated with the item as its data context, or with no template a text view
    /// showing the item.
    /// </summary>
    public class MvxAdapter : BaseAdapter, IMvxAdapter
    {
        private IEnumerable _itemsSource;

        /// <summary>
        /// Builds its own binding context from the context's layout inflater, where MvvmCross's
        /// MvxAdapter(Context) takes the binding context that is inflating at the time.
        /// </summary>
        public MvxAdapter(Context context)
            : this(context, new MvxAndroidBindingContext(context, new MvxSimpleLayoutInflaterHolder(LayoutInflater.From(context))))
        {
        }

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            Context = context;
            BindingContext = bindingContext;
        }

        public Context Context { get; }
        public IMvxAndroidBindingContext BindingContext { get; }
        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (ReferenceEquals(_itemsSource, value))
                    return;
                if (_itemsSource is INotifyCollectionChanged old)
                    old.CollectionChanged -= OnItemsSourceCollectionChanged;
                _itemsSource = value;
                if (value is INotifyCollectionChanged observable)
                    observable.CollectionChanged += OnItemsSourceCollectionChanged;
                NotifyDataSetChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        public override int Count => _itemsSource?.Cast<object>().Count() ?? 0;

        public object GetRawItem(int position)
        {
            return _itemsSource?.Cast<object>().ElementAtOrDefault(position);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent, ItemTemplateId);
        }

        protected virtual View GetView(int position, View convertView, ViewGroup parent, int templateId)
        {
            return GetBindableView(convertView, GetRawItem(position), parent, templateId);
        }

        /// <summary>
        /// convertView is ignored, so every call builds a new row, where MvvmCross reuses a
        /// convertView with the same template and rebinds it to the item.
        /// </summary>
        protected virtual View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            if (templateId == 0)
                return new TextView(Context) { Text = dataContext?.ToString() };

            return (View)CreateBindableView(dataContext, parent, templateId);
        }

        protected virtual IMvxListItemView CreateBindableView(object dataContext, ViewGroup parent, int templateId)
        {
            return new MvxListItemView(Context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
        }

        protected virtual void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged(e);
        }
    }

    public class MvxAdapterWithChangedEvent : MvxAdapter, IMvxAdapterWithChangedEvent
    {
        public MvxAdapterWithChangedEvent(Context context) : base(context)
        {
        }

        public event EventHandler<NotifyCollectionChangedEventArgs> DataSetChanged;

        protected override void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            base.NotifyDataSetChanged(e);
            DataSetChanged?.Invoke(this, e);
        }
    }

    /// <summary>A row: the inflated item template (its child), bound to the item.</summary>
    public class MvxListItemView : FrameLayout, IMvxListItemView, IMvxBindingContextOwner
    {
        public MvxListItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, ViewGroup parent, int templateId)
            : base(context)
        {
            TemplateId = templateId;
            BindingContext = new MvxAndroidBindingContext(context, layoutInflaterHolder, dataContext);
            AddView(((IMvxAndroidBindingContext)BindingContext).BindingInflate(templateId, parent, false));
        }

        public int TemplateId { get; }
        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }

    /// <summary>Children are the adapter's rows, rebuilt on each change of its items.</summary>
    public class MvxLinearLayout : LinearLayout
    {
        private IMvxAdapterWithChangedEvent _adapter;

        public MvxLinearLayout(Context context, IAttributeSet attrs)
            : this(context, attrs, new MvxAdapterWithChangedEvent(context))
        {
        }

        public MvxLinearLayout(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter)
            : base(context, attrs)
        {
            adapter.ItemTemplateId = MvxAttributes.ItemTemplateId(attrs);
            Adapter = adapter;
        }

        public IMvxAdapterWithChangedEvent Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null)
                    _adapter.DataSetChanged -= OnDataSetChanged;
                _adapter = value;
                if (value != null)
                    value.DataSetChanged += OnDataSetChanged;
                OnDataSetChanged(this, null);
            }
        }

        public IEnumerable ItemsSource
        {
            get => _adapter?.ItemsSource;
            set => _adapter.ItemsSource = value;
        }

        /// <summary>
        /// Every change removes and rebuilds all rows, where MvvmCross's MvxLinearLayout applies
        /// adds, removes and moves to just the rows concerned.
        /// </summary>
        private void OnDataSetChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RemoveAllViews();
            for (var i = 0; _adapter != null && i < _adapter.Count; i++)
                AddView(_adapter.GetView(i, null, this));
        }
    }

    /// <summary>
    /// There is no ItemClick or ItemLongClick command here, unlike in MvvmCross's MvxListView.
    /// </summary>
    public class MvxListView : ListView
    {
        public MvxListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Adapter = new MvxAdapter(context) { ItemTemplateId = MvxAttributes.ItemTemplateId(attrs) };
        }

        public new IMvxAdapter Adapter
        {
            get => base.Adapter as IMvxAdapter;
            set => base.Adapter = value;
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set => Adapter.ItemsSource = value;
        }
    }

    /// <summary>
    /// Unlike MvvmCross's MvxGridView, this one has no ItemsSource or ItemClick property, so items
    /// reach it only through its adapter.
    /// </summary>
    public class MvxGridView : GridView
    {
        public MvxGridView(Context context, IAttributeSet attrs)
            : this(context, attrs, new MvxAdapter(context))
        {
        }

        public MvxGridView(Context context, IAttributeSet attrs, IMvxAdapter adapter)
            : base(context, attrs)
        {
            adapter.ItemTemplateId = MvxAttributes.ItemTemplateId(attrs);
            Adapter = adapter;
        }

        protected MvxGridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new IMvxAdapter Adapter
        {
            get => base.Adapter as IMvxAdapter;
            set => base.Adapter = value;
        }
    }

    public class MvxAppCompatSpinner : Spinner
    {
        public MvxAppCompatSpinner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Adapter = new MvxAdapter(context) { ItemTemplateId = MvxAttributes.ItemTemplateId(attrs) };
        }

        public new IMvxAdapter Adapter
        {
            get => base.Adapter as IMvxAdapter;
            set => base.Adapter = value;
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set => Adapter.ItemsSource = value;
        }
    }

    internal static class MvxAttributes
    {
        /// <summary>The layout named by the view's MvxItemTemplate attribute, or 0.</summary>
        public static int ItemTemplateId(IAttributeSet attrs)
        {
            return attrs?.GetAttributeResourceValue(null, "MvxItemTemplate", 0) ?? 0;
        }
    }
}

namespace MvvmCross.DroidX.RecyclerView
{
    /// <summary>
    /// Only the constructor is kept, with no adapter, ItemsSource, ItemTemplateId or ItemClick, all
    /// of which MvvmCross's MvxRecyclerView has, so nothing here fills it with items.
    /// </summary>
    public class MvxRecyclerView : global::AndroidX.RecyclerView.Widget.RecyclerView
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
