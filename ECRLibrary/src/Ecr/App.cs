/*
 * Binds the Java class ecr/App so its static main can be called from C#; every JNI lookup goes
 * through the shared _members table.
 */
#pragma warning disable CS0108
using System;
using Android.Runtime;
using Java.Interop;

namespace Ecr {
	[global::Android.Runtime.Register ("ecr/App", DoNotGenerateAcw=true)]
	public sealed class App : global::Java.Lang.Object {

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
		internal App (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <java-name>
		/// main
		/// </java-name>
		[global::Android.Runtime.Register ("main", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main (string[] args)
		{
			// Converts args to a Java String array local reference, which main receives as its
			// only argument.
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod ("main.([Ljava/lang/String;)V", __args);
			} finally {
				if (args != null) {
					// Copies the elements back so changes made by main reach args, then frees the
					// local reference; both steps are skipped when args is null.
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				// Keeps args reachable until the Java call and the copy-back have finished.
				GC.KeepAlive (args);
			}
		}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("ecr/App", typeof (App));
	}
}
