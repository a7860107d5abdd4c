// Stand-in of Android.Util (Android host not available here): attribute sets over layout XML, log, display metrics of a common phone.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
        /// <summary>The raw value; a null namespace matches the name in any namespace.</summary>
        string GetAttributeValue(string namespaceURI, string name);
        int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue);
    }

    /// <summary>The attributes of one layout XML element.</summary>
    sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly XAttribute[] _attributes;

        public XmlAttributeSet(XElement element)
        {
            _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();
            HasChildren = element.HasElements;
        }

        internal bool HasChildren { get; }

        public string GetAttributeValue(string namespaceURI, string name) =>
            _attributes.FirstOrDefault(a => a.Name.LocalName == name && (namespaceURI == null || a.Name.NamespaceName == namespaceURI))?.Value;

        public int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue) =>
            AppResources.ResolveReference(GetAttributeValue(namespaceURI, attribute)) ?? defaultValue;
    }

    /// <summary>Log lines go to the debug trace, the host's logcat.</summary>
    public static class Log
    {
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);

        static int Write(string level, string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine(level + "/" + tag + ": " + msg);
            return 0;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Density { get; set; } = 2.625f;
    }

    public sealed class Size : Java.Lang.Object
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }
}
