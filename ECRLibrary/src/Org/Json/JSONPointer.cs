/*
 * Wraps a Java JSONPointer so managed code can create one from a pointer string or from a list of
 * reference tokens. It can also get a Builder through the static InvokeBuilder, query a document
 * object with QueryFrom, and render the pointer as a URI fragment. Outgoing calls go through the
 * _members table by JNI signature. Each string or list argument becomes a Java local reference
 * that is deleted once the call ends. The cached delegates and n_ methods carry Java calls to
 * queryFrom and toURIFragment back into the managed virtual methods, so managed overrides are
 * reached from Java.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.json']/class[@name='JSONPointer']"
	[global::Android.Runtime.Register ("org/json/JSONPointer", DoNotGenerateAcw=true)]
	public partial class JSONPointer : global::Java.Lang.Object {


		/// <summary>
		/// Cached delegate for the Java-to-managed path of QueryFrom, created lazily by the getter
		/// below.
		/// </summary>
		static Delegate cb_queryFrom_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetQueryFrom_Ljava_lang_Object_Handler ()
		{
			if (cb_queryFrom_Ljava_lang_Object_ == null)
				cb_queryFrom_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_QueryFrom_Ljava_lang_Object_);
			return cb_queryFrom_Ljava_lang_Object_;
		}

		static IntPtr n_QueryFrom_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_document)
		{
			global::Org.Json.JSONPointer __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The document reference is wrapped without taking ownership; a Java null arrives as a
			// null document.
			global::Java.Lang.Object document = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_document, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned as a new local reference owned by the Java caller, or
			// as a null handle when the result is null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.QueryFrom (document));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Peer-member table for the Java class org/json/JSONPointer, used by every constructor and
		/// method call in this class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/json/JSONPointer", typeof (JSONPointer));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Gives the same value as class_ref, read directly from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer owns it.
		/// </summary>
		protected JSONPointer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_toURIFragment;
#pragma warning disable 0169
		static Delegate GetToURIFragmentHandler ()
		{
			if (cb_toURIFragment == null)
				cb_toURIFragment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToURIFragment);
			return cb_toURIFragment;
		}

		static IntPtr n_ToURIFragment (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Json.JSONPointer __this = global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed string result into a new Java string, whose local reference goes
			// back to the Java caller.
			return JNIEnv.NewString (__this.ToURIFragment ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='JSONPointer']/constructor[@name='JSONPointer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe JSONPointer (string pointer) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the pointer text into a Java string for the constructor call. The finally
			// block releases it even if construction throws.
			IntPtr native_pointer = JNIEnv.NewString (pointer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pointer);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pointer);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='JSONPointer']/constructor[@name='JSONPointer' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe JSONPointer (global::System.Collections.Generic.IList<string> refTokens) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed list into a java.util.List local reference, which is freed once
			// construction is done.
			IntPtr native_refTokens = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (refTokens);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_refTokens);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_refTokens);
				// Keeps the managed list reachable until the Java constructor call and the
				// reference cleanup have finished.
				GC.KeepAlive (refTokens);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONPointer']/method[@name='builder' and count(parameter)=0]"
		[Register ("builder", "()Lorg/json/JSONPointer$Builder;", "")]
		public unsafe static global::Org.Json.JSONPointer.Builder InvokeBuilder ()
		{
			try {
				// Static call with no instance. The empty connector in Register means Java calls
				// to builder are not routed to managed code.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("builder.()Lorg/json/JSONPointer$Builder;", null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONPointer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONPointer']/method[@name='queryFrom' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("queryFrom", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetQueryFrom_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Java.Lang.Object QueryFrom (global::Java.Lang.Object document)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null document is sent to Java as a null reference. Otherwise the peer's own
				// handle is passed, and no new reference is created.
				__args [0] = new JniArgumentValue (document == null ? IntPtr.Zero : ((global::Java.Lang.Object) document).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("queryFrom.(Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the document peer alive until the Java call has returned, so its handle
				// stays valid for the whole call.
				GC.KeepAlive (document);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='JSONPointer']/method[@name='toURIFragment' and count(parameter)=0]"
		[Register ("toURIFragment", "()Ljava/lang/String;", "GetToURIFragmentHandler")]
		public virtual unsafe string ToURIFragment ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toURIFragment.()Ljava/lang/String;", this, null);
				// Converts the returned Java string into a managed string and frees the local
				// reference. The result is null if Java returned null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
