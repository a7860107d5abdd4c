/*
 * Wraps the Java class org/json/HTTP: ToJSONObject converts a string into a JSONObject through the
 * Java method of that name, and ToString converts a JSONObject back into a string. Both calls look
 * up their Java methods in _members by name and JNI signature. The string argument is copied into
 * a temporary Java string that is deleted in finally, and the JSONObject argument is kept alive
 * until Java returns. Crlf holds a carriage return followed by a line feed; as a C# const, its
 * value is copied into calling code at compile time.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
    [global::Android.Runtime.Register("org/json/HTTP", DoNotGenerateAcw = true)]
    public class HTTP : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='org.json']/class[@name='HTTP']/field[@name='CRLF'][@type='java.lang.String']"
        [Register("CRLF")]
        public const string Crlf = "\r\n";

        /// <summary>
        /// Lookup table for org/json/HTTP, used by the constructor and both static methods.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("org/json/HTTP", typeof(HTTP));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected HTTP(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe HTTP() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // Returns early when a Java peer is already attached, so construction never makes a
            // second Java object.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='HTTP']/method[@name='toJSONObject'][@return='org.json.JSONObject']"
        [Register("toJSONObject", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject ToJSONObject(string @string)
        {
            // Owned local reference to a Java copy of the input, released in finally on every
            // path.
            IntPtr native_string = JNIEnv.NewString(@string);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_string);
                var __rm = _members.StaticMethods.InvokeObjectMethod("toJSONObject.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_string);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='HTTP']/method[@name='toString'][@return='java.lang.String']"
        [Register("toString", "(Lorg/json/JSONObject;)Ljava/lang/String;", "")]
        public static unsafe string ToString(global::Org.Json.JSONObject jo)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null argument becomes a zero handle, which Java receives as null.
            __args[0] = new JniArgumentValue((jo == null) ? IntPtr.Zero : ((global::Java.Lang.Object)jo).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod("toString.(Lorg/json/JSONObject;)Ljava/lang/String;", __args);
            var __ret = JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps the jo wrapper alive past the call so its Java reference stays valid while
            // Java reads it.
            global::System.GC.KeepAlive(jo);
            return __ret;
        }
    }
}
