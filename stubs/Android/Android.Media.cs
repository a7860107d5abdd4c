// Stand-in of Android.Media (Android host not available here): no speaker, so sounds are silent; image readers get what the stand-in camera delivers to their surface.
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
        /// <summary>
        /// Always 0 in this stub, unlike Android, which gives the stream's current volume index.
        /// </summary>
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

        public event EventHandler Completion;

        /// <summary>Nothing is played here, so playback completes at once.</summary>
        public void Start()
        {
            Completion?.Invoke(this, EventArgs.Empty);
        }

        public void Release()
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

    /// <summary>Holds the images a camera delivers to its surface until the app acquires them; the listener hears of each through its handler.</summary>
    public class ImageReader : Java.Lang.Object
    {
        readonly System.Collections.Concurrent.ConcurrentQueue<Image> _images = new System.Collections.Concurrent.ConcurrentQueue<Image>();
        readonly int _width;
        readonly int _height;
        IOnImageAvailableListener _listener;
        Handler _handler;

        ImageReader(int width, int height, ImageFormatType format)
        {
            _width = width;
            _height = height;
            Format = format;
            Surface = new Surface { Reader = this };
        }

        /// <summary>
        /// maxImages is ignored, so the queue grows without bound; on Android, acquiring more than
        /// maxImages images at once throws IllegalStateException.
        /// </summary>
        public static ImageReader NewInstance(int width, int height, ImageFormatType format, int maxImages) => new ImageReader(width, height, format);
        public Surface Surface { get; }
        internal ImageFormatType Format { get; }
        public Image AcquireNextImage() => _images.TryDequeue(out var image) ? image : null;

        public void SetOnImageAvailableListener(IOnImageAvailableListener listener, Handler handler)
        {
            _listener = listener;
            _handler = handler;
        }

        public void Close()
        {
        }

        /// <summary>A frame the camera wrote to the surface.</summary>
        internal void Deliver(byte[] data)
        {
            _images.Enqueue(new Image(_width, _height, data));
            var listener = _listener;
            if (listener != null)
            {
                (_handler ?? new Handler()).Post(() => listener.OnImageAvailable(this));
            }
        }

        public interface IOnImageAvailableListener : Android.Runtime.IJavaObject
        {
            void OnImageAvailable(ImageReader reader);
        }
    }

    /// <summary>One plane holding the whole frame (for a JPEG, the encoded file).</summary>
    public class Image : Java.Lang.Object
    {
        readonly byte[] _data;

        internal Image(int width, int height, byte[] data)
        {
            Width = width;
            Height = height;
            _data = data;
        }

        public int Width { get; }
        public int Height { get; }
        public Plane[] GetPlanes() => new[] { new Plane(_data) { RowStride = Width } };

        public void Close()
        {
        }

        public class Plane : Java.Lang.Object
        {
            internal Plane(byte[] data)
            {
                Buffer = new Java.Nio.ByteBuffer(data);
            }

            public Java.Nio.ByteBuffer Buffer { get; }
            public int RowStride { get; internal set; }
        }
    }
}
