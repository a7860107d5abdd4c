/*
 * Wraps the Java class org.json.Property. Its two static methods convert a java.util.Properties to
 * a JSONObject and back, through JNI. Each converter sends its argument as a Java reference, keeps
 * the managed argument alive for the duration of the call, and wraps the Java result as a managed
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Json {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.json']/class[@name='Property']"
	[global::Android.Runtime.Register ("org/json/Property", DoNotGenerateAcw=true)]
	public class Property : global::Java.Lang.Object {
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/json/Property", typeof (Property));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Property (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='Property']/constructor[@name='Property' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Property () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime attached an existing Java object, so no
			// second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// No constructor arguments, so null is passed. GetType() lets a managed subclass
				// get its own Java peer class.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='Property']/method[@name='toJSONObject' and count(parameter)=1 and parameter[1][@type='java.util.Properties']]"
		[Register ("toJSONObject", "(Ljava/util/Properties;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJSONObject (global::Java.Util.Properties properties)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null properties argument becomes a Java null. A Java null result comes back as
				// null.
				__args [0] = new JniArgumentValue (properties == null ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toJSONObject.(Ljava/util/Properties;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.json']/class[@name='Property']/method[@name='toProperties' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("toProperties", "(Lorg/json/JSONObject;)Ljava/util/Properties;", "")]
		public static unsafe global::Java.Util.Properties ToProperties (global::Org.Json.JSONObject jo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jo == null ? IntPtr.Zero : ((global::Java.Lang.Object) jo).Handle);
				// Inverse of ToJSONObject: the JSONObject's handle goes to Java. KeepAlive in
				// finally stops the wrapper from being collected, and its handle released, before
				// the call returns.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toProperties.(Lorg/json/JSONObject;)Ljava/util/Properties;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Properties> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			GC.KeepAlive (jo);
			}
		}

	}
}
