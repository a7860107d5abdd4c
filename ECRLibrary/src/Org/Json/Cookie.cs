/*
 * Wraps the Java class org/json/Cookie for managed callers. Escape and Unescape each pass a string
 * through the Java method of the same name. ToJSONObject turns a string into a JSONObject, and the
 * static ToString turns a JSONObject back into a string. Every call follows the same pattern:
 * string arguments are copied into temporary Java strings that are freed in a finally block, and
 * results are converted or wrapped so that they own their local reference. JSONObject arguments
 * are kept alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
    [global::Android.Runtime.Register("org/json/Cookie", DoNotGenerateAcw = true)]
    public class Cookie : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI lookup table for org/json/Cookie; each member below finds its Java method through it
        /// by name and signature.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("org/json/Cookie", typeof(Cookie));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Adopts an existing Java Cookie reference under the ownership rule given by transfer.
        /// </summary>
        protected Cookie(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe Cookie() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // Skips creation when a Java peer is already attached, so one managed object is never
            // given two Java objects.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            // Set before FinishCreateInstance, which needs this already bound to the new Java
            // object.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='Cookie']/method[@name='escape'][@return='java.lang.String']"
        [Register("escape", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string Escape(string @string)
        {
            // Creates a Java string local reference owned by this method; it is freed in finally
            // even if the Java call throws.
            IntPtr native_string = JNIEnv.NewString(@string);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_string);
                var __rm = _members.StaticMethods.InvokeObjectMethod("escape.(Ljava/lang/String;)Ljava/lang/String;", __args);
                // The result is copied into .NET and its local reference released by
                // TransferLocalRef; this return value is computed before the finally block runs.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_string);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='Cookie']/method[@name='toJSONObject'][@return='org.json.JSONObject']"
        [Register("toJSONObject", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject ToJSONObject(string @string)
        {
            IntPtr native_string = JNIEnv.NewString(@string);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_string);
                var __rm = _members.StaticMethods.InvokeObjectMethod("toJSONObject.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                // Wraps the returned reference in a JSONObject that takes ownership of it.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_string);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='Cookie']/method[@name='toString'][@return='java.lang.String']"
        [Register("toString", "(Lorg/json/JSONObject;)Ljava/lang/String;", "")]
        public static unsafe string ToString(global::Org.Json.JSONObject jo)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null JSONObject becomes a zero handle, which Java receives as a null argument.
            __args[0] = new JniArgumentValue((jo == null) ? IntPtr.Zero : ((global::Java.Lang.Object)jo).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod("toString.(Lorg/json/JSONObject;)Ljava/lang/String;", __args);
            var __ret = JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps jo reachable until the Java call is done, so its Java reference is not
            // released mid-call.
            global::System.GC.KeepAlive(jo);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='Cookie']/method[@name='unescape'][@return='java.lang.String']"
        [Register("unescape", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string Unescape(string @string)
        {
            IntPtr native_string = JNIEnv.NewString(@string);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_string);
                var __rm = _members.StaticMethods.InvokeObjectMethod("unescape.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_string);
            }
        }
    }
}
