using System.Collections.Generic;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hardware.Camera2;
using Android.Hardware.Camera2.Params;
using Android.OS;
using Android.Util;
using Android.Views;
using AndroidX.Core.Content;
using Java.Util.Concurrent;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace Quadetro.Phone.Droid.Controls.CameraCapture
{
    /// <summary>
    /// Camera2 preview of the back camera on the layout's TextureView (id texture). The camera opens
    /// on resume once the surface exists and closes on pause, on a background thread of its own.
    /// Subclasses add their surfaces to the preview session in OnSurfacesLoaded. The still capture
    /// states are driven by CameraCaptureListener from the preview results.
    /// </summary>
    public abstract class CameraCaptureFragment : Fragment, TextureView.ISurfaceTextureListener
    {
        public const int STATE_PREVIEW = 0;
        public const int STATE_WAITING_LOCK = 1;
        public const int STATE_WAITING_PRECAPTURE = 2;
        public const int STATE_WAITING_NON_PRECAPTURE = 3;
        public const int STATE_PICTURE_TAKEN = 4;

        private const int RequestCameraPermissionCode = 1;
        private const string FragmentDialog = "dialog";
        private const int MaxPreviewWidth = 1920;
        private const int MaxPreviewHeight = 1080;

        private readonly CameraStateListener _stateListener;
        private HandlerThread _backgroundThread;
        private string _cameraId;
        private List<Surface> _surfaces;

        protected CameraCaptureFragment()
        {
            _stateListener = new CameraStateListener(this);
            CaptureCallback = new CameraCaptureListener(this);
        }

        protected abstract int LayoutId { get; }

        public bool FlashSupported { get; private set; }
        public CaptureRequest.Builder PreviewRequestBuilder { get; private set; }
        public CameraCaptureSession CaptureSession { get; set; }
        public Handler BackgroundHandler { get; private set; }
        public int SensorOrientation { get; private set; }
        public Size PreviewSize { get; private set; }

        /// <summary>
        /// The size of the surface on screen, in view pixels, as the texture view reported it.
        /// </summary>
        public int PreviewWidth { get; private set; }
        public int PreviewHeight { get; private set; }
        public TextureView TextureView { get; private set; }

        /// <summary>
        /// True from the first repeating preview request until the camera closes.
        /// </summary>
        public bool IsReady { get; private set; }
        public int State { get; set; } = STATE_PREVIEW;
        public CameraDevice CameraDevice { get; set; }
        public CaptureRequest PreviewRequest { get; set; }
        public CameraCaptureListener CaptureCallback { get; }

        /// <summary>
        /// Held from asking for the camera until it has opened, so closing waits for an open in
        /// progress.
        /// </summary>
        public Semaphore CameraOpenCloseLock { get; } = new Semaphore(1);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(LayoutId, container, false);
            TextureView = view.FindViewById<TextureView>(Resource.Id.texture);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            StartBackgroundThread();

            // Coming back to the screen the surface is usually still there; otherwise the camera
            // opens when the listener hears that it is.
            if (TextureView.IsAvailable)
            {
                OpenCamera(TextureView.Width, TextureView.Height);
            }
            else
            {
                TextureView.SurfaceTextureListener = this;
            }
        }

        public override void OnPause()
        {
            CloseCamera();
            StopBackgroundThread();
            base.OnPause();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // A refusal is explained, and the courier is asked again or leaves the screen; a grant
            // opens the camera on the next resume.
            if (requestCode == RequestCameraPermissionCode &&
                (grantResults.Length != 1 || grantResults[0] != Permission.Granted))
            {
                new ConfirmationDialog().Show(ChildFragmentManager, FragmentDialog);
            }
        }

        public void OnSurfaceTextureAvailable(SurfaceTexture surface, int width, int height)
        {
            OpenCamera(width, height);
        }

        public bool OnSurfaceTextureDestroyed(SurfaceTexture surface)
        {
            return true;
        }

        public void OnSurfaceTextureSizeChanged(SurfaceTexture surface, int width, int height)
        {
        }

        public void OnSurfaceTextureUpdated(SurfaceTexture surface)
        {
        }

        protected virtual void OnClosed()
        {
        }

        /// <summary>
        /// Called with the preview surface before the session is made; a subclass adds its own
        /// surfaces, and targets them from PreviewRequestBuilder to get the preview frames.
        /// </summary>
        protected virtual void OnSurfacesLoaded(List<Surface> surfaces)
        {
        }

        public void OnReady()
        {
            IsReady = true;
        }

        public void SetAutoFlash(CaptureRequest.Builder requestBuilder)
        {
            if (FlashSupported)
            {
                requestBuilder.Set(CaptureRequest.ControlAeMode, (int)ControlAEMode.OnAutoFlash);
            }
        }

        public void CreateCameraPreviewSession()
        {
            try
            {
                // The buffer takes the camera's preview size; the view scales it to fit.
                var texture = TextureView.SurfaceTexture;
                texture.SetDefaultBufferSize(PreviewSize.Width, PreviewSize.Height);
                var surface = new Surface(texture);

                PreviewRequestBuilder = CameraDevice.CreateCaptureRequest(CameraTemplate.Preview);
                PreviewRequestBuilder.AddTarget(surface);

                _surfaces = new List<Surface> { surface };
                OnSurfacesLoaded(_surfaces);

                // CameraCaptureSessionCallback starts the repeating preview once it is configured.
                CameraDevice.CreateCaptureSession(_surfaces, new CameraCaptureSessionCallback(this), null);
            }
            catch (CameraAccessException e)
            {
                e.PrintStackTrace();
            }
        }

        /// <summary>
        /// The shutter: locks the focus; CameraCaptureListener takes the picture once it holds.
        /// </summary>
        public void TakePicture()
        {
            try
            {
                PreviewRequestBuilder.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Start);
                State = STATE_WAITING_LOCK;
                CaptureSession.Capture(PreviewRequestBuilder.Build(), CaptureCallback, BackgroundHandler);
            }
            catch (CameraAccessException e)
            {
                e.PrintStackTrace();
            }
        }

        /// <summary>
        /// Takes one picture into the surfaces the subclass added (the preview surface, the first
        /// one, is left out); CameraCaptureStillPictureSessionCallback then unlocks the focus.
        /// </summary>
        public void CaptureStillPicture()
        {
            try
            {
                if (null == Activity || null == CameraDevice)
                {
                    return;
                }

                var captureBuilder = CameraDevice.CreateCaptureRequest(CameraTemplate.StillCapture);
                foreach (var surface in _surfaces.Skip(1))
                {
                    captureBuilder.AddTarget(surface);
                }

                captureBuilder.Set(CaptureRequest.ControlAfMode, (int)ControlAFMode.ContinuousPicture);
                SetAutoFlash(captureBuilder);

                CaptureSession.StopRepeating();
                CaptureSession.Capture(captureBuilder.Build(), new CameraCaptureStillPictureSessionCallback(this), null);
            }
            catch (CameraAccessException e)
            {
                e.PrintStackTrace();
            }
        }

        /// <summary>
        /// Starts metering for the exposure before the picture; CameraCaptureListener waits for it.
        /// </summary>
        public void RunPrecaptureSequence()
        {
            try
            {
                PreviewRequestBuilder.Set(CaptureRequest.ControlAePrecaptureTrigger, (int)ControlAEPrecaptureTrigger.Start);
                State = STATE_WAITING_PRECAPTURE;
                CaptureSession.Capture(PreviewRequestBuilder.Build(), CaptureCallback, BackgroundHandler);
            }
            catch (CameraAccessException e)
            {
                e.PrintStackTrace();
            }
        }

        /// <summary>
        /// Cancels the focus lock and goes back to the repeating preview.
        /// </summary>
        public void UnlockFocus()
        {
            try
            {
                PreviewRequestBuilder.Set(CaptureRequest.ControlAfTrigger, (int)ControlAFTrigger.Cancel);
                SetAutoFlash(PreviewRequestBuilder);
                CaptureSession.Capture(PreviewRequestBuilder.Build(), CaptureCallback, BackgroundHandler);

                State = STATE_PREVIEW;
                CaptureSession.SetRepeatingRequest(PreviewRequest, CaptureCallback, BackgroundHandler);
            }
            catch (CameraAccessException e)
            {
                e.PrintStackTrace();
            }
        }

        private void OpenCamera(int width, int height)
        {
            if (ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.Camera) != Permission.Granted)
            {
                RequestCameraPermission();
                return;
            }

            SetUpCameraOutputs(width, height);
            if (_cameraId == null)
            {
                return;
            }

            var manager = (CameraManager)Activity.GetSystemService(Context.CameraService);
            try
            {
                // CameraStateListener releases the lock once the device has opened.
                if (!CameraOpenCloseLock.TryAcquire(2500, TimeUnit.Milliseconds))
                {
                    throw new Java.Lang.RuntimeException("Time out waiting to lock camera opening.");
                }

                manager.OpenCamera(_cameraId, _stateListener, BackgroundHandler);
            }
            catch (CameraAccessException e)
            {
                CameraOpenCloseLock.Release();
                e.PrintStackTrace();
            }
        }

        /// <summary>
        /// Picks the first camera that does not face the user and reads its orientation, flash and
        /// preview size.
        /// </summary>
        private void SetUpCameraOutputs(int width, int height)
        {
            var manager = (CameraManager)Activity.GetSystemService(Context.CameraService);
            try
            {
                foreach (var cameraId in manager.GetCameraIdList())
                {
                    var characteristics = manager.GetCameraCharacteristics(cameraId);

                    var facing = (Java.Lang.Integer)characteristics.Get(CameraCharacteristics.LensFacing);
                    if (facing != null && facing.IntValue() == (int)LensFacing.Front)
                    {
                        continue;
                    }

                    var map = (StreamConfigurationMap)characteristics.Get(CameraCharacteristics.ScalerStreamConfigurationMap);
                    if (map == null)
                    {
                        continue;
                    }

                    SensorOrientation = ((Java.Lang.Integer)characteristics.Get(CameraCharacteristics.SensorOrientation)).IntValue();
                    PreviewWidth = width;
                    PreviewHeight = height;
                    PreviewSize = ChooseOptimalSize(map.GetOutputSizes(Java.Lang.Class.FromType(typeof(SurfaceTexture))), width, height);

                    var flashAvailable = (Java.Lang.Boolean)characteristics.Get(CameraCharacteristics.FlashInfoAvailable);
                    FlashSupported = flashAvailable != null && flashAvailable.BooleanValue();

                    _cameraId = cameraId;
                    return;
                }
            }
            catch (CameraAccessException e)
            {
                e.PrintStackTrace();
            }
        }

        /// <summary>
        /// The smallest size within 1920x1080 that covers the view, else the largest within it. A
        /// sensor turned a quarter lies across the portrait screen, so the view's sides swap.
        /// </summary>
        private Size ChooseOptimalSize(Size[] choices, int viewWidth, int viewHeight)
        {
            var swapped = SensorOrientation == 90 || SensorOrientation == 270;
            var width = swapped ? viewHeight : viewWidth;
            var height = swapped ? viewWidth : viewHeight;

            var fitting = choices
                .Where(s => s.Width <= MaxPreviewWidth && s.Height <= MaxPreviewHeight)
                .OrderBy(s => s.Width * s.Height)
                .ToList();
            if (fitting.Count == 0)
            {
                return choices[0];
            }

            return fitting.FirstOrDefault(s => s.Width >= width && s.Height >= height) ?? fitting.Last();
        }

        private void CloseCamera()
        {
            try
            {
                CameraOpenCloseLock.Acquire();
                IsReady = false;
                if (null != CaptureSession)
                {
                    CaptureSession.Close();
                    CaptureSession = null;
                }

                if (null != CameraDevice)
                {
                    CameraDevice.Close();
                    CameraDevice = null;
                }

                OnClosed();
            }
            finally
            {
                CameraOpenCloseLock.Release();
            }
        }

        private void RequestCameraPermission()
        {
            if (ShouldShowRequestPermissionRationale(Manifest.Permission.Camera))
            {
                new ConfirmationDialog().Show(ChildFragmentManager, FragmentDialog);
            }
            else
            {
                RequestPermissions(new[] { Manifest.Permission.Camera }, RequestCameraPermissionCode);
            }
        }

        private void StartBackgroundThread()
        {
            _backgroundThread = new HandlerThread("CameraBackground");
            _backgroundThread.Start();
            BackgroundHandler = new Handler(_backgroundThread.Looper);
        }

        private void StopBackgroundThread()
        {
            _backgroundThread.QuitSafely();
            try
            {
                _backgroundThread.Join();
                _backgroundThread = null;
                BackgroundHandler = null;
            }
            catch (Java.Lang.InterruptedException e)
            {
                e.PrintStackTrace();
            }
        }

        /// <summary>
        /// Says why the camera is needed. OK asks for it again for the fragment that shows this
        /// dialog as a child; Cancel leaves the screen.
        /// </summary>
        public class ConfirmationDialog : DialogFragment
        {
            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                var parent = ParentFragment;
                return new AlertDialog.Builder(Activity)
                    .SetMessage(GetString(Resource.String.request_camera_permission))
                    .SetPositiveButton(GetString(Resource.String.Ok), (sender, args) =>
                    {
                        parent.RequestPermissions(new[] { Manifest.Permission.Camera }, RequestCameraPermissionCode);
                    })
                    .SetNegativeButton(GetString(Resource.String.Cancel), (sender, args) =>
                    {
                        parent.Activity?.Finish();
                    })
                    .Create();
            }
        }
    }
}
