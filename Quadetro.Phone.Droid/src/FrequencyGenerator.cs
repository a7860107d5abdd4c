using System;
using Android.Media;
using System.Threading.Tasks;

namespace Quadetro.Phone.Droid
{


    #pragma warning disable CA2000 // Dispose objects before losing scope





    public static class FrequencyGenerator
    {

        // SampleRate, in samples per second - i.e. samples per second per channel. A sample for a mono sound is a single sample.
        // for stereo, To make a frame, add a sample for the left channel to a sample for the right channel.
        // SampleRate indicates the aggregate number of samples per second. so 44100 would be samples per second. (22050 per second per ear)
        // Common industry standard rates are 44.1kHz and 48kHz.
        const int SampleRate = 8000;

        /// <summary>
        /// Plays a mono 16-bit PCM sine tone at SampleRate, by default 5700 Hz for 0.2 s.
        /// </summary>
        public static void PlaySound(double freqOfTone = 5700, double durationSeconds = .2)
        {
            byte[] generatedSound = GenerateTone(freqOfTone, durationSeconds );
            PlaySound(generatedSound, durationSeconds);
        }

        static byte[] GenerateTone(double freqOfTone, double durationSeconds)
        {
            // Truncates to whole samples, e.g. 0.2 s * 8000 = 1600 samples, which gives a
            // 3200-byte buffer.
            int numberOfSamples = (int)Math.Floor( durationSeconds * SampleRate);

            // Create double [samples], each element is 1 sample - which is one forwards, or backwards motion of a speaker cone - i.e. pressure wave.
            double[] samples = new double[ numberOfSamples ];

            // Create byte [2*samples].
            // Every two bytes is a sample - why? Because we are using 16 bit encoding, i.e. our frequency will span from -32,768 to +32,768,
            // and so will do our wave's amplitdues.
            // c# short = 16 bit, and you can see below, that we are bit shifting 8 bits at a time twice, when later building our sound file.
            byte[] generatedSound = new byte[2 * numberOfSamples];

            // SampleRate / frequency - ex:2370 hz.  8000/2370 = 3.3755 samples per second pass / cycle time.
            // sample will just be sin of 8000 / 2370 * our sampling rate.
            for (int i = 0; i < numberOfSamples; i++)
                samples[i] = Math.Sin( Math.PI * 2 * i / ( SampleRate / freqOfTone ) );

            int idx = 0;
            // convert to 16 bit pcm sound array
            // assumes the sample buffer is normalised.
            foreach (double dVal in samples)
            {
                // scale to maximum amplitude
                short val = (short)((dVal) * 32767);
                // in 16 bit wav PCM, first byte is the low order byte - so bit shift by 8 bits - (which is how you get 32,768).
                generatedSound[idx++] = (byte)(val & 0x00ff);
                // Then, do another 8 bit bit shift - which is the high order.
                generatedSound[idx++] = (byte)((val & 0xff00) >> 8);
            }
            return generatedSound;
        }

        static void PlaySound(byte[] generatedSound, double durationSeconds)
        {
            // In Static mode the buffer size is the whole tone in bytes, and the data must be
            // written before Play.
            var track = new AudioTrack(
                    // Stream type
                    global::Android.Media.Stream.Music,
                    // Sampling rate
                    SampleRate,
                    // Channel config, we use Mono.
                    ChannelOut.Mono,
                    // Encoding - we use 16 bit - in c#, short is bit, so we have 16 bit.
                    // Therefore sample needs to be in bytes, so that Android knows how to parse it.
                    Android.Media.Encoding.Pcm16bit,
                    // generated sound bytes.Length = double samples. The number of samples, in bytes.
                    generatedSound.Length,
                    // sound model
                    AudioTrackMode.Static
            );

            track.SetNotificationMarkerPosition(generatedSound.Length);

            track.MarkerReached += (s, e) =>
            {
                track.Release();
            };

            // writes data into the internal buffer.
            track.Write(generatedSound, 0, generatedSound.Length);

            // Play the audio track.
            track.Play();

            // Dealy the release to allow the sound to complete.
            DelayReleaseTrack( track, durationSeconds );
        }

        /// <summary>
        /// Waits 10% longer than the tone, e.g. 0.2 s gives 220 ms, so playback has ended before
        /// release.
        /// </summary>
        static async void DelayReleaseTrack( AudioTrack track, double duration)
        {
            await Task.Delay( (int)(duration * 1100) );
            track.Release();
        }
    }

    #pragma warning restore CA2000 // Dispose objects before losing scope
}
