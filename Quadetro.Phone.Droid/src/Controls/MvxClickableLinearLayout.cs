/*
 * LinearLayout for MvvmCross item templates whose rows forward taps to a bindable ItemClick
 * command. The nested adapter registers itself as click listener on each view it creates and
 * reports a tapped data consumer's DataContext; the layout wires the adapter's OnItemClick to its
 * own handler, which runs the command only when CanExecute allows.
 */
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Quadetro.Phone.Droid.Controls
{
    [Register("quadetro.phone.droid.controls.MvxClickableLinearLayout")]
    public class MvxClickableLinearLayout : MvxLinearLayout
    {
        public MvxClickableLinearLayout(Context context, IAttributeSet attrs) 
            : this(context, attrs, new MvxClickableLinearLayoutAdapter(context))
        {
        }

        public MvxClickableLinearLayout(Context context, IAttributeSet attrs, MvxClickableLinearLayoutAdapter adapter) 
            : base(context, attrs, adapter)
        {
            if (Adapter is MvxClickableLinearLayoutAdapter mvxTouchableLinearLayoutAdapter)
                mvxTouchableLinearLayoutAdapter.OnItemClick = OnItemClick;
        }

        public ICommand ItemClick { get; set; }

        public void OnItemClick(object item)
        {
            // A missing command or a false CanExecute drops the click.
            if (ItemClick != null && ItemClick.CanExecute(item))
                ItemClick.Execute(item);
        }

        public class MvxClickableLinearLayoutAdapter : MvxAdapterWithChangedEvent, View.IOnClickListener
        {
            public ItemClickDelegate OnItemClick;
            public delegate void ItemClickDelegate(object item);
           

            public MvxClickableLinearLayoutAdapter(Context context)
                : base(context)
            {
            }

            public void OnClick(View view)
            {
                if (view is IMvxDataConsumer consumer)
                {
                    // The reported item is the row template's DataContext, the bound list element
                    // for that row.
                    OnItemClick?.Invoke(consumer.DataContext);                
                }
            }

            protected override View GetView(int position, View convertView, ViewGroup parent, int templateId)
            {
                var view = base.GetView(position, convertView, parent, templateId);
                // Set on every returned view, including recycled ones, so each row reports its
                // clicks.
                view.SetOnClickListener(this);
                return view;
            }
        }
    }
}
