/*
 * A grid of task photos that sizes itself to its full content height instead of staying within a
 * bounded height.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Quadetro.Phone.Droid.Controls
{
    [Register("quadetro.phone.droid.controls.TaskPhotosGridView")]
    public class TaskPhotosGridView : MvxGridView
    {
        public TaskPhotosGridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TaskPhotosGridView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs, adapter)
        {
        }

        public TaskPhotosGridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // A measure spec keeps its mode in the top two bits, so int.MaxValue >> 2 is a size
            // that still fits and lets the grid report its whole content height.
            var expandSpec = MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, MeasureSpecMode.AtMost);
            
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
