/*
 * Gives audible, haptic and visual feedback. PlayBeep resolves the current top activity through
 * MvvmCross, plays a tone chosen by the beep type, then vibrates. For errors it also starts
 * ApplyRedTintFlash, which fades the activity's tintOverlay view to half opacity and back, posting
 * each animation to the UI thread. Exceptions in either method are swallowed, so a failure ends
 * the feedback silently.
 */
using Quadetro.Phone.ServiceLayers.Platform;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Widget;
using MvvmCross;
using MvvmCross.Platforms.Android;
using System.Threading.Tasks;

namespace Quadetro.Phone.Droid
{
    public class BeepService : IBeepService
    {
        /// <summary>
        /// A single generator on the music stream at volume 100 is kept for the service's lifetime
        /// and reused by every regular beep.
        /// </summary>
        private readonly ToneGenerator _toneGenerator = new ToneGenerator(Stream.Music, 100);

        private const int TintAnimationDuration = 150; // حركة تظليل سريعة

        public void PlayBeep(BeepTypes beepType = BeepTypes.Regular)
        {
            try
            {
                var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                var vibrator = Vibrator.FromContext(activity);

                switch (beepType)
                {
                    case BeepTypes.Regular:
                        _toneGenerator.StartTone(Tone.PropAck, 100);
                        break;
                    case BeepTypes.Error:
                        FrequencyGenerator.PlaySound(6000, .2);
                        // Not awaited, so PlayBeep goes on to vibrate and return while the flash
                        // is still running.
                        Task.Run(async () =>
                        {
                            await ApplyRedTintFlash(activity);
                        });
                        break;
                }

                // Reached for every beep type, so a value with no case above vibrates without
                // sound.
                vibrator.Vibrate(100);
            }
            catch { }
        }

        private async Task ApplyRedTintFlash(Android.App.Activity activity)
        {
            try
            {
                var tintOverlay = activity.FindViewById<LinearLayout>(Resource.Id.tintOverlay);

                activity.RunOnUiThread(() =>
                {
                    tintOverlay?.Animate().Alpha(0.5f).SetDuration(TintAnimationDuration).Start();
                });

                // Waiting one animation duration lets the fade-in finish before the fade-out
                // starts, so the flash lasts about 300 ms.
                await Task.Delay(TintAnimationDuration);

                activity.RunOnUiThread(() =>
                {
                    tintOverlay?.Animate().Alpha(0f).SetDuration(TintAnimationDuration).Start();
                });
            }
            catch { }
        }
    }

}
