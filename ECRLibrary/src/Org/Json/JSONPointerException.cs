/*
 * Wraps the Java JSONPointerException, an exception type derived from JSONException. Managed code
 * can create one with a message alone or with a message and a Java cause. Both constructors build
 * the Java object through the _members table and skip creation when the peer already has a handle.
 * Both free the message string reference once the call ends, even on failure.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.json']/class[@name='JSONPointerException']"
	[global::Android.Runtime.Register ("org/json/JSONPointerException", DoNotGenerateAcw=true)]
	public class JSONPointerException : global::Org.Json.JSONException {


		/// <summary>
		/// Peer-member table for org/json/JSONPointerException. It is separate from the base
		/// JSONException table, so constructor lookups here use this class's signatures.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/json/JSONPointerException", typeof (JSONPointerException));

		/// <summary>
		/// new hides JSONException's class_ref, so code in this class resolves to this Java class
		/// rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception reference; transfer decides whether this peer owns it.
		/// </summary>
		protected JSONPointerException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='JSONPointerException']/constructor[@name='JSONPointerException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe JSONPointerException (string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object is bound, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the message into a Java string local reference, which is freed in the finally
			// block.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='JSONPointerException']/constructor[@name='JSONPointerException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe JSONPointerException (string message, global::Java.Lang.Throwable cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				// A null cause is sent as a Java null. A given cause passes its existing handle,
				// which stays owned by the cause peer and is not deleted here.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				// The message is the only reference this constructor created, so it is the only
				// one freed.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}
