/*
 * Hosts a camera preview used to take one photo. The constructor opens and configures the default
 * camera, the surface callbacks attach, restart and release the preview, a touch starts autofocus,
 * and TakePhoto captures a picture that PictureCallback turns into JPEG bytes for the supplied
 * callback. IsCameraReady, the focusing flag and TakingPhoto are shared between these paths and
 * gate both touches and capture. The camera opens before the surface exists, so the preview starts
 * only when SurfaceCreated runs, and after SurfaceDestroyed releases the camera the next
 * SurfaceCreated reopens it.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Hardware;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Java.IO;

using MvvmCross;
using Quadetro.Phone.ServiceLayers.Platform;
using Camera = Android.Hardware.Camera;

namespace Quadetro.Phone.Droid.Controls
{
    sealed class CameraPreviewView : ViewGroup,
        ISurfaceHolderCallback, Android.Hardware.Camera.IPreviewCallback
    {
        public bool IsCameraReady { get; private set; }
        public bool TakingPhoto { get; private set; }

        Camera _camera;
        Camera.Size _cameraPreviewSize;
        SurfaceView _childSurfaceView;
        /// <summary>
        /// Pool of preview callback buffers, filled with NUM_BUFFERS arrays by _setupCamera and
        /// kept across reopenings once full.
        /// </summary>
        List<byte[]> _buffers = new List<byte[]>(4);
        Action<byte[]> _takePhotoCallback;
        Action _cameraReadyCallback;

        /// <summary>
        /// Set when a touch starts autofocus and cleared by OnAutoFocus through AutoFocusCallback,
        /// so only one autofocus request is outstanding at a time.
        /// </summary>
        bool _isFocusing;
        const int NUM_BUFFERS = 3;
        readonly Android.Hardware.Camera.IAutoFocusCallback _onAutoFocusCallback;

        public CameraPreviewView(Context context, Action<byte[]> takePhotoCallback, Action cameraReadyCallback = null) : base(context)
        {
            _childSurfaceView = new SurfaceView(context);
            AddView(_childSurfaceView);
            _childSurfaceView.Holder.AddCallback(this);
            _takePhotoCallback = takePhotoCallback;
            _cameraReadyCallback = cameraReadyCallback;

            _onAutoFocusCallback = new AutoFocusCallback(OnAutoFocus);

            _setupCamera();
        }

        /// <summary>
        /// Opens the default camera, sets autofocus, automatic flash and a rotation of 90 degrees
        /// for captured pictures, records the preview size used by OnLayout and by buffer sizing,
        /// registers the buffers, then marks the view ready and raises the ready callback. On any
        /// failure IsCameraReady stays false and an error is shown through the resolved message box
        /// service, so touches and TakePhoto then do nothing.
        /// </summary>
        private void _setupCamera()
        {
            try
            {
                _camera = Camera.Open();

                var parameters = _camera.GetParameters();
                parameters.FocusMode = Camera.Parameters.FocusModeAuto;
                parameters.FlashMode = Android.Hardware.Camera.Parameters.FlashModeAuto;
                parameters.SetRotation(90);

                _cameraPreviewSize = parameters.PreviewSize;
                _camera.SetParameters(parameters);

                Focusable = true;
                FocusableInTouchMode = true;

                int bitsPerPixel = Android.Graphics.ImageFormat.GetBitsPerPixel(parameters.PreviewFormat);
                // Bytes per frame are width × height × bits per pixel / 8; for example a 640×480
                // preview at 12 bits per pixel gives 460800 bytes.
                int sizeInBytes = (int)((_cameraPreviewSize.Width * _cameraPreviewSize.Height) * (bitsPerPixel / 8d));
                if (_buffers.Count < NUM_BUFFERS)
                {
                    _buffers.Clear();
                    for (int i = 0; i < NUM_BUFFERS; i++)
                    {
                        byte[] buffer = new byte[sizeInBytes];
                        _buffers.Add(buffer);
                    }
                }

                foreach (byte[] buffer in _buffers)
                    _camera.AddCallbackBuffer(buffer);

                IsCameraReady = true;

                // Raised on every successful setup, including when SurfaceCreated reopens the
                // camera after the surface was destroyed.
                _cameraReadyCallback?.Invoke();
            }
            catch (Exception)
            {
                Mvx.Resolve<IMessageBoxService>().ShowError("Failed to load camera", "Camera resources cannot be accessed, please try to reset the device", null);
            }
        }

        public void TakePhoto()
        {
            // Guards against double taps; TakingPhoto is reset only when starting the capture
            // fails, so only one photo can be taken per instance.
            if (TakingPhoto || !IsCameraReady)
                return;

            try
            {
                TakingPhoto = true;
                // Any autofocus still running is cancelled before capture; no raw-data callback is
                // passed, only the shutter callback for the sound and the JPEG callback.
                _camera.CancelAutoFocus();
                _camera.TakePicture(
                    new ShutterCallback(), 
                    null, 
                    new PictureCallback(Resources, _takePhotoCallback)
                );
            }
            catch (Exception)
            {
                TakingPhoto = false;
                Mvx.Resolve<IMessageBoxService>().ShowError("Failed to load camera", "Camera resources cannot be accessed, please try to reset the device", null);
            }
        }

        void OnAutoFocus()
        {
            _isFocusing = false;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Autofocus starts only on a finger press, and only while the camera is ready, no
            // focus is in progress and no photo is being taken.
            if (!_isFocusing && 
                !TakingPhoto && 
                e.Action == MotionEventActions.Down && 
                IsCameraReady)

            {
                _isFocusing = true;
                _camera?.AutoFocus(_onAutoFocusCallback);
            }

            return base.OnTouchEvent(e);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            if (changed)
            {
                var width = r - l;
                var height = b - t;

                // With no preview size, because the camera failed to open, the surface fills the
                // whole view.
                if (_cameraPreviewSize == null)
                {
                    _childSurfaceView.Layout(l, t, r, b);
                    return;
                }
                // The surface's bottom edge is the view width times the preview aspect ratio; a
                // 640×480 preview (ratio 1.333) in a 1080-pixel-wide view gives 1440.
                var ratio = (float)_cameraPreviewSize.Width / (float)_cameraPreviewSize.Height;
                var actualHeight = (width * ratio);
                _childSurfaceView.Layout(l, t, r, (int)actualHeight);
            }
        }

        public void SurfaceChanged(ISurfaceHolder holder, Format format, int width, int height)
        {
            if (_childSurfaceView != null && _camera != null)
            {
                try
                {
                    // The preview is stopped, ignoring any error, so that SurfaceCreated can
                    // reattach the holder and start it again.
                    _camera.StopPreview();
                }
                catch
                {

                }
                SurfaceCreated(_childSurfaceView.Holder);
            }
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            try
            {
                if (_camera == null)
                    _setupCamera();

                var info = new Android.Hardware.Camera.CameraInfo();
                Android.Hardware.Camera.GetCameraInfo(0, info);
                // The display orientation comes from camera 0's sensor orientation; any error
                // while starting the preview is swallowed and the preview stays blank.
                _camera.SetDisplayOrientation(info.Orientation);

                _camera.SetPreviewDisplay(_childSurfaceView.Holder);
                _camera.SetPreviewCallbackWithBuffer(this);
                _camera.StartPreview();
            }
            catch (Exception)
            {
                
            }
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            try
            {
                // The field is cleared after release so that SurfaceCreated knows to reopen the
                // camera.
                _camera?.StopPreview();
                _camera?.Release();
                _camera = null;
            }
            catch (Exception)
            {
            }
        }

        public void OnPreviewFrame(byte[] data, Camera camera)
        {

        }
    }
}
