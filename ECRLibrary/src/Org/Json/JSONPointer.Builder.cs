/*
 * Wraps a Java JSONPointer.Builder object so managed code can chain Append calls and then call
 * Build to get a JSONPointer. Each public method packs its arguments into JNI values and invokes
 * the Java method through the shared _members table by its JNI signature. It then wraps the
 * returned local reference as a managed peer. In the other direction, each cached delegate carries
 * a Java call into the managed virtual method, so a managed subclass that overrides Append or
 * Build is reached from Java.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
	public partial class JSONPointer
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='org.json']/class[@name='JSONPointer.Builder']"
		[global::Android.Runtime.Register ("org/json/JSONPointer$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{

			/// <summary>
			/// Cached delegate for the Java-to-managed path of Append(int). It stays null until its
			/// handler getter first runs.
			/// </summary>
			static Delegate cb_append_I;
#pragma warning disable 0169
			static Delegate GetAppend_IHandler ()
			{
				// Created on the first request and reused on later ones, so the wrapper around
				// n_Append_I is built once per process in the usual case.
				if (cb_append_I == null)
					cb_append_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Append_I);
				return cb_append_I;
			}

			static IntPtr n_Append_I (IntPtr jnienv, IntPtr native__this, int arrayIndex)
			{
				// DoNotTransfer: the incoming this handle belongs to the Java caller, so the
				// managed peer neither takes it over nor frees it.
				global::Org.Json.JSONPointer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The builder returned by the managed Append becomes a new local reference, which
				// the Java caller then owns.
				return JNIEnv.ToLocalJniHandle (__this.Append (arrayIndex));
			}
#pragma warning restore 0169

			static Delegate cb_append_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAppend_Ljava_lang_String_Handler ()
			{
				if (cb_append_Ljava_lang_String_ == null)
					cb_append_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Append_Ljava_lang_String_);
				return cb_append_Ljava_lang_String_;
			}

			static IntPtr n_Append_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
			{
				global::Org.Json.JSONPointer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The token's Java string is only read here and stays owned by the Java caller.
				string token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Append (token));
				return __ret;
			}
#pragma warning restore 0169

			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Json.JSONPointer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same pattern as the Append callbacks: find the peer without owning its handle,
				// run the managed Build, and hand back a fresh local reference.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169
			/// <summary>
			/// Peer-member table keyed by the JNI class name. Every call below looks up Java
			/// constructors and methods through it by signature string.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/json/JSONPointer$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				// Handle of the Java class object that _members resolves for this binding.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
			/// which managed type this binding stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference; transfer states whether the new peer takes over
			/// that reference and later releases it.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='JSONPointer.Builder']/constructor[@name='JSONPointer.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means a Java object is already bound to this peer, so
				// creating a second one must be skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// GetType() rather than typeof(Builder), so that a managed subclass gets its
					// own Java-side class instantiated.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// TransferLocalRef: the peer takes over the local reference returned by the
					// allocation step.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object allocated above. It must follow
					// SetHandle so the peer is already bound when the constructor runs.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONPointer.Builder']/method[@name='append' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("append", "(I)Lorg/json/JSONPointer$Builder;", "GetAppend_IHandler")]
			public virtual unsafe global::Org.Json.JSONPointer.Builder Append (int arrayIndex)
			{
				try {
					// One-slot argument array on the stack, matching the single int in the (I)
					// signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (arrayIndex);
					// Virtual invocation, so an override of append in a Java subclass also runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("append.(I)Lorg/json/JSONPointer$Builder;", this, __args);
					// TransferLocalRef lets the wrapper take and release the returned local
					// reference. A Java null comes back as null.
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONPointer.Builder']/method[@name='append' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("append", "(Ljava/lang/String;)Lorg/json/JSONPointer$Builder;", "GetAppend_Ljava_lang_String_Handler")]
			public virtual unsafe global::Org.Json.JSONPointer.Builder Append (string token)
			{
				// Copies the managed token into a new Java string local reference for the call.
				IntPtr native_token = JNIEnv.NewString (token);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_token);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("append.(Ljava/lang/String;)Lorg/json/JSONPointer$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string reference whether the call returned or threw, so repeated
					// appends do not pile up local references.
					JNIEnv.DeleteLocalRef (native_token);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONPointer.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lorg/json/JSONPointer;", "GetBuildHandler")]
			public virtual unsafe global::Org.Json.JSONPointer Build ()
			{
				try {
					// Passes null for the arguments because build takes none.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lorg/json/JSONPointer;", this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
