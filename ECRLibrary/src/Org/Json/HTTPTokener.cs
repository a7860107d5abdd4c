/*
 * Wraps the Java class org/json/HTTPTokener, a subclass of JSONTokener that is built from a
 * string. NextToken calls the Java nextToken method virtually. For calls in the other direction,
 * GetNextTokenHandler supplies a cached delegate to n_NextToken. That method maps the Java this
 * back to its managed wrapper, calls NextToken and returns the result as a new Java string, so a
 * managed override can answer calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
    [global::Android.Runtime.Register("org/json/HTTPTokener", DoNotGenerateAcw = true)]
    public class HTTPTokener : global::Org.Json.JSONTokener
    {
        /// <summary>
        /// Hides the JSONTokener table with one bound to org/json/HTTPTokener, so the members here
        /// resolve against the subclass.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers("org/json/HTTPTokener", typeof(HTTPTokener));

        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected HTTPTokener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe HTTPTokener(string @string) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/lang/String;)V";
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;
            // The string is needed only by the Java constructor; its local reference is freed in
            // finally once construction has completed or failed.
            IntPtr native_string = JNIEnv.NewString(@string);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_string);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_string);
            }
        }

        static Delegate cb_nextToken;
#pragma warning disable 0169
        static Delegate GetNextTokenHandler()
        {
            if (cb_nextToken == null)
                cb_nextToken = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_NextToken);
            return cb_nextToken;
        }

        static IntPtr n_NextToken(IntPtr jnienv, IntPtr native__this)
        {
            // Uses DoNotTransfer because the reference belongs to the Java caller, so the wrapper
            // must not delete it.
            global::Org.Json.HTTPTokener __this = global::Java.Lang.Object.GetObject<global::Org.Json.HTTPTokener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.NextToken());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='HTTPTokener']/method[@name='nextToken'][@return='java.lang.String']"
        [Register("nextToken", "()Ljava/lang/String;", "GetNextTokenHandler")]
        public unsafe virtual string NextToken()
        {
            const string __id = "nextToken.()Ljava/lang/String;";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
    }
}
