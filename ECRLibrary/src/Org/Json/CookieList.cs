/*
 * Gives managed code the two static conversions of the Java class org/json/CookieList:
 * ToJSONObject parses a string into a JSONObject, and ToString writes a JSONObject back out as a
 * string. Both calls look up their Java methods in the _members table by name and JNI signature.
 * Each one frees its temporary Java string in finally and keeps its wrapper argument alive until
 * the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
    [global::Android.Runtime.Register("org/json/CookieList", DoNotGenerateAcw = true)]
    public class CookieList : global::Java.Lang.Object
    {
        /// <summary>
        /// Lookup table for org/json/CookieList, shared by the constructor and both static calls.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("org/json/CookieList", typeof(CookieList));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected CookieList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe CookieList() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // A handle that is already set means a Java peer exists, so no new Java object is
            // created.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CookieList']/method[@name='toJSONObject'][@return='org.json.JSONObject']"
        [Register("toJSONObject", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject ToJSONObject(string @string)
        {
            // Temporary Java copy of the input, deleted in the finally block below whether or not
            // the call throws.
            IntPtr native_string = JNIEnv.NewString(@string);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_string);
                var __rm = _members.StaticMethods.InvokeObjectMethod("toJSONObject.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
                // Returns from inside the try; the finally block still runs afterwards, so the
                // temporary string is freed after the result has been wrapped.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_string);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CookieList']/method[@name='toString'][@return='java.lang.String']"
        [Register("toString", "(Lorg/json/JSONObject;)Ljava/lang/String;", "")]
        public static unsafe string ToString(global::Org.Json.JSONObject jo)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((jo == null) ? IntPtr.Zero : ((global::Java.Lang.Object)jo).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod("toString.(Lorg/json/JSONObject;)Ljava/lang/String;", __args);
            var __ret = JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Prevents jo from being collected, and its Java reference released, before the Java
            // call above has finished.
            global::System.GC.KeepAlive(jo);
            return __ret;
        }
    }
}
