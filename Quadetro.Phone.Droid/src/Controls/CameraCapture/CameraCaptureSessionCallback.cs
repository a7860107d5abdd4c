/*
 * Completes preview setup once the capture session is configured. The session is stored on the
 * parent, continuous-picture autofocus and the parent's flash setting are applied to the preview
 * builder, and the built request is repeated with the parent's capture callback on its background
 * handler. OnReady is called last, so a camera exception that is caught and printed means the
 * parent never becomes ready.
 */
using Android.Hardware.Camera2;
using System;
using Java.Lang;

namespace Quadetro.Phone.Droid.Controls.CameraCapture
{
    public class CameraCaptureSessionCallback : CameraCaptureSession.StateCallback
    {
        private readonly CameraCaptureFragment _parent;

        public CameraCaptureSessionCallback(CameraCaptureFragment parent)
        {
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
        }

        public override void OnConfigureFailed(CameraCaptureSession session)
        {
        }

        public override void OnConfigured(CameraCaptureSession session)
        {
            // If the parent's device was cleared before configuration finished, the session is
            // ignored.
            if (null == _parent || null == _parent.CameraDevice)
                return;

            try
            {
                _parent.CaptureSession = session;

                _parent.PreviewRequestBuilder?.Set(
                    CaptureRequest.ControlAfMode,
                    (int)ControlAFMode.ContinuousPicture);

                _parent.SetAutoFlash(_parent.PreviewRequestBuilder);

                _parent.PreviewRequest = _parent.PreviewRequestBuilder.Build();

                _parent.CaptureSession.SetRepeatingRequest(
                    _parent.PreviewRequest, _parent.CaptureCallback, _parent.BackgroundHandler);
                _parent.OnReady();
            }
            catch (CameraAccessException e)
            {
                e.PrintStackTrace();
            }
            catch (IllegalStateException e)
            {
                e.PrintStackTrace();
            } catch (Java.Lang.Exception e)
            {
                e.PrintStackTrace();
            }
        }
    }
}
