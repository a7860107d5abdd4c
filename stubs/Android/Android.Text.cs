// Stand-in of Android.Text and Android.Text.Style (Android host not available here): text change events, HTML to plain text, spans kept as plain text.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable)
        {
            Editable = editable;
        }

        public IEditable Editable { get; }
    }

    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public interface IEditable : ISpanned
    {
    }

    /// <summary>Plain text standing for Android's char sequences; spans are not kept.</summary>
    public class SpannableString : Java.Lang.Object, ISpanned
    {
        protected System.Text.StringBuilder Value;

        public SpannableString(string source)
        {
            Value = new System.Text.StringBuilder(source ?? "");
        }

        public IEnumerator<char> GetEnumerator() => Value.ToString().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Spans are dropped, so the text never gains styling. Android's SetSpan attaches the span
        /// object to the range from start to end.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
        }

        public override string ToString() => Value.ToString();
    }

    sealed class Editable : SpannableString, IEditable
    {
        public Editable(string text) : base(text)
        {
        }
    }

    public class SpannableStringBuilder : SpannableString, IEditable
    {
        public SpannableStringBuilder() : base("")
        {
        }

        public SpannableStringBuilder Append(string text)
        {
            Value.Append(text);
            return this;
        }

        public SpannableStringBuilder Append(Java.Lang.ICharSequence text) => Append(text?.ToString());
    }

    [Flags]
    public enum SpanTypes
    {
        ExclusiveExclusive = 33
    }

    [Flags]
    public enum InputTypes
    {
        TextFlagNoSuggestions = 0x80000
    }

    public static class Html
    {
        /// <summary>The text of the HTML: line breaks for br/p, tags dropped, entities decoded.</summary>
        public static ISpanned FromHtml(string source)
        {
            // Android turns tags such as b, i or font into style spans, but the text returned here
            // carries no styling at all.
            var text = Regex.Replace(source ?? "", @"<\s*br\s*/?>|</\s*p\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", "");
            return new SpannableString(WebUtility.HtmlDecode(text));
        }
    }
}

namespace Android.Text.Format
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color)
        {
        }
    }

    public class RelativeSizeSpan : Java.Lang.Object
    {
        public RelativeSizeSpan(float proportion)
        {
        }
    }

    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style)
        {
        }
    }
}
