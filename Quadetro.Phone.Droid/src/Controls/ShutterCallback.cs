/*
 * Plays the system camera click sound when the shutter fires, but only if the notification stream
 * volume is above zero.
 */
using Android.Hardware;
using Android.Media;
using Android.Net;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Java.Lang;

namespace Quadetro.Phone.Droid.Controls
{
    public class ShutterCallback : Object, Android.Hardware.Camera.IShutterCallback
    {
        public void OnShutter()
        {
            var context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

            var audioManager = (AudioManager)context.GetSystemService(Android.Content.Context.AudioService);
            int VolumeControlStream = audioManager.GetStreamVolume(Stream.Notification);

            if (VolumeControlStream != 0)
            {
                var mp = MediaPlayer.Create(context, Uri.Parse("file:///system/media/audio/ui/camera_click.ogg"));
                // Create can return null, so the player is released after playback only when it
                // was created.
                if (mp != null) mp.Completion += (sender, e) => mp.Release();
                mp?.Start();
            }
        }
    }
}
