#pragma warning disable CS0108
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json {

	/// <summary>
	/// <para>The XMLTokener extends the JSONTokener to provide additional methods for the parsing of XML texts. </para>
	/// </summary>
	/// <java-name>
	/// org/json/XMLTokener
	/// </java-name>
	[global::Android.Runtime.Register ("org/json/XMLTokener", DoNotGenerateAcw=true)]
	public class XMLTokener : global::Org.Json.JSONTokener {
		/// <summary>
		/// Each callback delegate is created on first request and then kept in a static field, so
		/// the same instance is reused and stays reachable while Java holds the native
		/// registration.
		/// </summary>
		private static global::System.Delegate cb_nextCDATA;
		private static global::System.Delegate cb_nextContent;
		private static global::System.Delegate cb_nextEntity_C;
		private static global::System.Delegate cb_nextMeta;
		private static global::System.Delegate cb_nextToken;
		/// <java-name>
		/// entity
		/// </java-name>
		[global::Android.Runtime.Register ("entity")]
		public static global::System.Collections.IDictionary Entity {
			get {
				// Each read fetches the static Java HashMap again and wraps it in a new
				// dictionary, which takes over the local reference returned by the field read.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.StaticFields.GetObjectValue ("entity.Ljava/util/HashMap;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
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
		protected XMLTokener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe XMLTokener (string s) : base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime activates this peer from the Java side, and
			// a second Java instance must not be created then.
			if (Handle != IntPtr.Zero)
				return;

			// This local reference is released in the finally block whether or not construction
			// throws.
			IntPtr native_s = Android.Runtime.JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				// The runtime type is passed so that a managed subclass is created under its own
				// Java class rather than org/json/XMLTokener.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				// The handle must be bound before FinishCreateInstance runs, because that step
				// calls the Java constructor on the instance created here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_s);
			}
		}
		static global::System.Delegate GetNextCDATAHandler ()
		{
			if (cb_nextCDATA == null)
				cb_nextCDATA = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NextCDATA);
			return cb_nextCDATA;
		}

		static IntPtr n_NextCDATA (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling JNI frame and
			// must not be deleted by the wrapper.
			global::Org.Json.XMLTokener __this = global::Java.Lang.Object.GetObject<global::Org.Json.XMLTokener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The result goes back to Java as a new local reference, which the JVM releases when
			// the native call returns.
			return global::Android.Runtime.JNIEnv.NewString (__this.NextCDATA ());
		}
		/// <summary>
		/// <para>Get the text in the CDATA block. </para>
		/// </summary>
		/// <returns>
		/// <para>The string up to the <c> ]]&gt;</c> . @ </para>
		/// </returns>
		/// <java-name>
		/// nextCDATA
		/// </java-name>
		[global::Android.Runtime.Register ("nextCDATA", "()Ljava/lang/String;", "GetNextCDATAHandler")]
		public virtual unsafe string NextCDATA ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextCDATA.()Ljava/lang/String;", this, null);
				// TransferLocalRef frees the returned local reference once it has been copied into
				// a managed string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		static global::System.Delegate GetNextContentHandler ()
		{
			if (cb_nextContent == null)
				cb_nextContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NextContent);
			return cb_nextContent;
		}

		static IntPtr n_NextContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Json.XMLTokener __this = global::Java.Lang.Object.GetObject<global::Org.Json.XMLTokener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NextContent ());
		}
		/// <summary>
		/// <para>Returns the next XML text (up to the next '&lt;') or a Long, Boolean, or null if appropiate.</para>
		/// </summary>
		/// <returns>
		/// <para>Long, Boolean, or String or null if appropiete. @</para>
		/// </returns>
		/// <java-name>
		/// nextContent
		/// </java-name>
		[global::Android.Runtime.Register ("nextContent", "()Ljava/lang/Object;", "GetNextContentHandler")]
		public virtual unsafe global::Java.Lang.Object NextContent ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextContent.()Ljava/lang/Object;", this, null);
				// The returned object can be a Long, Boolean, String or null, so callers must
				// check its runtime type before casting.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		static global::System.Delegate GetNextEntity_CHandler ()
		{
			if (cb_nextEntity_C == null)
				cb_nextEntity_C = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, char, IntPtr>) n_NextEntity_C);
			return cb_nextEntity_C;
		}

		static IntPtr n_NextEntity_C (IntPtr jnienv, IntPtr native__this, char ampersand)
		{
			global::Org.Json.XMLTokener __this = global::Java.Lang.Object.GetObject<global::Org.Json.XMLTokener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NextEntity (ampersand));
		}
		/// <summary>
		/// <para>Returns the next entity.</para>
		/// </summary>
		/// <param name="ampersand">A '&amp;' character has already been read.</param>
		/// <returns>
		/// <para>The string up to the semicolon. @</para>
		/// </returns>
		/// <java-name>
		/// nextEntity
		/// </java-name>
		[global::Android.Runtime.Register ("nextEntity", "(C)Ljava/lang/Object;", "GetNextEntity_CHandler")]
		public virtual unsafe global::Java.Lang.Object NextEntity (char ampersand)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The char is passed as one UTF-16 code unit, which matches Java's 16-bit char.
				__args [0] = new JniArgumentValue (ampersand);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextEntity.(C)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		static global::System.Delegate GetNextMetaHandler ()
		{
			if (cb_nextMeta == null)
				cb_nextMeta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NextMeta);
			return cb_nextMeta;
		}

		static IntPtr n_NextMeta (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Json.XMLTokener __this = global::Java.Lang.Object.GetObject<global::Org.Json.XMLTokener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NextMeta ());
		}
		/// <summary>
		/// <para>Returns the next XML meta token. This is used for skipping over &lt;!...&gt; and &lt;?...?&gt; structures. </para>
		/// </summary>
		/// <returns>
		/// <para>Syntax characters (&lt;&gt;/=!?) are returned as Character, and strings and names are returned as Boolean. We don't care what the values actually are. @</para>
		/// </returns>
		/// <java-name>
		/// nextMeta
		/// </java-name>
		[global::Android.Runtime.Register ("nextMeta", "()Ljava/lang/Object;", "GetNextMetaHandler")]
		public virtual unsafe global::Java.Lang.Object NextMeta ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextMeta.()Ljava/lang/Object;", this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		static global::System.Delegate GetNextTokenHandler ()
		{
			if (cb_nextToken == null)
				cb_nextToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NextToken);
			return cb_nextToken;
		}

		static IntPtr n_NextToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Json.XMLTokener __this = global::Java.Lang.Object.GetObject<global::Org.Json.XMLTokener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NextToken ());
		}
		/// <summary>
		/// <para>Returns the next XML token, one of &lt;/&gt;,,, &lt;?, or content.</para>
		/// </summary>
		/// <returns>
		/// <para>A character, or a string, or a Boolean, or null. @</para>
		/// </returns>
		/// <java-name>
		/// nextToken
		/// </java-name>
		[global::Android.Runtime.Register ("nextToken", "()Ljava/lang/Object;", "GetNextTokenHandler")]
		public virtual unsafe global::Java.Lang.Object NextToken ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("nextToken.()Ljava/lang/Object;", this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The Java class name here must match the Register attribute on this type, or member
		/// lookups fail at run time.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/json/XMLTokener", typeof (XMLTokener));
	}
}
