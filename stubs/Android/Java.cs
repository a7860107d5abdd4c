// Stand-in of the Java runtime types (Java.Lang, Java.IO, Java.Util, Java.Nio) that Android apps see (Android host not available here).
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();
        public Class Class => Class.FromType(GetType());

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        /// <summary>
        /// Both overloads give null in this stub for any handle, unlike Xamarin.Android, which
        /// returns the managed peer wrapping that Java object.
        /// </summary>
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(bool value) => new Boolean(value);
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static explicit operator int(Object value) => ((Integer)value).IntValue();
        public static explicit operator string(Object value) => value?.ToString();
    }

    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        /// <summary>
        /// Writes to the .NET debug output in this stub, where Java prints the trace to System.err.
        /// </summary>
        public void PrintStackTrace() => System.Diagnostics.Debug.WriteLine(ToString());

        public void Dispose()
        {
        }
    }

    public partial class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }

        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public partial class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }

        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message)
        {
        }
    }

    public class InterruptedException : Exception
    {
    }

    /// <summary>A Java class name for a managed type: its [Register] name, else its full name.</summary>
    public sealed class Class : Object
    {
        static readonly Dictionary<string, Type> _byName = new Dictionary<string, Type>();

        Class(Type type, string name)
        {
            Type = type;
            Name = name;
        }

        internal Type Type { get; }
        public string Name { get; }

        /// <summary>
        /// Unlike Xamarin.Android, which finds the class through JNI, this derives the name from
        /// the type alone and gives a new Class on each call.
        /// </summary>
        public static Class FromType(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            var name = register != null ? register.Name.Replace('/', '.') : type.FullName;
            lock (_byName)
            {
                _byName[name] = type;
            }
            return new Class(type, name);
        }

        internal static Type ForName(string name)
        {
            lock (_byName)
            {
                return _byName.TryGetValue(name, out var type) ? type : null;
            }
        }

        public override string ToString() => "class " + Name;
    }

    public partial interface ICharSequence : IJavaObject, IEnumerable<char>
    {
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string _value;

        public String(string value)
        {
            _value = value ?? "";
        }

        public IEnumerator<char> GetEnumerator() => _value.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => _value.GetEnumerator();
        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is String other && other._value == _value;
        public override int GetHashCode() => _value.GetHashCode();
    }

    public sealed class Integer : Object
    {
        readonly int _value;

        public Integer(int value)
        {
            _value = value;
        }

        public int IntValue() => _value;
        public override string ToString() => _value.ToString();
        public override bool Equals(object obj) => obj is Integer other && other._value == _value;
        public override int GetHashCode() => _value;
    }

    public sealed class Boolean : Object
    {
        readonly bool _value;

        public Boolean(bool value)
        {
            _value = value;
        }

        public bool BooleanValue() => _value;
        public override string ToString() => _value ? "true" : "false";
    }

    public sealed partial class Character : Object
    {
    }

    public partial interface IAppendable : IJavaObject
    {
    }

    public partial interface IRunnable : IJavaObject
    {
        void Run();
    }

    /// <summary>
    /// No constructor sets the action here, so Run does nothing, unlike Xamarin.Android's Runnable,
    /// which runs the Action it was built with.
    /// </summary>
    public class Runnable : Object, IRunnable
    {
        readonly Action _action;

        public void Run() => _action?.Invoke();
    }
}

namespace Java.IO
{
    /// <summary>A path on the host's disk.</summary>
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }

        /// <summary>
        /// Gives true even when the folder already existed, where Java gives false; a failure
        /// throws here instead of giving false.
        /// </summary>
        public bool Mkdirs()
        {
            System.IO.Directory.CreateDirectory(AbsolutePath);
            return true;
        }

        public override string ToString() => AbsolutePath;
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }
}

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid _value;

        UUID(Guid value)
        {
            _value = value;
        }

        public static UUID FromString(string name) => new UUID(Guid.Parse(name));
        public override string ToString() => _value.ToString();
    }

    public partial class Properties : Java.Lang.Object
    {
    }

    public class Date : Java.Lang.Object
    {
        readonly DateTimeOffset _value;

        public Date()
        {
            _value = DateTimeOffset.Now;
        }

        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public long Time => _value.ToUnixTimeMilliseconds();

        /// <summary>Minutes to add to local time to get UTC (Java's sign).</summary>
        public int TimezoneOffset => -(int)_value.Offset.TotalMinutes;
    }

    public class Locale : Java.Lang.Object
    {
        /// <summary>
        /// The default is fixed to English in this stub, not taken from the system as in Java.
        /// </summary>
        static Locale _default = new Locale("en");

        public Locale(string language)
        {
            Language = (language ?? "").ToLowerInvariant();
        }

        public string Language { get; }

        public static Locale Default
        {
            get => _default;
            set => _default = value;
        }

        public override string ToString() => Language;
    }
}

namespace Java.Util.Concurrent
{
    public class Semaphore : Java.Lang.Object
    {
        readonly System.Threading.SemaphoreSlim _semaphore;

        public Semaphore(int permits)
        {
            _semaphore = new System.Threading.SemaphoreSlim(permits);
        }

        public void Acquire() => _semaphore.Wait();
        public bool TryAcquire(long timeout, TimeUnit unit) => _semaphore.Wait(TimeSpan.FromMilliseconds(unit == TimeUnit.Seconds ? timeout * 1000 : timeout));
        public void Release() => _semaphore.Release();
    }

    public enum TimeUnit
    {
        Milliseconds,
        Seconds
    }
}

namespace Java.Nio
{
    public class ByteBuffer : Java.Lang.Object
    {
        readonly byte[] _data;
        int _position;

        public ByteBuffer(byte[] data)
        {
            _data = data ?? new byte[0];
        }

        public int Remaining() => _data.Length - _position;

        public ByteBuffer Get(byte[] dst)
        {
            Array.Copy(_data, _position, dst, 0, dst.Length);
            _position += dst.Length;
            return this;
        }

        public ByteBuffer Get(byte[] dst, int offset, int length)
        {
            Array.Copy(_data, _position, dst, offset, length);
            _position += length;
            return this;
        }

        /// <summary>
        /// Takes any position without checks, where Java throws IllegalArgumentException for a
        /// negative one or one past the limit.
        /// </summary>
        public ByteBuffer Position(int newPosition)
        {
            _position = newPosition;
            return this;
        }
    }
}
