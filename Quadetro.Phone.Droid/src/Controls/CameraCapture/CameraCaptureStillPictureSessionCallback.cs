/*
 * Used as the callback of a still capture: when that capture completes, it calls the parent
 * fragment's UnlockFocus. Progress and failure are not handled here.
 */
using System;
using Android.Graphics;
using Android.Hardware.Camera2;
using Android.OS;
using Java.Lang;

namespace Quadetro.Phone.Droid.Controls.CameraCapture
{
    public class CameraCaptureStillPictureSessionCallback : CameraCaptureSession.CaptureCallback
    {
        private static readonly string TAG = "CameraCaptureStillPictureSessionCallback";
        private readonly CameraCaptureFragment _parent;

        public CameraCaptureStillPictureSessionCallback(CameraCaptureFragment parent)
        {
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
        }

        public override void OnCaptureCompleted(
            CameraCaptureSession session,
            CaptureRequest request,
            TotalCaptureResult result)
        {
            _parent.UnlockFocus();
        }
    }
}
