/*
 * Exposes the Java class org/json/CDL to managed code. Each static method packs its arguments as
 * JNI values and calls the Java static method that has the same name and signature, looking it up
 * in the shared _members table. It then wraps the returned local reference as a JSONArray, a
 * JSONObject or a .NET string. Wrapper arguments are passed by their Handle, and a null argument
 * is passed as a zero handle. String arguments are copied into temporary Java strings that are
 * deleted afterwards, and each wrapper argument is kept reachable until the Java call has
 * returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
    [global::Android.Runtime.Register("org/json/CDL", DoNotGenerateAcw = true)]
    public class CDL : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-class JNI lookup table bound to the Java name org/json/CDL and to this managed type;
        /// the constructor and every static call below find their Java members through it, keyed by
        /// the name-plus-signature strings they pass.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("org/json/CDL", typeof(CDL));

        /// <summary>
        /// Handle of the Java class reference held by _members, for code that needs the raw class
        /// reference.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        /// <summary>
        /// Gives the Java.Lang.Object base class this wrapper's own Java class and managed type, as
        /// opposed to those of a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base class whether this
        /// wrapper now owns the given reference.
        /// </summary>
        protected CDL(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='CDL']/constructor[@name='CDL'] and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe CDL() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // The base call above leaves Handle at zero, so a non-zero handle here means a Java
            // peer is already attached and a second Java object must not be created.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;
            // Starts creating the Java object for the runtime type of this, which may be a managed
            // subclass, using the no-argument signature ()V.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            // The handle must be set before FinishCreateInstance, which takes this;
            // TransferLocalRef makes the wrapper own the new local reference from the start.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='rowToJSONArray'][@return='org.json.JSONArray'][parameter[1][@type='org.json.JSONTokener']]"
        [Register("rowToJSONArray", "(Lorg/json/JSONTokener;)Lorg/json/JSONArray;", "")]
        public static unsafe global::Org.Json.JSONArray RowToJSONArray(global::Org.Json.JSONTokener x)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null tokener is passed as a zero handle, which Java receives as null; otherwise
            // the wrapper's existing Java reference is passed.
            __args[0] = new JniArgumentValue((x == null) ? IntPtr.Zero : ((global::Java.Lang.Object)x).Handle);
            // The key is the Java method name, a dot, then its JNI signature, and it must match
            // the Java method exactly or the lookup fails.
            var __rm = _members.StaticMethods.InvokeObjectMethod("rowToJSONArray.(Lorg/json/JSONTokener;)Lorg/json/JSONArray;", __args);
            // Wraps the returned local reference in a JSONArray that takes ownership of it, so no
            // separate DeleteLocalRef is needed here.
            var __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps the tokener wrapper alive until after the Java call; without this, the
            // collector could finalize x once its Handle was read and release the Java reference
            // while Java is still using it.
            global::System.GC.KeepAlive(x);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='rowToJSONObject'][@return='org.json.JSONObject']"
        [Register("rowToJSONObject", "(Lorg/json/JSONArray;Lorg/json/JSONTokener;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject RowToJSONObject(global::Org.Json.JSONArray names, global::Org.Json.JSONTokener x)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((names == null) ? IntPtr.Zero : ((global::Java.Lang.Object)names).Handle);
            __args[1] = new JniArgumentValue((x == null) ? IntPtr.Zero : ((global::Java.Lang.Object)x).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod("rowToJSONObject.(Lorg/json/JSONArray;Lorg/json/JSONTokener;)Lorg/json/JSONObject;", __args);
            var __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Each wrapper argument gets its own KeepAlive, and all of them are placed after the
            // call has returned.
            global::System.GC.KeepAlive(names);
            global::System.GC.KeepAlive(x);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='rowToString'][@return='java.lang.String']"
        [Register("rowToString", "(Lorg/json/JSONArray;)Ljava/lang/String;", "")]
        public static unsafe string RowToString(global::Org.Json.JSONArray ja)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((ja == null) ? IntPtr.Zero : ((global::Java.Lang.Object)ja).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod("rowToString.(Lorg/json/JSONArray;)Ljava/lang/String;", __args);
            // GetString copies the returned java.lang.String into a .NET string and, through
            // TransferLocalRef, frees the local reference.
            var __ret = JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(ja);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='toJSONArray'][@return='org.json.JSONArray'][count(parameter)=1][parameter[1][@type='java.lang.String']]"
        [Register("toJSONArray", "(Ljava/lang/String;)Lorg/json/JSONArray;", "")]
        public static unsafe global::Org.Json.JSONArray ToJSONArray(string @string)
        {
            // Copies the .NET string into a new Java string local reference that this method owns;
            // there is no wrapper argument here, so no KeepAlive is needed.
            IntPtr native_string = JNIEnv.NewString(@string);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_string);
                var __rm = _members.StaticMethods.InvokeObjectMethod("toJSONArray.(Ljava/lang/String;)Lorg/json/JSONArray;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs whether the Java call returns or throws, so the temporary Java string never
                // outlives this call.
                JNIEnv.DeleteLocalRef(native_string);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='toJSONArray'][@return='org.json.JSONArray'][count(parameter)=2][parameter[1][@type='org.json.JSONArray']][parameter[2][@type='java.lang.String']]"
        [Register("toJSONArray", "(Lorg/json/JSONArray;Ljava/lang/String;)Lorg/json/JSONArray;", "")]
        public static unsafe global::Org.Json.JSONArray ToJSONArray(global::Org.Json.JSONArray names, string @string)
        {
            IntPtr native_string = JNIEnv.NewString(@string);
            // Declared outside the try so that the result survives the finally block and the
            // KeepAlive for names can run after the temporary string is freed.
            global::Org.Json.JSONArray __ret;
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((names == null) ? IntPtr.Zero : ((global::Java.Lang.Object)names).Handle);
                __args[1] = new JniArgumentValue(native_string);
                var __rm = _members.StaticMethods.InvokeObjectMethod("toJSONArray.(Lorg/json/JSONArray;Ljava/lang/String;)Lorg/json/JSONArray;", __args);
                __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_string);
            }
            global::System.GC.KeepAlive(names);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='toJSONArray'][@return='org.json.JSONArray'][count(parameter)=2][parameter[1][@type='org.json.JSONArray']][parameter[2][@type='org.json.JSONTokener']]"
        [Register("toJSONArray", "(Lorg/json/JSONArray;Lorg/json/JSONTokener;)Lorg/json/JSONArray;", "")]
        public static unsafe global::Org.Json.JSONArray ToJSONArray(global::Org.Json.JSONArray names, global::Org.Json.JSONTokener x)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((names == null) ? IntPtr.Zero : ((global::Java.Lang.Object)names).Handle);
            __args[1] = new JniArgumentValue((x == null) ? IntPtr.Zero : ((global::Java.Lang.Object)x).Handle);
            // Shares its static name with the other ToJSONArray overloads; only the JNI signature
            // in the key selects this one.
            var __rm = _members.StaticMethods.InvokeObjectMethod("toJSONArray.(Lorg/json/JSONArray;Lorg/json/JSONTokener;)Lorg/json/JSONArray;", __args);
            var __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(names);
            global::System.GC.KeepAlive(x);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='toJSONArray'][@return='org.json.JSONArray'][count(parameter)=1][parameter[1][@type='org.json.JSONTokener']]"
        [Register("toJSONArray", "(Lorg/json/JSONTokener;)Lorg/json/JSONArray;", "")]
        public static unsafe global::Org.Json.JSONArray ToJSONArray(global::Org.Json.JSONTokener x)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((x == null) ? IntPtr.Zero : ((global::Java.Lang.Object)x).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod("toJSONArray.(Lorg/json/JSONTokener;)Lorg/json/JSONArray;", __args);
            var __ret = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(x);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='toString'][@return='java.lang.String']"
        [Register("toString", "(Lorg/json/JSONArray;)Ljava/lang/String;", "")]
        public static unsafe string ToString(global::Org.Json.JSONArray ja)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((ja == null) ? IntPtr.Zero : ((global::Java.Lang.Object)ja).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod("toString.(Lorg/json/JSONArray;)Ljava/lang/String;", __args);
            var __ret = JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(ja);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='CDL']/method[@name='toString'][@return='java.lang.String']"
        [Register("toString", "(Lorg/json/JSONArray;Lorg/json/JSONArray;)Ljava/lang/String;", "")]
        public static unsafe string ToString(global::Org.Json.JSONArray names, global::Org.Json.JSONArray ja)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((names == null) ? IntPtr.Zero : ((global::Java.Lang.Object)names).Handle);
            __args[1] = new JniArgumentValue((ja == null) ? IntPtr.Zero : ((global::Java.Lang.Object)ja).Handle);
            // These static ToString overloads take parameters, so they sit alongside the inherited
            // parameterless ToString rather than replacing it.
            var __rm = _members.StaticMethods.InvokeObjectMethod("toString.(Lorg/json/JSONArray;Lorg/json/JSONArray;)Ljava/lang/String;", __args);
            var __ret = JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive(names);
            global::System.GC.KeepAlive(ja);
            return __ret;
        }
    }
}
