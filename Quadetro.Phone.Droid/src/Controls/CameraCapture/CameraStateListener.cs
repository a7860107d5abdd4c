/*
 * Reacts to camera device state changes for the parent fragment. Every callback first releases the
 * parent's open/close lock, so the lock is freed whether the open succeeded or not. An opened
 * device is stored and the preview session is created, while a disconnected or failed device is
 * closed and cleared. An error also finishes the activity.
 */
using Android.Hardware.Camera2;
using System;
using Java.Lang;

namespace Quadetro.Phone.Droid.Controls.CameraCapture
{
    public class CameraStateListener : CameraDevice.StateCallback
    {
        private readonly CameraCaptureFragment _parent;

        public CameraStateListener(CameraCaptureFragment parent)
        {
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
        }

        public override void OnOpened(CameraDevice cameraDevice)
        {
            try
            {
                _parent.CameraOpenCloseLock?.Release();
                // The device is stored before the session is created, because the session callback
                // returns early while the parent's device is null.
                _parent.CameraDevice = cameraDevice;
                _parent.CreateCameraPreviewSession();
            }
            catch
            {
                // ignored
            }
        }

        public override void OnDisconnected(CameraDevice cameraDevice)
        {
            _parent.CameraOpenCloseLock.Release();
            if (null != cameraDevice)
            {
                cameraDevice.Close();
                _parent.CameraDevice = null;
            }
        }

        public override void OnError(CameraDevice cameraDevice, CameraError error)
        {
            _parent.CameraOpenCloseLock.Release();
            if (null != cameraDevice)
            {
                cameraDevice.Close();
                _parent.CameraDevice = null;
            }

            _parent?.Activity?.Finish();
        }
    }
}
