/*
 * Runs the autofocus and auto-exposure steps that come before a still picture, checking each
 * partial and completed capture result against the parent fragment's State. When focus is locked
 * and exposure has converged or is unreported, it sets the picture-taken state and calls
 * CaptureStillPicture. Otherwise it starts the precapture sequence and then waits for exposure to
 * enter precapture and leave it again. Any other State matches no case, so ordinary preview
 * results do nothing.
 */
using Android.Hardware.Camera2;
using System;

namespace Quadetro.Phone.Droid.Controls.CameraCapture
{
    public class CameraCaptureListener : CameraCaptureSession.CaptureCallback
    {
        private readonly CameraCaptureFragment _parent;

        public CameraCaptureListener(CameraCaptureFragment parent)
        {
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
        }

        public override void OnCaptureCompleted(
            CameraCaptureSession session,
            CaptureRequest request,
            TotalCaptureResult result)
        {
            Process(result);
        }

        public override void OnCaptureProgressed(
            CameraCaptureSession session,
            CaptureRequest request,
            CaptureResult partialResult)
        {
            // Partial results go through the same checks, so the capture can start from whichever
            // result arrives first.
            Process(partialResult);
        }

        private void Process(CaptureResult result)
        {
            switch (_parent.State)
            {
                case CameraCaptureFragment.STATE_WAITING_LOCK:
                    {
                        var afState = (Java.Lang.Integer)result.Get(CaptureResult.ControlAfState);
                        // A null focus state means the result carries no autofocus state, so the
                        // picture is taken without waiting.
                        if (null == afState)
                        {
                            // The state changes before CaptureStillPicture, so later results no
                            // longer match any case and cannot start a second capture.
                            _parent.State = CameraCaptureFragment.STATE_PICTURE_TAKEN;
                            _parent.CaptureStillPicture();
                        }
                        else if (((int)ControlAFState.FocusedLocked) == afState.IntValue() ||
                                 ((int)ControlAFState.NotFocusedLocked) == afState.IntValue())
                        {
                            var aeState = (Java.Lang.Integer)result.Get(CaptureResult.ControlAeState);
                            // Focus is locked at this point. A missing or converged exposure state
                            // allows an immediate capture; any other exposure state needs
                            // precapture metering first.
                            if (null == aeState || aeState.IntValue() ==
                                    (int)ControlAEState.Converged)
                            {
                                _parent.State =
                                    CameraCaptureFragment.STATE_PICTURE_TAKEN;
                                _parent.CaptureStillPicture();
                            }
                            else
                            {
                                _parent.RunPrecaptureSequence();
                            }
                        }

                        break;
                    }
                case CameraCaptureFragment.STATE_WAITING_PRECAPTURE:
                    {
                        // CONTROL_AE_STATE can be null on some devices
                        var aeState = (Java.Lang.Integer)result.Get(CaptureResult.ControlAeState);
                        // Either precapture or flash-required counts as the sequence having
                        // started. Other states keep waiting.
                        if (null == aeState ||
                            (int)ControlAEState.Precapture == aeState.IntValue() || (int)ControlAEState.FlashRequired == aeState.IntValue())
                        {
                            _parent.State = CameraCaptureFragment.STATE_WAITING_NON_PRECAPTURE;
                        }

                        break;
                    }
                case CameraCaptureFragment.STATE_WAITING_NON_PRECAPTURE:
                    {
                        var aeState = (Java.Lang.Integer)result.Get(CaptureResult.ControlAeState);
                        // Any state other than precapture, including null, ends the wait and takes
                        // the picture.
                        if (null == aeState || aeState.IntValue() != (int)ControlAEState.Precapture)
                        {
                            _parent.State = CameraCaptureFragment.STATE_PICTURE_TAKEN;
                            _parent.CaptureStillPicture();
                        }

                        break;
                    }
            }
        }
    }
}
