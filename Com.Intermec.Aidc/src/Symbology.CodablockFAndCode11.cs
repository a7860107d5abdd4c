/*
 * Wraps the Java classes Symbology$CodablockF, its nested Fid, and Symbology$Code11 as managed
 * peers whose properties and methods forward each call over JNI to the Java object behind them.
 * Outbound calls go through a static _members cache per class. The cache takes a
 * "javaName.signature" key, resolves the Java method and invokes it with arguments packed in
 * stack-allocated JniArgumentValue slots. Inbound calls run the other way: for a managed subclass
 * that overrides a virtual member, the runtime asks the connector named in that member's Register
 * attribute for a lazily cached delegate to an n_ method, which finds the managed peer and calls
 * the virtual member. Instances come only from existing Java objects, through the protected handle
 * constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc {

	public partial class Symbology : global::Java.Lang.Object {

		public partial class CodablockF : global::Java.Lang.Object {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF.Fid']"
			[Register ("com/intermec/aidc/Symbology$CodablockF$Fid", DoNotGenerateAcw=true)]
			public class Fid : global::Java.Lang.Object {
				/// <summary>
				/// One JniPeerMembers for this Java class, bound by its JNI name to the managed
				/// type Fid; it resolves and caches the Java class reference and the method IDs
				/// that Fid's overrides read.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$CodablockF$Fid", typeof (CodablockF.Fid));

				/// <summary>
				/// Raw JNI handle of the Java Fid class, taken from the shared _members cache
				/// instead of being looked up again on each access.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Hands the base Java.Lang.Object machinery this class's member cache, so calls
				/// made on a Fid instance resolve against the Fid Java class; the two attributes
				/// only hide this plumbing from the debugger and from editor completion.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass and ThresholdType mark where the bound Java class ends and
				/// managed subclassing begins; the base Object compares an instance's runtime type
				/// against them to choose virtual or nonvirtual Java dispatch.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java Fid reference; transfer tells the base class whether it
				/// now owns that JNI reference and must release it, or must take its own. Fid
				/// declares only this constructor, so managed code cannot create a new Java Fid
				/// through it.
				/// </summary>
				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF.Fid']/field[@name='ACTIVATION']"
				[Register ("ACTIVATION")]
				public const sbyte Activation = 65;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF.Fid']/field[@name='CODE_MARK']"
				[Register ("CODE_MARK")]
				public const sbyte CodeMark = 73;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF.Fid']/field[@name='UDSI']"
				[Register ("UDSI")]
				public const sbyte Udsi = -63;

			}

			/// <summary>
			/// Member cache for Symbology$CodablockF, shared by every CodablockF instance; each
			/// property and method of CodablockF looks up its Java method ID here by its
			/// "name.signature" key.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$CodablockF", typeof (CodablockF));

			/// <summary>
			/// Threshold pair for CodablockF, used as for Fid to tell an exact CodablockF from a
			/// managed subclass when picking the dispatch style.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java CodablockF it already holds; ownership of the
			/// handle follows transfer.
			/// </summary>
			protected CodablockF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute of the CodeMark getter. The runtime calls
			/// it while registering a managed subclass that overrides CodeMark; it builds the
			/// delegate to n_GetCodeMark on first use and returns the cached one on every later
			/// call.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				// JNINativeWrapper.CreateDelegate wraps n_GetCodeMark so that a managed exception
				// raised in the callback goes through the Android runtime's exception handling
				// instead of unwinding through the JNI frame. The cast fixes the shape: JNIEnv
				// pointer, Java this, returned jstring handle.
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			/// <summary>
			/// Entry point Java reaches when getCodeMark is called on an object whose managed peer
			/// overrides CodeMark.
			/// </summary>
			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because native__this belongs to the current JNI call; the peer
				// lookup must neither take ownership of it nor delete it.
				global::Com.Intermec.Aidc.Symbology.CodablockF __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.CodablockF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads through the virtual property, so an override runs. The result becomes a
				// new Java string local reference returned to Java, which the JVM frees when the
				// native call returns.
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Setter connector for CodeMark, cached the same way as the getter's, in its own
			/// static slot.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			/// <summary>
			/// Inbound setCodeMark: native_p0 is the Java string argument, copied into a .NET
			/// string without taking ownership, because the caller's frame still owns that
			/// reference.
			/// </summary>
			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.CodablockF __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.CodablockF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigning through the virtual property lets a managed override observe values
				// that Java code sets.
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// String property whose getter and setter each call the Java accessor named in their
			/// Register attribute; no value is kept on the managed side, so every read goes to
			/// Java.
			/// </summary>
			public virtual unsafe string CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					// Key into _members: the Java method name, a dot, then the JNI signature.
					// "()Ljava/lang/String;" means no arguments and a java.lang.String result. A
					// mismatch with the Java class only shows up at run time, when the method ID
					// lookup runs.
					const string __id = "getCodeMark.()Ljava/lang/String;";
			
					// The Java call returns a local reference to the string. TransferLocalRef lets
					// GetString copy it into a .NET string and delete that reference, so repeated
					// reads don't grow the JNI local reference table.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					// Signature "(Ljava/lang/String;)V" means one String argument and a void
					// result.
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// Creates a Java string local reference from value; this setter owns it and
					// must release it.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						// Space for the single argument on the stack, with no heap allocation. The
						// pointer stays valid only until the setter returns, which is after the
						// synchronous Java call has finished.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// A plain CodablockF gets virtual Java dispatch. A managed subclass is
						// dispatched nonvirtually to CodablockF's Java implementation, so a
						// base.CodeMark assignment inside an override does not loop back into that
						// override.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Runs even when the Java call throws, so the string's local reference is
						// released on both paths.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for the isEnabled getter; it caches a delegate typed to return bool, which
			/// JNI carries as a jboolean.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
				return cb_isEnabled;
			}

			/// <summary>
			/// Inbound isEnabled: resolves the peer and returns its virtual IsEnabled, so a managed
			/// override answers Java's query.
			/// </summary>
			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.CodablockF __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.CodablockF> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Only a getter is bound here; the enabled state is changed through SetEnable, not
			/// through this property.
			/// </summary>
			public virtual unsafe bool IsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF']/method[@name='isEnabled' and count(parameter)=0]"
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
			
					// "Z" is the JNI boolean, so the Boolean invoke variant is used and, unlike
					// the string getters, no reference has to be freed.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for getUserDefinedSymbologyId; same lazy caching as the CodeMark
			/// connectors.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.CodablockF __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.CodablockF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Like n_GetCodeMark, this turns the managed string into a fresh Java local
				// reference for the return value.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Setter connector for UserDefinedSymbologyId, cached in its own static slot.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.CodablockF __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.CodablockF> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument is copied without taking ownership; the Java caller still owns
				// native_p0.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same string marshaling as CodeMark: the getter frees its returned local reference
			/// through TransferLocalRef, and the setter deletes the one it creates in a finally
			/// block.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
			
					// Each read crosses into Java and copies the current string; nothing is cached
					// in managed code.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// This local reference belongs to the setter until the finally block deletes
					// it.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// Dispatch style chosen as in the CodeMark setter: virtual for an exact
						// CodablockF, nonvirtual for a managed subclass.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Frees the argument's local reference whether or not the Java call
						// succeeded.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for setEnable(boolean); the delegate's bool parameter matches the JNI "Z"
			/// argument.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			/// <summary>
			/// Inbound setEnable: forwards p0 to the virtual SetEnable, so a managed override also
			/// receives calls that start in Java.
			/// </summary>
			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.CodablockF __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.CodablockF> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.CodablockF']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// "(Z)V": one boolean argument, no return value.
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool is stored directly in the argument slot; no JNI reference is created, so
				// unlike the string setters no try/finally cleanup is needed.
				__args [0] = new JniArgumentValue (p0);
				// Uses the same virtual or nonvirtual choice as the other CodablockF calls, so
				// base.SetEnable from an override reaches the Java method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']"
		[Register ("com/intermec/aidc/Symbology$Code11", DoNotGenerateAcw=true)]
		public partial class Code11 : global::Java.Lang.Object {

			/// <summary>
			/// Raw JNI handle of the Java Code11 class, read from Code11's own _members cache.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Object machinery Code11's member cache, so that calls on a Code11
			/// instance resolve against Symbology$Code11.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold pair for Code11, used to tell an exact Code11 from a managed subclass when
			/// choosing virtual or nonvirtual dispatch.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java Code11 the runtime already holds; transfer decides who releases the
			/// handle.
			/// </summary>
			protected Code11 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Cached callback delegate for the CodeMark getter; it stays null until
			/// GetGetCodeMarkHandler first runs and is then reused. Every cb_ field in Code11
			/// follows this lazy pattern.
			/// </summary>
			static Delegate cb_getCodeMark;
#pragma warning disable 0169
			/// <summary>
			/// Connector the runtime calls, through the getter's Register attribute, when a managed
			/// subclass overrides Code11.CodeMark.
			/// </summary>
			static Delegate GetGetCodeMarkHandler ()
			{
				if (cb_getCodeMark == null)
					cb_getCodeMark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeMark);
				return cb_getCodeMark;
			}

			static IntPtr n_GetCodeMark (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer: the Java this reference belongs to the JNI frame, not to the
				// wrapper.
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned Java string is a new local reference that the JVM frees after this
				// native method returns.
				return JNIEnv.NewString (__this.CodeMark);
			}
#pragma warning restore 0169

			static Delegate cb_setCodeMark_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Setter connector for Code11.CodeMark.
			/// </summary>
			static Delegate GetSetCodeMark_Ljava_lang_String_Handler ()
			{
				if (cb_setCodeMark_Ljava_lang_String_ == null)
					cb_setCodeMark_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeMark_Ljava_lang_String_);
				return cb_setCodeMark_Ljava_lang_String_;
			}

			static void n_SetCodeMark_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java argument into a .NET string and leaves the reference with the
				// caller.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CodeMark = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same round trip as CodablockF.CodeMark, resolved against Code11's member cache.
			/// </summary>
			public virtual unsafe string CodeMark {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='getCodeMark' and count(parameter)=0]"
				[Register ("getCodeMark", "()Ljava/lang/String;", "GetGetCodeMarkHandler")]
				get {
					const string __id = "getCodeMark.()Ljava/lang/String;";
			
					// TransferLocalRef deletes the returned string reference once it has been
					// copied.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='setCodeMark' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setCodeMark", "(Ljava/lang/String;)V", "GetSetCodeMark_Ljava_lang_String_Handler")]
				set {
					const string __id = "setCodeMark.(Ljava/lang/String;)V";
					// Local reference owned by this setter until the finally block releases it.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						// Virtual dispatch for a plain Code11, nonvirtual for a managed subclass,
						// which stops base.CodeMark from re-entering an override.
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Runs on success and on exception alike, so the argument reference never
						// outlives the call.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate cb_isEnabled;
#pragma warning disable 0169
			/// <summary>
			/// Connector for isEnabled on Code11; the delegate returns bool as the JNI jboolean.
			/// </summary>
			static Delegate GetIsEnabledHandler ()
			{
				if (cb_isEnabled == null)
					cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
				return cb_isEnabled;
			}

			static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Returns the virtual property, so an override decides what Java sees.
				return __this.IsEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only binding of isEnabled; enabling goes through SetEnable.
			/// </summary>
			public virtual unsafe bool IsEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='isEnabled' and count(parameter)=0]"
				[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
				get {
					const string __id = "isEnabled.()Z";
			
					// Boolean result, so there is no reference cleanup.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			static Delegate cb_isTransmitCheckDigitEnabled;
#pragma warning disable 0169
			/// <summary>
			/// Connector for isTransmitCheckDigitEnabled, cached like the others.
			/// </summary>
			static Delegate GetIsTransmitCheckDigitEnabledHandler ()
			{
				if (cb_isTransmitCheckDigitEnabled == null)
					cb_isTransmitCheckDigitEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTransmitCheckDigitEnabled);
				return cb_isTransmitCheckDigitEnabled;
			}

			static bool n_IsTransmitCheckDigitEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Reads the virtual IsTransmitCheckDigitEnabled on the peer that Java called into.
				return __this.IsTransmitCheckDigitEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only over the Java isTransmitCheckDigitEnabled; the matching write is the
			/// separate SetTransmitCheckDigitEnable method.
			/// </summary>
			public virtual unsafe bool IsTransmitCheckDigitEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='isTransmitCheckDigitEnabled' and count(parameter)=0]"
				[Register ("isTransmitCheckDigitEnabled", "()Z", "GetIsTransmitCheckDigitEnabledHandler")]
				get {
					const string __id = "isTransmitCheckDigitEnabled.()Z";
			
					// Each read asks Java again; nothing is cached in managed code.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			static Delegate cb_getLength1;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getLength1; the delegate returns an int that JNI carries as jint.
			/// </summary>
			static Delegate GetGetLength1Handler ()
			{
				if (cb_getLength1 == null)
					cb_getLength1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength1);
				return cb_getLength1;
			}

			static int n_GetLength1 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Returns the virtual Length1, so a managed override supplies the value Java
				// receives.
				return __this.Length1;
			}
#pragma warning restore 0169

			static Delegate cb_setLength1_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setLength1(int).
			/// </summary>
			static Delegate GetSetLength1_IHandler ()
			{
				if (cb_setLength1_I == null)
					cb_setLength1_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength1_I);
				return cb_setLength1_I;
			}

			static void n_SetLength1_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Hands Java's int to the virtual setter unchanged.
				__this.Length1 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Int property over getLength1 and setLength1. This wrapper applies no range check, so
			/// the value reaches Java exactly as given.
			/// </summary>
			public virtual unsafe int Length1 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='getLength1' and count(parameter)=0]"
				[Register ("getLength1", "()I", "GetGetLength1Handler")]
				get {
					const string __id = "getLength1.()I";
			
					// "()I": no arguments, int result, read with the Int32 invoke variant.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='setLength1' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength1", "(I)V", "GetSetLength1_IHandler")]
				set {
					const string __id = "setLength1.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// For example, Length1 = 5 stores 5 in the single slot and calls
					// setLength1(5). A later read calls getLength1 again instead of returning a
					// managed copy.
					__args [0] = new JniArgumentValue (value);
					// Dispatch follows the same exact-type versus subclass rule as the other
					// Code11 calls.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_getLength2;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getLength2, mirroring the Length1 connector.
			/// </summary>
			static Delegate GetGetLength2Handler ()
			{
				if (cb_getLength2 == null)
					cb_getLength2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength2);
				return cb_getLength2;
			}

			static int n_GetLength2 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Returns the virtual Length2 to Java.
				return __this.Length2;
			}
#pragma warning restore 0169

			static Delegate cb_setLength2_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setLength2(int).
			/// </summary>
			static Delegate GetSetLength2_IHandler ()
			{
				if (cb_setLength2_I == null)
					cb_setLength2_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength2_I);
				return cb_setLength2_I;
			}

			static void n_SetLength2_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Passes Java's int to the virtual setter.
				__this.Length2 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same int pass-through as Length1, bound to getLength2 and setLength2.
			/// </summary>
			public virtual unsafe int Length2 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='getLength2' and count(parameter)=0]"
				[Register ("getLength2", "()I", "GetGetLength2Handler")]
				get {
					const string __id = "getLength2.()I";
			
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='setLength2' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength2", "(I)V", "GetSetLength2_IHandler")]
				set {
					const string __id = "setLength2.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int goes straight into the argument slot; no conversion or bounds check
					// happens here.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_getLength3;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getLength3.
			/// </summary>
			static Delegate GetGetLength3Handler ()
			{
				if (cb_getLength3 == null)
					cb_getLength3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength3);
				return cb_getLength3;
			}

			static int n_GetLength3 (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Returns the virtual Length3 to Java.
				return __this.Length3;
			}
#pragma warning restore 0169

			static Delegate cb_setLength3_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setLength3(int).
			/// </summary>
			static Delegate GetSetLength3_IHandler ()
			{
				if (cb_setLength3_I == null)
					cb_setLength3_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength3_I);
				return cb_setLength3_I;
			}

			static void n_SetLength3_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Forwards Java's int to the virtual setter.
				__this.Length3 = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same int pass-through as Length1 and Length2, bound to getLength3 and setLength3.
			/// </summary>
			public virtual unsafe int Length3 {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='getLength3' and count(parameter)=0]"
				[Register ("getLength3", "()I", "GetGetLength3Handler")]
				get {
					const string __id = "getLength3.()I";
			
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='setLength3' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setLength3", "(I)V", "GetSetLength3_IHandler")]
				set {
					const string __id = "setLength3.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// One int argument, copied by value into the stack slot.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_getUserDefinedSymbologyId;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getUserDefinedSymbologyId on Code11.
			/// </summary>
			static Delegate GetGetUserDefinedSymbologyIdHandler ()
			{
				if (cb_getUserDefinedSymbologyId == null)
					cb_getUserDefinedSymbologyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserDefinedSymbologyId);
				return cb_getUserDefinedSymbologyId;
			}

			static IntPtr n_GetUserDefinedSymbologyId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed string becomes a new Java local reference for the return value.
				return JNIEnv.NewString (__this.UserDefinedSymbologyId);
			}
#pragma warning restore 0169

			static Delegate cb_setUserDefinedSymbologyId_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Setter connector for Code11.UserDefinedSymbologyId.
			/// </summary>
			static Delegate GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler ()
			{
				if (cb_setUserDefinedSymbologyId_Ljava_lang_String_ == null)
					cb_setUserDefinedSymbologyId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserDefinedSymbologyId_Ljava_lang_String_);
				return cb_setUserDefinedSymbologyId_Ljava_lang_String_;
			}

			static void n_SetUserDefinedSymbologyId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java argument without taking its reference.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UserDefinedSymbologyId = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same string marshaling as CodeMark: the getter frees the returned reference, and the
			/// setter frees the one it creates.
			/// </summary>
			public virtual unsafe string UserDefinedSymbologyId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='getUserDefinedSymbologyId' and count(parameter)=0]"
				[Register ("getUserDefinedSymbologyId", "()Ljava/lang/String;", "GetGetUserDefinedSymbologyIdHandler")]
				get {
					const string __id = "getUserDefinedSymbologyId.()Ljava/lang/String;";
			
					// The copied .NET string is independent of the Java reference, which is
					// deleted here.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='setUserDefinedSymbologyId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setUserDefinedSymbologyId", "(Ljava/lang/String;)V", "GetSetUserDefinedSymbologyId_Ljava_lang_String_Handler")]
				set {
					const string __id = "setUserDefinedSymbologyId.(Ljava/lang/String;)V";
					// Owned local reference, released in the finally block below.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Releases the argument reference even when the Java setter throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate cb_getLengthMode;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getLengthMode; the delegate returns a jint.
			/// </summary>
			static Delegate GetGetLengthModeHandler ()
			{
				if (cb_getLengthMode == null)
					cb_getLengthMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLengthMode);
				return cb_getLengthMode;
			}

			static int n_GetLengthMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calls the virtual GetLengthMode, so an override supplies the value Java
				// receives.
				return __this.GetLengthMode ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='getLengthMode' and count(parameter)=0]"
			[Register ("getLengthMode", "()I", "GetGetLengthModeHandler")]
			public virtual unsafe int GetLengthMode ()
			{
				// Bound as a plain method rather than a property; the matching write is
				// SetLengthMode. The int comes back from Java unchanged.
				const string __id = "getLengthMode.()I";
			
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			static Delegate cb_getVerifyCheckDigit;
#pragma warning disable 0169
			/// <summary>
			/// Connector for getVerifyCheckDigit.
			/// </summary>
			static Delegate GetGetVerifyCheckDigitHandler ()
			{
				if (cb_getVerifyCheckDigit == null)
					cb_getVerifyCheckDigit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVerifyCheckDigit);
				return cb_getVerifyCheckDigit;
			}

			static int n_GetVerifyCheckDigit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Returns the virtual GetVerifyCheckDigit result to Java.
				return __this.GetVerifyCheckDigit ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='getVerifyCheckDigit' and count(parameter)=0]"
			[Register ("getVerifyCheckDigit", "()I", "GetGetVerifyCheckDigitHandler")]
			public virtual unsafe int GetVerifyCheckDigit ()
			{
				// "()I": the Java int is returned as is, with no mapping to a managed enum.
				const string __id = "getVerifyCheckDigit.()I";
			
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			static Delegate cb_setEnable_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setEnable(boolean) on Code11.
			/// </summary>
			static Delegate GetSetEnable_ZHandler ()
			{
				if (cb_setEnable_Z == null)
					cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnable_Z);
				return cb_setEnable_Z;
			}

			static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Forwards Java's boolean to the virtual SetEnable.
				__this.SetEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='setEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
			public virtual unsafe void SetEnable (bool p0)
			{
				// "(Z)V": one boolean argument, no return value.
				const string __id = "setEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool needs no JNI reference, so there is no try/finally here.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate cb_setLengthMode_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setLengthMode(int).
			/// </summary>
			static Delegate GetSetLengthMode_IHandler ()
			{
				if (cb_setLengthMode_I == null)
					cb_setLengthMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLengthMode_I);
				return cb_setLengthMode_I;
			}

			static void n_SetLengthMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Passes Java's int to the virtual SetLengthMode.
				__this.SetLengthMode (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='setLengthMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLengthMode", "(I)V", "GetSetLengthMode_IHandler")]
			public virtual unsafe void SetLengthMode (int p0)
			{
				// One int argument, void result; pairs with GetLengthMode for reading the value
				// back.
				const string __id = "setLengthMode.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The mode value is passed through without validation in this wrapper.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate cb_setTransmitCheckDigitEnable_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for setTransmitCheckDigitEnable(boolean).
			/// </summary>
			static Delegate GetSetTransmitCheckDigitEnable_ZHandler ()
			{
				if (cb_setTransmitCheckDigitEnable_Z == null)
					cb_setTransmitCheckDigitEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTransmitCheckDigitEnable_Z);
				return cb_setTransmitCheckDigitEnable_Z;
			}

			static void n_SetTransmitCheckDigitEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Intermec.Aidc.Symbology.Code11 __this = global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Forwards Java's boolean to the virtual SetTransmitCheckDigitEnable.
				__this.SetTransmitCheckDigitEnable (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.intermec.aidc']/class[@name='Symbology.Code11']/method[@name='setTransmitCheckDigitEnable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTransmitCheckDigitEnable", "(Z)V", "GetSetTransmitCheckDigitEnable_ZHandler")]
			public virtual unsafe void SetTransmitCheckDigitEnable (bool p0)
			{
				// "(Z)V": its state is read back through IsTransmitCheckDigitEnabled.
				const string __id = "setTransmitCheckDigitEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is copied into the single stack slot before the Java call.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate cb_setVerifyCheckDigit_I;
#pragma warning restore 0169
		}
	}
}
