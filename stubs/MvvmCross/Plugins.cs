// Stand-in for MvvmCross (not served here): the File, Location and Color plugins and value converter bases.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MvvmCross.Converters;
using MvvmCross.Exceptions;

namespace MvvmCross.Plugin.File
{
    /// <summary>
    /// Only these members are declared here; MvvmCross's IMvxFileStore also has text reads and
    /// writes, moves and folder checks.
    /// </summary>
    public interface IMvxFileStore
    {
        bool Exists(string path);
        void DeleteFile(string path);
        void EnsureFolderExists(string folderPath);
        IEnumerable<string> GetFilesIn(string folderPath);
        string PathCombine(string items0, string items1);
        string NativePath(string path);
        Stream OpenRead(string path);
        Stream OpenWrite(string path);
        bool TryReadBinaryFile(string path, out byte[] contents);
        void WriteFile(string path, IEnumerable<byte> contents);
    }

    /// <summary>
    /// Real files; relative paths are under the root folder, absolute ones (as GetFilesIn and
    /// NativePath return) are used as they are.
    /// </summary>
    public class MvxFileStore : IMvxFileStore
    {
        private readonly string _rootFolder;

        public MvxFileStore(string rootFolder)
        {
            _rootFolder = rootFolder;
            Directory.CreateDirectory(rootFolder);
        }

        public bool Exists(string path)
        {
            return System.IO.File.Exists(NativePath(path));
        }

        public void DeleteFile(string path)
        {
            System.IO.File.Delete(NativePath(path));
        }

        public void EnsureFolderExists(string folderPath)
        {
            Directory.CreateDirectory(NativePath(folderPath));
        }

        public IEnumerable<string> GetFilesIn(string folderPath)
        {
            return Directory.GetFiles(NativePath(folderPath));
        }

        public string PathCombine(string items0, string items1)
        {
            return Path.Combine(items0, items1);
        }

        public string NativePath(string path)
        {
            return Path.Combine(_rootFolder, path);
        }

        public Stream OpenRead(string path)
        {
            return System.IO.File.OpenRead(NativePath(path));
        }

        /// <summary>Opens for writing from the start without truncating, so a longer old file keeps its tail.</summary>
        public Stream OpenWrite(string path)
        {
            return System.IO.File.OpenWrite(NativePath(path));
        }

        public bool TryReadBinaryFile(string path, out byte[] contents)
        {
            contents = Exists(path) ? System.IO.File.ReadAllBytes(NativePath(path)) : null;
            return contents != null;
        }

        public void WriteFile(string path, IEnumerable<byte> contents)
        {
            System.IO.File.WriteAllBytes(NativePath(path), contents.ToArray());
        }
    }
}

namespace MvvmCross.Plugin.Location
{
    /// <summary>
    /// Only Fine is defined here; MvvmCross also defines Coarse.
    /// </summary>
    public enum MvxLocationAccuracy
    {
        Fine
    }

    public class MvxLocationOptions
    {
        public MvxLocationAccuracy Accuracy { get; set; }
    }

    public class MvxCoordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Accuracy { get; set; }
        public double? Speed { get; set; }
        public double? Heading { get; set; }
    }

    public class MvxGeoLocation
    {
        public MvxCoordinates Coordinates { get; set; }
        public DateTimeOffset Timestamp { get; set; }
    }

    /// <summary>
    /// This carries no error code here; MvvmCross's MvxLocationError has a Code property.
    /// </summary>
    public class MvxLocationError
    {
    }

    public interface IMvxLocationWatcher
    {
        bool Started { get; }
        void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error);
        void Stop();
    }

    /// <summary>
    /// The device's position source: the host feeds fixes through OnLocation, which reach the
    /// success callback while the watcher is started.
    /// </summary>
    public class MvxLocationWatcher : IMvxLocationWatcher
    {
        private Action<MvxGeoLocation> _success;

        public bool Started => _success != null;

        /// <summary>
        /// The options and the error callback are dropped, so no error is ever reported, whereas
        /// MvvmCross's watchers pass failures to that callback.
        /// </summary>
        public void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error)
        {
            if (Started)
                throw new MvxException("Location watcher already started");
            _success = success;
        }

        public void Stop()
        {
            _success = null;
        }

        /// <summary>A fix taken now.</summary>
        public void OnLocation(double latitude, double longitude)
        {
            OnLocation(new MvxGeoLocation
            {
                Coordinates = new MvxCoordinates { Latitude = latitude, Longitude = longitude },
                Timestamp = DateTimeOffset.Now
            });
        }

        public void OnLocation(MvxGeoLocation location)
        {
            _success?.Invoke(location);
        }
    }
}

namespace MvvmCross.Converters
{
    /// <summary>
    /// This declares no members here; MvvmCross's IMvxValueConverter declares Convert and
    /// ConvertBack, which bindings call.
    /// </summary>
    public interface IMvxValueConverter
    {
    }

    public abstract class MvxValueConverter<TFrom> : IMvxValueConverter
    {
        protected abstract object Convert(TFrom value, Type targetType, object parameter, CultureInfo culture);
    }
}

namespace MvvmCross.Plugin.Color
{
    /// <summary>Converts a bound value to a System.Drawing.Color; the platform binding maps it to its own colour.</summary>
    public abstract class MvxColorValueConverter : IMvxValueConverter
    {
        protected abstract System.Drawing.Color Convert(object value, object parameter, CultureInfo culture);
    }
}
