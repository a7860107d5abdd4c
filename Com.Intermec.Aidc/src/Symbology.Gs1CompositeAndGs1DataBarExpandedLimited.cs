/*
 * Wraps Java classes nested under Symbology as managed peers: managed calls are forwarded over
 * JNI, and Java calls to the registered methods can be routed back into managed overrides.
 * Outgoing calls use each type's static _members table, which finds a Java method by a
 * name-and-signature key and invokes it on the Java object behind Handle. Incoming calls go the
 * other way: the runtime asks a Get...Handler method for a delegate, cached in a static cb_ field,
 * and the n_ method it wraps finds the managed peer and calls its public virtual member. The
 * nested Fid and EAN_UPCCompMsgDecodeType classes mainly hold constants that mirror Java static
 * fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']"
	public partial class Symbology : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']"
		public partial class Gs1Composite : global::Java.Lang.Object {
			/// <summary>
			/// JNI lookup table for the Java class Symbology$Gs1Composite, shared by every
			/// instance. The methods below find their Java method IDs through it, so the class name
			/// string must match the Java class exactly or each call fails at lookup. The static
			/// new modifier hides the same-named member of Java.Lang.Object, so code in this class
			/// binds to its own table.
			/// </summary>
			static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$Gs1Composite", typeof (global::Com.Intermec.Aidc.Symbology.Gs1Composite));

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1Composite$EAN_UPCCompMsgDecodeType", DoNotGenerateAcw=true)]
			public partial class EAN_UPCCompMsgDecodeType : global::Java.Lang.Object {
				/// <summary>
				/// Each Register attribute ties a managed constant to the Java static field named
				/// in it. Because these are C# const values, callers compile them in, and a change
				/// on the Java side is only seen after a rebuild.
				/// </summary>
				[global::Android.Runtime.Register ("ALWAYS_LINKED")]
				public const int AlwaysLinked = 1;

				/// <summary>
				/// Of the three values in this class, 2 is the largest; the other two are 0 and 1.
				/// </summary>
				[global::Android.Runtime.Register ("AUTO_DISCRIMINATE")]
				public const int AutoDiscriminate = 2;

				[global::Android.Runtime.Register ("NEVER_LINKED")]
				public const int NeverLinked = 0;
				/// <summary>
				/// Raw JNI class handle taken from this type's own _members, not the outer class's,
				/// so it points at the nested Java class.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// The $ in the JNI name is the standard separator for a nested Java class; the
				/// string must name exactly the class that the managed type passed beside it wraps.
				/// </summary>
				static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$Gs1Composite$EAN_UPCCompMsgDecodeType", typeof (global::Com.Intermec.Aidc.Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType));

				/// <summary>
				/// Returning this type's own table makes the InstanceMethods calls made on an
				/// instance resolve against this Java class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Handle of the Java class this binding was declared for, taken from the same
				/// table as class_ref.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed type recorded in _members, paired with ThresholdClass so the runtime can
				/// compare it with the instance's actual type.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps a Java object that already exists; transfer says whether this peer takes
				/// over the given reference or leaves it to the caller.
				/// </summary>
				protected EAN_UPCCompMsgDecodeType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType']/constructor[@name='Symbology.Gs1Composite.EAN_UPCCompMsgDecodeType' and count(parameter)=1 and parameter[1][@type='Symbology.Gs1Composite']]"
				[global::Android.Runtime.Register (".ctor", "(Lcom/intermec/aidc/Symbology$Gs1Composite;)V", "")]
				public unsafe EAN_UPCCompMsgDecodeType (global::Com.Intermec.Aidc.Symbology.Gs1Composite __self)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The signature is built at run time from the declaring type, so for the type
					// as declared it reads "(Lcom/intermec/aidc/Symbology$Gs1Composite;)V". The
					// outer instance is the only constructor argument because a non-static Java
					// inner class takes its enclosing object first.
					string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
					// The base call passed IntPtr.Zero, so Handle is zero unless a Java object is
					// already attached; in that case no second Java instance is created.
					if (Handle != IntPtr.Zero)
						return;
					try {
						// One slot on the stack, holding the outer instance; it is freed when the
						// constructor returns, so it must not be kept.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null outer instance is passed to Java as a null reference, not
						// rejected here.
						__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);

						// Creation is split in two. Start makes the Java object for this runtime
						// type and returns a local reference.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
						// SetHandle must run between Start and Finish: it binds the new Java
						// object to this peer and takes over the local reference, so the finish
						// step and any callback during construction find a bound instance.
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						// Completes creation with the same key and arguments as the start call;
						// the order of these three lines cannot change.
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the outer peer reachable until the JNI calls are done, so its Java
						// reference cannot be released while the argument slot still holds its
						// handle.
						GC.KeepAlive (__self);
					}
				}

			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1Composite$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
				/// <summary>
				/// Java bytes are signed, so these constants are typed sbyte, and values outside
				/// 0..127 appear as negative literals cast to sbyte. Like the other constants, they
				/// are compiled into callers.
				/// </summary>
				[global::Android.Runtime.Register ("CC_AB_UDSI")]
				public const sbyte CcAbUdsi = (sbyte) (-64);

				[global::Android.Runtime.Register ("CC_C_UDSI")]
				public const sbyte CcCUdsi = (sbyte) (-63);

				[global::Android.Runtime.Register ("CODE_MARK_CC_AB")]
				public const sbyte CodeMarkCcAb = 72;

				[global::Android.Runtime.Register ("CODE_MARK_CC_C")]
				public const sbyte CodeMarkCcC = 73;

				[global::Android.Runtime.Register ("COMPOSITE_C_ACTIVATION")]
				public const sbyte CompositeCActivation = 65;

				/// <summary>
				/// The managed name follows the Java field name given in the Register attribute,
				/// spelling included, so the binding still matches that field.
				/// </summary>
				[global::Android.Runtime.Register ("CONPOSITE_AB_ACTIVATION")]
				public const sbyte ConpositeAbActivation = 64;

				[global::Android.Runtime.Register ("LINEAR_ONLY_TRANSMISSION_MODE")]
				public const sbyte LinearOnlyTransmissionMode = 68;

				[global::Android.Runtime.Register ("UNCONVENTIONAL")]
				public const sbyte Unconventional = 69;

				[global::Android.Runtime.Register ("UPC_AND_COMPOSITE_MESSAGE_DECODING")]
				public const sbyte UpcAndCompositeMessageDecoding = 94;
				/// <summary>
				/// Handle of the nested Fid Java class, read from Fid's own table, not from
				/// Gs1Composite's.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Lookup table for Symbology$Gs1Composite$Fid; Fid has only constants and the
				/// wrapping constructor, so this table mainly serves the peer overrides below.
				/// </summary>
				static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$Gs1Composite$Fid", typeof (global::Com.Intermec.Aidc.Symbology.Gs1Composite.Fid));

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Fid exposes only this wrapping constructor, so managed code can get a Fid only
				/// from an existing Java object.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='setGS1CompositeCEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setGS1CompositeCEnable", "(Z)V", "GetSetGS1CompositeCEnable_ZHandler")]
			public virtual unsafe void SetGS1CompositeCEnable (bool p0)
			{
				// The key is the Java method name, a dot, and its JNI signature: (Z)V means one
				// boolean in and void back. It must match the Java method exactly, since it is
				// used to find and cache the method ID.
				const string __id = "setGS1CompositeCEnable.(Z)V";
				try {
					// Even one primitive argument goes through a stack-allocated JniArgumentValue
					// array, because that is what InvokeVirtualVoidMethod takes.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The instance is passed in, not its handle, so the invoke layer can choose
					// how to dispatch from the runtime type of this object.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Returns the delegate that Java uses to reach the managed
			/// SetLinearOnlyXmitModeEnable. It is built on the first call and then reused from the
			/// static field, which also keeps it from being collected while native code holds it.
			/// </summary>
			static Delegate GetSetLinearOnlyXmitModeEnable_ZHandler ()
			{
				if (cb_setLinearOnlyXmitModeEnable_Z == null)
					cb_setLinearOnlyXmitModeEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLinearOnlyXmitModeEnable_Z);
				return cb_setLinearOnlyXmitModeEnable_Z;
			}

			/// <summary>
			/// Entry point for calls from Java. jnienv and native__this belong to the JNI caller,
			/// and p0 arrives already converted to bool.
			/// </summary>
			static void n_SetLinearOnlyXmitModeEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// DoNotTransfer because the this reference belongs to the JNI frame; taking
				// ownership would free a reference the caller still owns.
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The call goes through the public virtual method, so a managed subclass override
				// handles calls that start in Java.
				__this.SetLinearOnlyXmitModeEnable (p0);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='setLinearOnlyXmitModeEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setLinearOnlyXmitModeEnable", "(Z)V", "GetSetLinearOnlyXmitModeEnable_ZHandler")]
			public virtual unsafe void SetLinearOnlyXmitModeEnable (bool p0)
			{
				// Same key format as above: method name, dot, then the (Z)V signature for one
				// boolean and no result.
				const string __id = "setLinearOnlyXmitModeEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Same lazy caching as the other handler getters: built on the first call, then
			/// returned from the static field.
			/// </summary>
			static Delegate GetSetUnconventionalGS1CompositeEnable_ZHandler ()
			{
				if (cb_setUnconventionalGS1CompositeEnable_Z == null)
					cb_setUnconventionalGS1CompositeEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUnconventionalGS1CompositeEnable_Z);
				return cb_setUnconventionalGS1CompositeEnable_Z;
			}

			/// <summary>
			/// Finds the managed peer for the Java object and passes the flag to the virtual
			/// setter, so an override receives it.
			/// </summary>
			static void n_SetUnconventionalGS1CompositeEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1Composite __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1Composite> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetUnconventionalGS1CompositeEnable (p0);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1Composite']/method[@name='setUnconventionalGS1CompositeEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setUnconventionalGS1CompositeEnable", "(Z)V", "GetSetUnconventionalGS1CompositeEnable_ZHandler")]
			public virtual unsafe void SetUnconventionalGS1CompositeEnable (bool p0)
			{
				// This key must match the Java method name and signature in the Register attribute
				// just above; a mismatch fails at method lookup.
				const string __id = "setUnconventionalGS1CompositeEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1DataBarExpanded", DoNotGenerateAcw=true)]
		public partial class Gs1DataBarExpanded : global::Java.Lang.Object {
			/// <summary>
			/// Static delegate caches, one per Java-callable member, filled lazily by the
			/// Get...Handler methods; they stay null until Java first asks for that callback.
			/// </summary>
			static Delegate cb_getCodeMark;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_isEnabled;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;

			/// <summary>
			/// JNI class handle for Symbology$Gs1DataBarExpanded, read from this class's own table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Every property and method in this class calls Java through this table, so its class
			/// name must match the Java class exactly.
			/// </summary>
			static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$Gs1DataBarExpanded", typeof (global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded));

			/// <summary>
			/// Returns this class's table so calls made on an instance are resolved against
			/// Gs1DataBarExpanded, not a base class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle for the declared binding type, from the same table as class_ref.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type the table was created for, compared with the instance's runtime type to
			/// decide how to dispatch.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used to wrap an existing Java object; there is no public constructor, so managed
			/// code cannot create one of these directly.
			/// </summary>
			protected Gs1DataBarExpanded (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Builds the Java-to-managed delegate for getCodeMark once and reuses it on later
			/// calls.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Java calls this to read CodeMark; the managed string is turned into a new Java
			/// string whose local reference is handed back to the caller.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual CodeMark property, so a managed override supplies the
				// value Java sees.
				return JNIEnv.NewString (__this.CodeMark);
			}

			/// <summary>
			/// Same lazy pattern, for the setter callback.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// native_p0 is a Java string reference owned by the caller, so it is only read here,
			/// never freed.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer copies the text and leaves the caller's reference alone.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']/method[@name='getCodeMark' and count(parameter)=0]"
			public virtual unsafe string CodeMark {
				// The connector name in this attribute names the handler getter above that Java
				// uses to call back into this getter.
				[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					try {
						// The invoke result is a local reference; TransferLocalRef makes GetString
						// release it after copying, so repeated reads do not fill the local
						// reference table.
						return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// Key for the Java setter: one java.lang.String parameter and a void result.
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// A new local reference is created for the value before the try, so the
					// finally block always has a reference to release.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						// The string travels as an object reference in the single argument slot.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Releasing the local reference in finally runs even if the Java call
						// throws; without it, each call would hold a JNI local reference until the
						// thread returns to Java.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Lazily builds and caches the callback delegate for isEnabled.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Java-side entry for isEnabled; the bool it returns goes back to Java as the boolean
			/// result.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the virtual property, so a managed override controls what Java sees.
				return __this.IsEnabled;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					try {
						// No arguments, so null is passed instead of an argument array; the
						// boolean comes back directly, with no reference to free.
						return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					} finally {
					}
				}
			}

			/// <summary>
			/// Same lazy caching of the callback delegate, for the UDSI getter.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed value is returned to Java as a new local Java string.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			/// <summary>
			/// Callback delegate for the UDSI setter, built on the first request.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Incoming Java string reference; read only, since the caller owns it.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigning the property runs its setter, so an override sees the value Java
				// passed.
				__this.UserDefinedSymbologyId = p0;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
			public virtual unsafe string UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					try {
						// Same ownership rule as CodeMark: the returned local reference is
						// released once its text is copied.
						return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// Created before the try so the finally block can always delete it.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Frees the argument reference whether the Java call succeeds or throws.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Lazily built delegate that lets Java reach SetEnable.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Entry point for Java calls to setEnable; p0 has already been converted from a JNI
			/// boolean.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Dispatches through the virtual method, so an override handles calls that start
				// in Java.
				__this.SetEnable (p0);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// Method key: name setEnable and signature (Z)V, one boolean and no result.
				const string __id = "setEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The flag is sent to the Java setEnable; this wrapper does not keep a copy,
					// so IsEnabled reads back whatever Java reports.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarExpanded.Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1DataBarExpanded$Fid", DoNotGenerateAcw=true)]
			public partial class Fid : global::Java.Lang.Object {
				/// <summary>
				/// Constants mirrored from Java byte fields of Symbology$Gs1DataBarExpanded$Fid.
				/// The const CodeMark here lives in the nested class, so it does not clash with the
				/// outer CodeMark property.
				/// </summary>
				[global::Android.Runtime.Register ("ACTIVATION")]
				public const sbyte Activation = 66;

				[global::Android.Runtime.Register ("CODE_MARK")]
				public const sbyte CodeMark = 74;

				/// <summary>
				/// A negative literal, because Java bytes are signed and these are typed sbyte.
				/// </summary>
				[global::Android.Runtime.Register ("UDSI")]
				public const sbyte Udsi = (sbyte) (-62);
				/// <summary>
				/// Class handle for the nested Fid, separate from the outer class's handle.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Lookup table for Symbology$Gs1DataBarExpanded$Fid, used by the peer overrides
				/// that follow.
				/// </summary>
				static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/intermec/aidc/Symbology$Gs1DataBarExpanded$Fid", typeof (global::Com.Intermec.Aidc.Symbology.Gs1DataBarExpanded.Fid));

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java Fid object; it is the only constructor.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Gs1DataBarLimited", DoNotGenerateAcw=true)]
		public partial class Gs1DataBarLimited : global::Java.Lang.Object {
			/// <summary>
			/// Delegate caches for this class's callbacks, separate from Gs1DataBarExpanded's
			/// because each nested class has its own static fields.
			/// </summary>
			static Delegate cb_getCodeMark;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_isEnabled;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;

			/// <summary>
			/// Handle of Symbology$Gs1DataBarLimited, from this class's _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns this class's table so instance calls resolve against Gs1DataBarLimited.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; ownership of the reference follows transfer.
			/// </summary>
			protected Gs1DataBarLimited (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Same lazy delegate caching as in Gs1DataBarExpanded, but with this class's own
			/// field.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local Java string made from the virtual CodeMark, so an override
				// decides what Java sees.
				return JNIEnv.NewString (__this.CodeMark);
			}

			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the caller-owned string without taking ownership of it.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited']/method[@name='getCodeMark' and count(parameter)=0]"
			public virtual unsafe string CodeMark {
				[global::Android.Runtime.Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
					try {
						// The local reference returned by Java is freed once its text is copied.
						return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// The local reference is created before the try so finally can release it.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Released on every path, so repeated sets do not pile up local
						// references.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Bridges Java's isEnabled into the virtual IsEnabled property of the managed peer.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
					try {
						// Boolean call with no arguments; nothing needs freeing afterwards.
						return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					} finally {
					}
				}
			}

			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed UDSI is handed to Java as a new local string reference.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Goes through the property setter, so an override receives the value sent from
				// Java.
				__this.UserDefinedSymbologyId = p0;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
			public virtual unsafe string UserDefinedSymbologyId {
				[global::Android.Runtime.Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
					try {
						// Copies the returned Java string and releases its local reference in one
						// step.
						return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// Converted before the try so the finally block can always delete it.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Frees the argument even if the Java call throws.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Gs1DataBarLimited> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Java's setEnable calls reach the virtual SetEnable, so a managed override runs.
				__this.SetEnable (p0);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Gs1DataBarLimited']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				const string __id = "setEnable.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// Sends the flag to Java's setEnable through this class's own method table.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

		}
	}
}
