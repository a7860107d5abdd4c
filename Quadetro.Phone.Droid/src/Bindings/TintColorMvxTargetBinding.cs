/*
 * Tints an ImageButton through SetColorFilter. The incoming Color is rebuilt from its red, green
 * and blue channels only, so the filter colour is always fully opaque.
 */
using System;
using Android.Graphics;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Quadetro.Phone.Droid.Bindings
{
    public class TintColorMvxTargetBinding : MvxAndroidTargetBinding
    {
        public override Type TargetType => typeof(ImageButton);

        public TintColorMvxTargetBinding(ImageButton target) : base(target)
        {
        }

        protected override void SetValueImpl(object target, object value)
        {
            Color cross3ColorValue = (Color)value;

            var nativeColorValue = new Color(cross3ColorValue.R, cross3ColorValue.G, cross3ColorValue.B);

            ((ImageButton)this.Target).SetColorFilter(nativeColorValue);
        }


    }
}
