/*
 * Binds a colour to a CardView's background. Each incoming value is cast to an Android Color and
 * rebuilt from its red, green and blue channels only, so the card always gets a fully opaque
 * colour.
 */
using System;
using AndroidX.CardView.Widget;
using Android.Graphics;
using MvvmCross.Platforms.Android.Binding.Target;


namespace Quadetro.Phone.Droid.Bindings
{
    internal class CardBackgroundColorMvxTargetBinding : MvxAndroidTargetBinding
    {
        public override Type TargetType => typeof(CardView);

        public CardBackgroundColorMvxTargetBinding(CardView target) : base(target)
        {
        }

        protected override void SetValueImpl(object target, object value)
        {
            Color mvxColorValue = (Color)value;

            var mvxNativeColorValue = new Color(mvxColorValue.R, mvxColorValue.G,
mvxColorValue.B);

            ((CardView)this.Target).SetBackgroundColor(mvxNativeColorValue);
        }
    }
}
