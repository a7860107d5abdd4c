/*
 * Adapts a plain Action to the Android camera autofocus callback, invoking it once per autofocus
 * completion whether or not focusing succeeded and ignoring the camera argument.
 */
using System;
using Android.Hardware;
using Android.Runtime;
using Java.Lang;

namespace Quadetro.Phone.Droid.Controls
{
    public class AutoFocusCallback : Java.Lang.Object, Android.Hardware.Camera.IAutoFocusCallback
    {
        private Action _finishedFocusCallback;

        public AutoFocusCallback(Action finishedFocusCallback)
        {
            _finishedFocusCallback = finishedFocusCallback;
        }

        public void OnAutoFocus(bool success, Camera camera)
        {
            _finishedFocusCallback?.Invoke();
        }
    }
}
