/*
 * Exposes a Java barcode-symbology settings API to C# through JNI. Code93 and Datamatrix wrap Java
 * objects, and each of their public properties or methods forwards to the Java method named in its
 * id string. The nested Fid and LengthMode types carry their Java classes' constant fields as C#
 * constants. Outgoing calls go through the static JniPeerMembers cache each type keeps. Calls
 * coming back from Java go through a Get...Handler that lazily builds and caches a delegate to a
 * static n_ method, which finds the managed peer and invokes the virtual member so a C# override
 * runs.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology']"
	public partial class Symbology : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Code93", DoNotGenerateAcw=true)]
		public partial class Code93 : global::Java.Lang.Object {
			/// <summary>
			/// Per-type cache of the Java class looked up by this JNI name and of the method IDs
			/// found from the "name.signature" keys used below; every outgoing Code93 call goes
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code93", typeof (Code93));

			/// <summary>
			/// Returns the delegate bound to Java's setUserDefinedSymbologyId when a managed
			/// subclass overrides the setter; the Register attribute on the setter names this
			/// method as its handler.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				// Built on first request and kept in a static field, so later requests reuse the
				// same delegate and it stays reachable while native code may call it.
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point Java invokes with the raw JNI environment, the handle of the Java object
			/// and the handle of its string argument.
			/// </summary>
			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer because the handle belongs to the calling Java frame; the lookup
				// must neither take it over nor release it.
				global::Com.Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string and leaves the argument's local
				// reference for the JNI frame to free.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual property, so an override in a managed subclass is what
				// runs rather than a direct call back into Java.
				__this.UserDefinedSymbologyId = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
			public virtual unsafe string UserDefinedSymbologyId {
				// Ties the getter to Java's getUserDefinedSymbologyId with signature
				// ()Ljava/lang/String; and names the handler used when a subclass overrides it.
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					// The Java call hands back a local reference; TransferLocalRef lets GetString
					// delete it after copying, so repeated reads do not pile up local references.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// Makes a Java string as a local reference that this setter owns and must
					// delete.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						// One stack slot for the single argument; it lives only for this call, so
						// nothing has to be freed.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						// The key is the Java method name, a dot, then its JNI signature;
						// (Ljava/lang/String;)V means one String parameter and a void result.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Runs even when the Java call throws, so the string reference made above
						// is released on every path.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Handler for Java's getLengthMode, using the same lazy, cached delegate scheme as the
			/// setter handler above.
			/// </summary>
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthMode);
				return cb_getLengthMode;
			}

			/// <summary>
			/// Java receives whatever int the managed GetLengthMode returns, including a value from
			/// a subclass override.
			/// </summary>
			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Virtual call, so an overriding managed class supplies the result.
				return __this.GetLengthMode ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93']/method[@name='getLengthMode' and count(parameter)=0]"
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getLengthMode.()I", this, null);
			}

			/// <summary>
			/// Handler for setEnable, requested only when a managed subclass overrides SetEnable.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// The boolean arrives already converted from JNI, so it goes straight to the managed
			/// method.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// A const id means the member cache is hit with the identical key on every call.
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Wraps the bool as the single JNI boolean argument that the (Z)V signature
				// expects.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setLengthMode, used when a managed subclass overrides SetLengthMode.
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			/// <summary>
			/// Java passes the int unchanged; the managed SetLengthMode, or its override, decides
			/// what to do with it.
			/// </summary>
			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code93 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetLengthMode (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				// (I)V is one int parameter and a void result; no range check is made here, so any
				// int reaches Java as given.
				const string __id = "setLengthMode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Stores the int as a JNI int argument in the single stack slot.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Code93$Fid", DoNotGenerateAcw=true)]
			public class Fid : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$Fid']/field[@name='LENGTH_1']"
				[Register ("LENGTH_1")]
				public const sbyte Length1 = 80;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$Fid']/field[@name='LENGTH_2']"
				[Register ("LENGTH_2")]
				public const sbyte Length2 = 81;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$Fid']/field[@name='LENGTH_3']"
				[Register ("LENGTH_3")]
				public const sbyte Length3 = 82;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$Fid']/field[@name='LENGTH_MODE']"
				[Register ("LENGTH_MODE")]
				public const sbyte LengthMode = 83;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = unchecked ((sbyte) -64);

				/// <summary>
				/// Member cache for Fid. Fid declares no methods, so the cache only supplies the
				/// class lookup behind class_ref and the overrides below. The constants above are
				/// C# const copies of the Java fields named in their Register attributes, so
				/// callers read them without JNI and have the values compiled in; Udsi holds -64
				/// because a Java byte is signed.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code93$Fid", typeof (Fid));

				/// <summary>
				/// JNI handle of Fid's Java class, for code in this assembly that needs the class
				/// reference itself.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Hidden from the debugger and editor; tells the Java.Lang.Object base which
				/// member cache belongs to this type.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Reports to the base type the same Java class handle that class_ref returns.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Reports the managed type registered in the cache, which is Fid as passed to the
				/// XAPeerMembers constructor above.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java Fid object; transfer says whether this wrapper takes over
				/// the given reference. There is no public constructor.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$LengthMode']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Code93$LengthMode", DoNotGenerateAcw=true)]
			public class LengthMode : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$LengthMode']/field[@name='LENGTH_1_2_3_FIXED']"
				[Register ("LENGTH_1_2_3_FIXED")]
				public const int Length123Fixed = 1;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$LengthMode']/field[@name='LENGTH_1_MINIMUM']"
				[Register ("LENGTH_1_MINIMUM")]
				public const int Length1Minimum = 0;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$LengthMode']/field[@name='LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM']"
				[Register ("LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM")]
				public const int Length1MinimumLength2Maximum = 2;

				/// <summary>
				/// Member cache for LengthMode; besides the class lookup, it resolves the
				/// constructor used below. The three constants are int copies of the Java fields,
				/// of the same type as SetLengthMode's parameter, and are compiled into every
				/// caller.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code93$LengthMode", typeof (LengthMode));

				/// <summary>
				/// JNI handle of LengthMode's Java class.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base type this class's member cache.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Same Java class handle as class_ref.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// The managed type recorded in the cache, LengthMode.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used to wrap an existing Java LengthMode object; the empty body means no Java
				/// constructor runs.
				/// </summary>
				protected LengthMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Code93$LengthMode']/constructor[@name='Symbology$Code93$LengthMode' and count(parameter)=1 and parameter[1][@type='com.intermec.aidc.Symbology.Code93']]"
				[Register (".ctor", "(Lcom/intermec/aidc/Symbology$Code93;)V", "")]
				public unsafe LengthMode (global::Com.Intermec.Aidc.Symbology.Code93 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Builds the constructor signature from the enclosing type. For a LengthMode,
					// DeclaringType is Code93, whose registered JNI name is
					// com/intermec/aidc/Symbology$Code93, giving
					// (Lcom/intermec/aidc/Symbology$Code93;)V: a constructor that takes the outer
					// Code93 instance.
					string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

					// The base constructor was given a zero handle; a nonzero handle here means a
					// Java object is already attached to this instance, so no second one is
					// created.
					if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Sends the outer Code93's Java handle as the only argument; a null outer
						// object becomes a null JNI reference.
						__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// Starts creation of the Java object, passing this instance's runtime type
						// along with the signature and argument.
						var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
						// Attaches the new object to this wrapper; TransferLocalRef hands over the
						// local reference so the wrapper keeps its own and the local one is
						// released.
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						// Runs after SetHandle, so the wrapper already holds the Java object's
						// handle when construction completes.
						_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					} finally {
						// Keeps the outer Code93 reachable until its handle has been used by the
						// Java call, so it cannot be collected partway through.
						GC.KeepAlive (__self);
					}
				}
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']"
		[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Datamatrix", DoNotGenerateAcw=true)]
		public class Datamatrix : global::Java.Lang.Object {
			/// <summary>
			/// Delegate caches, one per Java method a managed subclass may override; each is filled
			/// on first request by its Get...Handler below and then reused.
			/// </summary>
			static Delegate cb_getCodeMark;
			static Delegate cb_setCodeMark_Ljava_lang_String_;
			static Delegate cb_isEnabled;
			static Delegate cb_isMirroredLabelsEnabled;
			static Delegate cb_isStructuredAppendEnabled;
			static Delegate cb_isStructuredAppendHeaderTransmissionEnabled;
			static Delegate cb_getUserDefinedSymbologyId;
			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			static Delegate cb_setEnable_Z;
			static Delegate cb_setMirroredLabelsEnable_Z;
			static Delegate cb_setStructuredAppendEnable_Z;
			static Delegate cb_setStructuredAppendHeaderTransmissionEnable_Z;
			/// <summary>
			/// Member cache shared by every outgoing Datamatrix call below; the keys must match the
			/// Java method names and signatures exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Datamatrix", typeof (Datamatrix));

			/// <summary>
			/// JNI handle of Datamatrix's Java class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base type this class's member cache.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Same Java class handle as class_ref.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type recorded in the cache, Datamatrix.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Datamatrix object; transfer decides whether the given
			/// reference is taken over. There is no public constructor.
			/// </summary>
			protected Datamatrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Handler for getCodeMark; the delegate built here wraps n_GetCodeMark.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Unlike the setter callbacks, this one returns a value to Java, so it must hand back
			/// a JNI string handle rather than a managed string.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString makes a new local reference that is returned to the Java caller.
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
				// Finds the managed peer without taking over the handle Java passed in.
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the incoming Java string; its reference stays owned by the calling frame.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='getCodeMark' and count(parameter)=0]"
			public virtual unsafe string CodeMark {
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// Same pattern as Code93's string getter: the local reference returned by Java
					// is copied and then deleted by TransferLocalRef.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeMark.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// New local string reference, released in the finally block below.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCodeMark.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Frees the argument reference whether or not setCodeMark throws.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Handler for isEnabled. Reading and writing use separate Java methods, so IsEnabled
			/// has no setter and writes go through SetEnable.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
				return cb_isEnabled;
			}

			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Virtual read, so a subclass override supplies the answer Java receives.
				return __this.IsEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='isEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsEnabled {
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					// ()Z is no arguments and a boolean result.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isMirroredLabelsEnabled.
			/// </summary>
			static Delegate GetIsMirroredLabelsEnabledHandler ()
			{
				if (cb_isMirroredLabelsEnabled == null)
					cb_isMirroredLabelsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMirroredLabelsEnabled);
				return cb_isMirroredLabelsEnabled;
			}

			static bool n_IsMirroredLabelsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the managed, possibly overridden, value to Java.
				return __this.IsMirroredLabelsEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='isMirroredLabelsEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsMirroredLabelsEnabled {
				[Register ("isMirroredLabelsEnabled", "()Z", "GetIsMirroredLabelsEnabledHandler")]
				get {
					// Reads the Java flag; it is changed through SetMirroredLabelsEnable.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isMirroredLabelsEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isStructuredAppendEnabled.
			/// </summary>
			static Delegate GetIsStructuredAppendEnabledHandler ()
			{
				if (cb_isStructuredAppendEnabled == null)
					cb_isStructuredAppendEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStructuredAppendEnabled);
				return cb_isStructuredAppendEnabled;
			}

			static bool n_IsStructuredAppendEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsStructuredAppendEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='isStructuredAppendEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsStructuredAppendEnabled {
				[Register ("isStructuredAppendEnabled", "()Z", "GetIsStructuredAppendEnabledHandler")]
				get {
					// Reads the Java flag; it is changed through SetStructuredAppendEnable.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStructuredAppendEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for isStructuredAppendHeaderTransmissionEnabled.
			/// </summary>
			static Delegate GetIsStructuredAppendHeaderTransmissionEnabledHandler ()
			{
				if (cb_isStructuredAppendHeaderTransmissionEnabled == null)
					cb_isStructuredAppendHeaderTransmissionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStructuredAppendHeaderTransmissionEnabled);
				return cb_isStructuredAppendHeaderTransmissionEnabled;
			}

			static bool n_IsStructuredAppendHeaderTransmissionEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsStructuredAppendHeaderTransmissionEnabled;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='isStructuredAppendHeaderTransmissionEnabled' and count(parameter)=0]"
			public virtual unsafe bool IsStructuredAppendHeaderTransmissionEnabled {
				[Register ("isStructuredAppendHeaderTransmissionEnabled", "()Z", "GetIsStructuredAppendHeaderTransmissionEnabledHandler")]
				get {
					// Reads the Java flag; it is changed through
					// SetStructuredAppendHeaderTransmissionEnable.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStructuredAppendHeaderTransmissionEnabled.()Z", this, null);
				}
			}

			/// <summary>
			/// Handler for Datamatrix's getUserDefinedSymbologyId, used when a subclass overrides
			/// the getter.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Turns the managed result into a new Java string handle for the caller.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}

			/// <summary>
			/// Handler for Datamatrix's setUserDefinedSymbologyId.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Virtual property set, so a subclass override runs.
				__this.UserDefinedSymbologyId = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
			public virtual unsafe string UserDefinedSymbologyId {
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					// Copies the returned Java string and deletes its local reference.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserDefinedSymbologyId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					// Local Java string for the argument, deleted in the finally block.
					IntPtr native_p0 = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_p0);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserDefinedSymbologyId.(Ljava/lang/String;)V", this, __args);
					} finally {
						// Released on every path, including when the Java call throws.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Handler for Datamatrix.setEnable, cached in this class's own delegate field.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual managed method so an override takes effect.
				__this.SetEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// (Z)V: one boolean argument, no result.
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setMirroredLabelsEnable.
			/// </summary>
			static Delegate GetSetMirroredLabelsEnable_ZHandler ()
			{
				if (cb_setMirroredLabelsEnable_Z == null)
					cb_setMirroredLabelsEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMirroredLabelsEnable_Z);
				return cb_setMirroredLabelsEnable_Z;
			}

			static void n_SetMirroredLabelsEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetMirroredLabelsEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='setMirroredLabelsEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMirroredLabelsEnable", "(Z)V", "GetSetMirroredLabelsEnable_ZHandler")]
			public virtual unsafe void SetMirroredLabelsEnable (bool p0)
			{
				// One boolean argument; the value is passed through unchanged.
				const string __id = "setMirroredLabelsEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setStructuredAppendEnable.
			/// </summary>
			static Delegate GetSetStructuredAppendEnable_ZHandler ()
			{
				if (cb_setStructuredAppendEnable_Z == null)
					cb_setStructuredAppendEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStructuredAppendEnable_Z);
				return cb_setStructuredAppendEnable_Z;
			}

			static void n_SetStructuredAppendEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetStructuredAppendEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='setStructuredAppendEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStructuredAppendEnable", "(Z)V", "GetSetStructuredAppendEnable_ZHandler")]
			public virtual unsafe void SetStructuredAppendEnable (bool p0)
			{
				// One boolean argument; the value is passed through unchanged.
				const string __id = "setStructuredAppendEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Handler for setStructuredAppendHeaderTransmissionEnable.
			/// </summary>
			static Delegate GetSetStructuredAppendHeaderTransmissionEnable_ZHandler ()
			{
				if (cb_setStructuredAppendHeaderTransmissionEnable_Z == null)
					cb_setStructuredAppendHeaderTransmissionEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetStructuredAppendHeaderTransmissionEnable_Z);
				return cb_setStructuredAppendHeaderTransmissionEnable_Z;
			}

			static void n_SetStructuredAppendHeaderTransmissionEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Datamatrix __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetStructuredAppendHeaderTransmissionEnable (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix']/method[@name='setStructuredAppendHeaderTransmissionEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStructuredAppendHeaderTransmissionEnable", "(Z)V", "GetSetStructuredAppendHeaderTransmissionEnable_ZHandler")]
			public virtual unsafe void SetStructuredAppendHeaderTransmissionEnable (bool p0)
			{
				// One boolean argument; the value is passed through unchanged.
				const string __id = "setStructuredAppendHeaderTransmissionEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Void call; a Java exception surfaces from here as a managed exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix$Fid']"
			[global::Android.Runtime.Register ("com/intermec/aidc/Symbology$Datamatrix$Fid", DoNotGenerateAcw=true)]
			public class Fid : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix$Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = 64;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix$Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 72;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix$Fid']/field[@name='MIRRORED_LABELS']"
				[Register ("MIRRORED_LABELS")]
				public const sbyte MirroredLabels = 67;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix$Fid']/field[@name='STRUCTURED_APPEND']"
				[Register ("STRUCTURED_APPEND")]
				public const sbyte StructuredAppend = 69;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix$Fid']/field[@name='STRUCTURED_APPEND_HEADER_TRANSMISSION']"
				[Register ("STRUCTURED_APPEND_HEADER_TRANSMISSION")]
				public const sbyte StructuredAppendHeaderTransmission = 69;
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology$Datamatrix$Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = unchecked ((sbyte) -64);

				/// <summary>
				/// Member cache for Datamatrix's Fid. As with Code93's Fid, its constants are sbyte
				/// copies of Java byte fields, and Udsi is stored as -64.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Datamatrix$Fid", typeof (Fid));

				/// <summary>
				/// JNI handle of this Fid's Java class.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base type this Fid's member cache.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Same class handle that class_ref returns.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// The managed type recorded in the cache, this nested Fid.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java object; transfer decides whether the given reference is
				/// taken over. There is no public constructor.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}
		}
	}
}
