/*
 * Binds the Java class ecr/ecr. The public constructor creates a Java instance, AddPayInfo passes
 * four strings to a static Java method and returns its string result, and Main forwards an
 * argument array to the Java main. Every call finds its Java method through the shared _members
 * table by a name plus JNI signature.
 */
#pragma warning disable CS0108
using System;
using Android.Runtime;
using Java.Interop;

namespace Ecr {
	/// <summary>
	/// <para>Ecr class holds the application entry point for the application. </para>
	/// </summary>
	/// <java-name>
	/// ecr/ecr
	/// </java-name>
	[global::Android.Runtime.Register ("ecr/ecr", DoNotGenerateAcw=true)]
	public class Ecr : global::Java.Lang.Object {

		internal static IntPtr class_ref {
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
		protected Ecr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Ecr () : base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this peer, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance creates the Java object and SetHandle takes ownership of its
				// local reference; FinishCreateInstance must come after, once the peer holds the
				// handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <java-name>
		/// addPayInfo
		/// </java-name>
		[global::Android.Runtime.Register ("addPayInfo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string AddPayInfo (string awb, string status, string source, string id)
		{
			// Each argument becomes a Java string local reference, freed in the finally block even
			// when the Java call throws.
			IntPtr native_awb = global::Android.Runtime.JNIEnv.NewString (awb);
			IntPtr native_status = global::Android.Runtime.JNIEnv.NewString (status);
			IntPtr native_source = global::Android.Runtime.JNIEnv.NewString (source);
			IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_awb);
				__args [1] = new JniArgumentValue (native_status);
				__args [2] = new JniArgumentValue (native_source);
				__args [3] = new JniArgumentValue (native_id);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("addPayInfo.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString converts the returned Java string to managed text and, through
				// TransferLocalRef, releases the returned reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_awb);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_status);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}
		/// <java-name>
		/// main
		/// </java-name>
		[global::Android.Runtime.Register ("main", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main (string[] args)
		{
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod ("main.([Ljava/lang/String;)V", __args);
			} finally {
				// Same marshalling as App.Main: elements are copied back and the array reference
				// freed only when args is not null.
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Built once per class; JniPeerMembers, ThresholdClass and ThresholdType above all read
		/// from this instance.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ecr/ecr", typeof (Ecr));
	}
}
