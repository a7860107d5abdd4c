/*
 * Wraps the Java JSONStringer, a subtype of JSONWriter, giving it its own peer-member table and a
 * no-argument constructor. Any other members come from the JSONWriter binding it extends.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.json']/class[@name='JSONStringer']"
	[global::Android.Runtime.Register ("org/json/JSONStringer", DoNotGenerateAcw=true)]
	public class JSONStringer : global::Org.Json.JSONWriter {


		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/json/JSONStringer", typeof (JSONStringer));

		/// <summary>
		/// new hides JSONWriter's class_ref, so lookups in this class use the JSONStringer Java
		/// class.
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

		protected JSONStringer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.json']/class[@name='JSONStringer']/constructor[@name='JSONStringer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public JSONStringer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass instantiate its own Java-side class. No
				// arguments are passed because the signature is ()V.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
