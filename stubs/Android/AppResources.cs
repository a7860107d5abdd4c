// Stand-in of Android's resource system (Android host not available here): reads the app's Resource ids and its embedded Resources/ files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android
{
    /// <summary>
    /// The resource contract: the app assembly holds a class named Resource (nested Layout, Id, String, Drawable,
    /// Color, Attribute, Animation/Anim, Animator, Menu... with int fields) and embeds each file under its
    /// Resources/ folder with the logical name "Resources/&lt;folder&gt;/&lt;file&gt;". An id maps to its name through
    /// Resource; the name to the file (layout, drawable, menu, color...) or to an entry of the values*/ files
    /// (values-&lt;language&gt; first). File names match ignoring case and extension.
    /// </summary>
    internal static class AppResources
    {
        static readonly object _sync = new object();
        static Assembly _app;
        static Type _resource;
        static readonly Dictionary<string, (Dictionary<string, int> ByName, Dictionary<int, string> ById)> _kinds = new Dictionary<string, (Dictionary<string, int>, Dictionary<int, string>)>();
        static readonly Dictionary<string, int> _synthetic = new Dictionary<string, int>();
        static Dictionary<(string Folder, string Name), string> _files = new Dictionary<(string, string), string>();
        static Dictionary<string, List<XElement>> _values = new Dictionary<string, List<XElement>>();

        /// <summary>
        /// Android takes the package name from the app's manifest; here it is the app assembly's
        /// name in lower case, or "app" before Load has run.
        /// </summary>
        public static string PackageName => _app?.GetName().Name.ToLowerInvariant() ?? "app";

        public static void Load(Assembly app)
        {
            lock (_sync)
            {
                _app = app;
                _resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
                _kinds.Clear();
                _files = new Dictionary<(string, string), string>();
                _values = new Dictionary<string, List<XElement>>();
                foreach (var name in app.GetManifestResourceNames().Where(n => n.StartsWith("Resources/", StringComparison.Ordinal)))
                {
                    var parts = name.Substring("Resources/".Length).Split('/');
                    if (parts.Length != 2)
                    {
                        continue;
                    }
                    var folder = parts[0].ToLowerInvariant();
                    _files[(folder, parts[1].Split('.')[0].ToLowerInvariant())] = name;
                    if (folder.StartsWith("values", StringComparison.Ordinal) && name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!_values.TryGetValue(folder, out var list))
                        {
                            _values[folder] = list = new List<XElement>();
                        }
                        list.AddRange(Read(name).Elements());
                    }
                }
            }
        }

        /// <summary>The name of a resource id of a kind ("layout", "string", "attr"...), or null.</summary>
        public static string NameOf(string kind, int id) => Kind(kind).ById.TryGetValue(id, out var name) ? name : null;

        public static int? IdOf(string kind, string name)
        {
            var byName = Kind(kind).ByName;
            if (byName.TryGetValue(name, out var id))
            {
                return id;
            }
            // Android matches resource names exactly, but here a name that is not found falls back
            // to the first field whose name differs only in case.
            var other = byName.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
            return other == null ? (int?)null : byName[other];
        }

        /// <summary>"@[+]kind/name", "@android:kind/name", "?attr/name" or a number, as an id; null for none.</summary>
        public static int? ResolveReference(string value)
        {
            if (string.IsNullOrEmpty(value) || value == "@null")
            {
                return null;
            }
            if (int.TryParse(value, out var number))
            {
                return number;
            }
            var match = Regex.Match(value, @"^[@?](\+)?(android:)?(?:(\w+)/)?([\w.]+)$");
            if (!match.Success)
            {
                return null;
            }
            var kind = match.Groups[3].Success ? match.Groups[3].Value : "attr";
            var name = match.Groups[4].Value;
            if (match.Groups[2].Success)
            {
                // Framework references resolve only against the few constants of Resource below.
                // Kind id searches Id and every other kind searches Layout, and underscores are
                // dropped before a case-insensitive match, so @android:id/text1 finds Text1.
                var framework = typeof(Resource).GetNestedType(kind == "id" ? "Id" : "Layout")?.GetFields()
                    .FirstOrDefault(f => string.Equals(f.Name, name.Replace("_", ""), StringComparison.OrdinalIgnoreCase));
                return (int?)framework?.GetValue(null);
            }
            var id = IdOf(kind, name);
            if (id == null && kind == "id")
            {
                lock (_sync)
                {
                    if (!_synthetic.TryGetValue(name, out var synthetic))
                    {
                        // Android assigns @+id ids at build time; here an id name missing from
                        // Resource gets one at run time, counting up from 0x00ff0000 in order of
                        // first use, so the first two such names get 0x00ff0000 and 0x00ff0001.
                        _synthetic[name] = synthetic = 0x00ff0000 + _synthetic.Count;
                    }
                    id = synthetic;
                }
            }
            return id;
        }

        /// <summary>The text an XML attribute gives: "@string/x" is read from the strings, a literal is unescaped.</summary>
        public static string ResolveText(string value)
        {
            if (value == null)
            {
                return null;
            }
            if (value.StartsWith("@string/", StringComparison.Ordinal))
            {
                var id = ResolveReference(value);
                return id == null ? value : GetString(id.Value, Application.Context.Resources.Configuration.Locale.Language);
            }
            return Unescape(value);
        }

        public static string GetString(int id, string language)
        {
            var name = NameOf("string", id) ?? throw new Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));
            var value = FindValue("string", name, language) ?? throw new Resources.NotFoundException("String resource " + name + " is in no values/ file");
            var text = value.Value;
            if (text.StartsWith("@string/", StringComparison.Ordinal))
            {
                return ResolveText(text);
            }
            text = text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : Regex.Replace(text, @"\s+", " ").Trim();
            return Unescape(text);
        }

        public static Color GetColor(int id)
        {
            var name = NameOf("color", id) ?? throw new Resources.NotFoundException("Color resource ID #0x" + id.ToString("x"));
            return ParseColor(FindValue("color", name, null)?.Value.Trim() ?? LoadFile("color", name)?.Elements().LastOrDefault()?.Attribute(XName.Get("color", XmlAttributeSet.AndroidNs))?.Value, name);
        }

        /// <summary>A layer list, clip or bitmap drawable from the drawable files, a color drawable for a color; a plain drawable when the file is not there.</summary>
        public static Drawable GetDrawable(int id)
        {
            if (NameOf("color", id) != null)
            {
                return new ColorDrawable(GetColor(id));
            }
            var name = NameOf("drawable", id) ?? NameOf("mipmap", id) ?? throw new Resources.NotFoundException("Drawable resource ID #0x" + id.ToString("x"));
            var file = FindFile("drawable", name) ?? FindFile("mipmap", name);
            if (file == null)
            {
                return new Drawable();
            }
            if (!file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
            {
                using (var stream = _app.GetManifestResourceStream(file))
                using (var memory = new System.IO.MemoryStream())
                {
                    stream.CopyTo(memory);
                    var bytes = memory.ToArray();
                    var bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                    return bitmap == null ? new Drawable() : new BitmapDrawable(bitmap);
                }
            }
            return FromElement(Read(file));
        }

        static Drawable FromElement(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "layer-list":
                    var layers = new LayerDrawable();
                    foreach (var item in element.Elements().Where(e => e.Name.LocalName == "item"))
                    {
                        var reference = ResolveReference(item.Attribute(XName.Get("drawable", XmlAttributeSet.AndroidNs))?.Value);
                        var child = reference != null ? GetDrawable(reference.Value) : item.Elements().Select(FromElement).FirstOrDefault() ?? new Drawable();
                        layers.AddLayer(ResolveReference(item.Attribute(XName.Get("id", XmlAttributeSet.AndroidNs))?.Value) ?? -1, child);
                    }
                    return layers;
                // Only layer lists are built from their items. A clip gives an empty ClipDrawable
                // with no inner drawable, and shapes, selectors and other XML drawables, which
                // Android inflates, give a plain drawable.
                case "clip":
                    return new ClipDrawable();
                default:
                    return new Drawable();
            }
        }

        public static XElement LoadLayout(int id)
        {
            if (id == Resource.Layout.SimpleListItemSingleChoice)
            {
                // The framework list layouts are reduced to one bare view carrying
                // android:id/text1; Android's own layouts also set text appearance, padding and
                // height.
                return XElement.Parse("<CheckedTextView xmlns:android=\"" + XmlAttributeSet.AndroidNs + "\" android:id=\"@android:id/text1\" />");
            }
            if (id >= Resource.Layout.SimpleListItem1 && id <= Resource.Layout.SimpleSpinnerDropDownItem)
            {
                return XElement.Parse("<TextView xmlns:android=\"" + XmlAttributeSet.AndroidNs + "\" android:id=\"@android:id/text1\" />");
            }
            return LoadXml("layout", id);
        }

        public static XElement LoadXml(string kind, int id)
        {
            var name = NameOf(kind, id) ?? throw new Resources.NotFoundException(kind + " resource ID #0x" + id.ToString("x"));
            return LoadFile(kind, name) ?? throw new Resources.NotFoundException("Resources/" + kind + "/" + name + " is not embedded in " + _app?.GetName().Name);
        }

        /// <summary>Java's String.format for %s, %d, %f, %x, %n, %% with argument indexes, flags, width and precision.</summary>
        public static string FormatJava(string format, Java.Lang.Object[] args)
        {
            var next = 0;
            return Regex.Replace(format, @"%(\d+\$)?([-#+ 0,(]*)(\d+)?(\.\d+)?([a-zA-Z%])", m =>
            {
                var conversion = m.Groups[5].Value;
                if (conversion == "%")
                {
                    return "%";
                }
                if (conversion == "n")
                {
                    return "\n";
                }
                // Unlike Java's String.format, flags other than - are ignored and precision
                // affects only %f. Uppercase conversions such as %S and %X are not upper-cased,
                // and a missing argument prints null where Java throws.
                var index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value.TrimEnd('$')) - 1 : next++;
                var arg = args != null && index < args.Length ? args[index] : null;
                string text;
                switch (conversion)
                {
                    case "f":
                        var digits = m.Groups[4].Success ? int.Parse(m.Groups[4].Value.Substring(1)) : 6;
                        text = double.Parse(arg?.ToString() ?? "0", System.Globalization.CultureInfo.InvariantCulture).ToString("F" + digits, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case "x":
                        // A negative value prints as 64-bit hex, so -1 gives ffffffffffffffff
                        // where Java's %x of an int gives ffffffff.
                        text = long.Parse(arg?.ToString() ?? "0").ToString("x");
                        break;
                    default:
                        text = arg?.ToString() ?? "null";
                        break;
                }
                var width = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
                return m.Groups[2].Value.Contains('-') ? text.PadRight(width) : text.PadLeft(width);
            });
        }

        static (Dictionary<string, int> ByName, Dictionary<int, string> ById) Kind(string kind)
        {
            lock (_sync)
            {
                if (_kinds.TryGetValue(kind, out var maps))
                {
                    return maps;
                }
                maps = (new Dictionary<string, int>(), new Dictionary<int, string>());
                var names = kind == "anim" ? new[] { "Animation", "Anim" } : kind == "attr" ? new[] { "Attribute", "Attr" } : kind == "dimen" ? new[] { "Dimension", "Dimen" } : kind == "bool" ? new[] { "Boolean", "Bool" } : new[] { char.ToUpperInvariant(kind[0]) + kind.Substring(1) };
                var nested = names.Select(n => _resource?.GetNestedType(n)).FirstOrDefault(t => t != null);
                foreach (var field in nested?.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)) ?? Enumerable.Empty<FieldInfo>())
                {
                    var value = (int)field.GetValue(null);
                    maps.ByName[field.Name] = value;
                    maps.ById.TryAdd(value, field.Name);
                }
                _kinds[kind] = maps;
                return maps;
            }
        }

        static XElement FindValue(string type, string name, string language)
        {
            // Only the bare language folder is tried, then values; Android's other qualifiers such
            // as region or density never take part.
            var folders = new[] { language == null ? null : "values-" + language, "values" };
            foreach (var folder in folders.Where(f => f != null && _values.ContainsKey(f)))
            {
                var candidates = _values[folder].Where(e => (e.Name.LocalName == type || (e.Name.LocalName == "item" && (string)e.Attribute("type") == type))).ToList();
                var found = candidates.FirstOrDefault(e => (string)e.Attribute("name") == name)
                    ?? candidates.FirstOrDefault(e => string.Equals((string)e.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        static string FindFile(string kind, string name)
        {
            var key = name.ToLowerInvariant();
            return _files.TryGetValue((kind, key), out var file) ? file : _files.Where(f => f.Key.Folder.StartsWith(kind + "-", StringComparison.Ordinal) && f.Key.Name == key).Select(f => f.Value).FirstOrDefault();
        }

        static XElement LoadFile(string kind, string name)
        {
            var file = FindFile(kind, name);
            return file == null ? null : Read(file);
        }

        static XElement Read(string manifestName)
        {
            using (var stream = _app.GetManifestResourceStream(manifestName))
            {
                return XDocument.Load(stream).Root;
            }
        }

        static Color ParseColor(string value, string name)
        {
            if (value == null)
            {
                throw new Resources.NotFoundException("Color resource " + name + " has no value");
            }
            if (value.StartsWith("@color/", StringComparison.Ordinal))
            {
                return GetColor(ResolveReference(value) ?? 0);
            }
            return Color.ParseColor(value);
        }

        static string Unescape(string text) => Regex.Replace(text, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value);
    }

    /// <summary>The framework's resource ids the app uses.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 0x01020002;
            public const int Text1 = 0x01020014;
        }

        public static class Layout
        {
            public const int SimpleListItem1 = 0x01090003;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
            public const int SimpleListItemSingleChoice = 0x01090010;
        }
    }

    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string CallPhone = "android.permission.CALL_PHONE";
        }
    }
}
