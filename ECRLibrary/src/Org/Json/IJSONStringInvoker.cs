/*
 * Lets managed code use any Java object that implements org/json/JSONString as an IJSONString. The
 * constructor first checks the object against that interface, then holds its actual class with a
 * global reference. ToJSONString looks up the method ID on that class once and then calls it, and
 * Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
    [global::Android.Runtime.Register("org/json/JSONString", DoNotGenerateAcw = true)]
    internal class IJSONStringInvoker : global::Java.Lang.Object, global::Org.Json.IJSONString
    {
        internal static readonly JniPeerMembers _members = new JniPeerMembers("org/json/JSONString", typeof(IJSONStringInvoker));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => class_ref;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;
        IntPtr class_ref;
        static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

        public static new global::Org.Json.IJSONString GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Json.IJSONString>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Runs inside the base constructor call, so a wrong object fails with
            // InvalidCastException before any wrapper state is set; the message names the Java
            // class that was actually found.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type '{"org.json.JSONString"}'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            // Zeroing the field after the delete makes a repeated Dispose skip the delete.
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IJSONStringInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // Takes the class from this object rather than from the interface, so method lookups
            // reach its concrete implementation; the local reference is turned into a global one
            // so that it stays valid after the current native call returns.
            IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_toJSONString;
#pragma warning disable 0169
        static Delegate GetToJSONStringHandler()
        {
            if (cb_toJSONString == null)
                cb_toJSONString = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ToJSONString);
            return cb_toJSONString;
        }

        static IntPtr n_ToJSONString(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Json.IJSONString __this = global::Java.Lang.Object.GetObject<global::Org.Json.IJSONString>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ToJSONString());
        }
#pragma warning restore 0169

        IntPtr id_toJSONString;
        public string ToJSONString()
        {
            // The method ID is cached per instance on the first call, because it is looked up on
            // this instance's class_ref.
            if (id_toJSONString == IntPtr.Zero)
                id_toJSONString = JNIEnv.GetMethodID(class_ref, "toJSONString", "()Ljava/lang/String;");
            // TransferLocalRef lets GetString free the returned Java string after copying it.
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_toJSONString), JniHandleOwnership.TransferLocalRef);
        }

    }
}
