// Stand-in of Android.Media (Android host not available here): no speaker and no image source, so sounds are silent and readers get no images.
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;

namespace Android.Media
{
    public enum Stream
    {
        Music = 3,
        Notification = 5
    }

    public enum Tone
    {
        PropAck = 25
    }

    public enum ChannelOut
    {
        Mono = 4
    }

    public enum Encoding
    {
        Pcm16bit = 2
    }

    public enum AudioTrackMode
    {
        Static = 0
    }

    public class AudioManager : Java.Lang.Object
    {
        public int GetStreamVolume(Stream streamType) => 0;
    }

    public class ToneGenerator : Java.Lang.Object
    {
        public ToneGenerator(Stream streamType, int volume)
        {
        }

        public bool StartTone(Tone toneType, int durationMs) => true;
    }

    public class MediaPlayer : Java.Lang.Object
    {
        public static MediaPlayer Create(Context context, Android.Net.Uri uri) => new MediaPlayer();

        public void Start()
        {
        }
    }

    public class AudioTrack : Java.Lang.Object
    {
        public AudioTrack(Stream streamType, int sampleRateInHz, ChannelOut channelConfig, Encoding audioFormat, int bufferSizeInBytes, AudioTrackMode mode)
        {
        }

        public event EventHandler<MarkerReachedEventArgs> MarkerReached;

        public int SetNotificationMarkerPosition(int markerInFrames) => 0;
        public int Write(byte[] audioData, int offsetInBytes, int sizeInBytes) => sizeInBytes;

        public void Play()
        {
        }

        public void Release()
        {
        }

        public class MarkerReachedEventArgs : EventArgs
        {
        }
    }

    public class ImageReader : Java.Lang.Object
    {
        public static ImageReader NewInstance(int width, int height, ImageFormatType format, int maxImages) => new ImageReader();
        public Surface Surface { get; } = new Surface();
        public Image AcquireNextImage() => null;

        public void SetOnImageAvailableListener(IOnImageAvailableListener listener, Handler handler)
        {
        }

        public void Close()
        {
        }

        public interface IOnImageAvailableListener : Android.Runtime.IJavaObject
        {
        }
    }

    public class Image : Java.Lang.Object
    {
        public int Width { get; }
        public int Height { get; }
        public Plane[] GetPlanes() => new Plane[0];

        public void Close()
        {
        }

        public class Plane : Java.Lang.Object
        {
            public Java.Nio.ByteBuffer Buffer { get; } = new Java.Nio.ByteBuffer(new byte[0]);
        }
    }
}
