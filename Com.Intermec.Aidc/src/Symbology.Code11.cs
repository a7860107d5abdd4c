/*
 * Binds a nested Java type to C#. SetVerifyCheckDigit forwards an int to Java through the
 * JniPeerMembers table in _members. A handler factory and a static n_ callback carry calls that
 * arrive from Java into that same virtual method, so a managed override runs. Nested Fid,
 * LengthMode and VerifyCheckDigit wrappers mirror Java nested classes as constants, and each reads
 * its own _members table. LengthMode and VerifyCheckDigit also have constructors that create a
 * Java inner-class object bound to an outer Code11.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Intermec.Aidc
{
	public partial class Symbology
	{
		public partial class Code11 : global::Java.Lang.Object
		{
			/// <summary>
			/// The runtime finds this factory by the name given in the Register attribute on
			/// SetVerifyCheckDigit. It builds the marshalling delegate on the first call and
			/// returns the cached one after that. The _JniMarshal_PPI_V cast fixes the native
			/// shape: env and object pointers plus one int in, nothing out.
			/// </summary>
			static Delegate GetSetVerifyCheckDigit_IHandler ()
			{
				if (cb_setVerifyCheckDigit_I == null)
					cb_setVerifyCheckDigit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerifyCheckDigit_I);
				return cb_setVerifyCheckDigit_I;
			}

			/// <summary>
			/// DoNotTransfer leaves the JNI reference with the Java caller, so looking up the
			/// managed peer takes no ownership. The call is virtual, so a managed subclass's
			/// override receives p0.
			/// </summary>
			static void n_SetVerifyCheckDigit_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Java.Lang.Object.GetObject<global::Com.Intermec.Aidc.Symbology.Code11> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetVerifyCheckDigit (p0);
			}

			/// <summary>
			/// Calls the Java method named by the id below, passing p0 in a one-slot stack array so
			/// no heap allocation happens per call. InvokeVirtualVoidMethod dispatches virtually,
			/// so a Java-side override is reached.
			/// </summary>
			[global::Android.Runtime.Register ("setVerifyCheckDigit", "(I)V", "GetSetVerifyCheckDigit_IHandler")]
			public virtual unsafe void SetVerifyCheckDigit (int p0)
			{
				// The id joins the Java method name with its JNI signature, where (I)V means one
				// int argument and a void result. Both halves must match the Java declaration, or
				// the method lookup fails when the call is made.
				const string __id = "setVerifyCheckDigit.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Caches JNI class and member lookups for the Java Code11 class; the $ in the JNI name
			/// separates an outer class from its nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code11", typeof (global::Com.Intermec.Aidc.Symbology.Code11));
			[global::Android.Runtime.RegisterAttribute ("com/intermec/aidc/Symbology$Code11$Fid", DoNotGenerateAcw = true)]
			public partial class Fid : global::Java.Lang.Object
			{
				/// <summary>
				/// Each RegisterAttribute ties a C# constant to the Java static field of the given
				/// name. Because they are const, the values are copied into calling code at compile
				/// time, so a changed value reaches callers only when they are rebuilt.
				/// </summary>
				[global::Android.Runtime.RegisterAttribute ("ACTIVATION")]
				public const sbyte Activation = 64;

				[global::Android.Runtime.RegisterAttribute ("CEHCK_DIGIT_TRANSMISSION")]
				public const sbyte CehckDigitTransmission = 84;

				[global::Android.Runtime.RegisterAttribute ("CHECK_DIGIT_VERIFICATION")]
				public const sbyte CheckDigitVerification = 76;

				[global::Android.Runtime.RegisterAttribute ("CODE_MARK")]
				public const sbyte CodeMark = 72;

				[global::Android.Runtime.RegisterAttribute ("LENGTH_1")]
				public const sbyte Length1 = 80;

				[global::Android.Runtime.RegisterAttribute ("LENGTH_2")]
				public const sbyte Length2 = 81;

				[global::Android.Runtime.RegisterAttribute ("LENGTH_3")]
				public const sbyte Length3 = 82;

				[global::Android.Runtime.RegisterAttribute ("LENGTH_MODE")]
				public const sbyte LengthMode = 83;

				/// <summary>
				/// Udsi is the only negative value. sbyte spans -128 to 127, matching Java's signed
				/// byte, and the same eight bits read as an unsigned byte would be 192.
				/// </summary>
				[global::Android.Runtime.RegisterAttribute ("UDSI")]
				public const sbyte Udsi = -64;

				/// <summary>
				/// This nested type declares its own _members, so the name resolves to the Fid
				/// table and this returns the Fid class handle, not the Code11 one.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				protected Fid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code11$Fid", typeof (global::Com.Intermec.Aidc.Symbology.Code11.Fid));
			}

			[global::Android.Runtime.RegisterAttribute ("com/intermec/aidc/Symbology$Code11$LengthMode", DoNotGenerateAcw = true)]
			public partial class LengthMode : global::Java.Lang.Object
			{
				/// <summary>
				/// Values do not follow declaration order: Length1Minimum is 0, Length123Fixed is 1
				/// and Length1MinimumLength2Maximum is 2.
				/// </summary>
				[global::Android.Runtime.RegisterAttribute ("LENGTH_1_2_3_FIXED")]
				public const int Length123Fixed = 1;

				[global::Android.Runtime.RegisterAttribute ("LENGTH_1_MINIMUM")]
				public const int Length1Minimum = 0;

				[global::Android.Runtime.RegisterAttribute ("LENGTH_1_MINIMUM_LENGTH_2_MAXIMUM")]
				public const int Length1MinimumLength2Maximum = 2;

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				protected LengthMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// A Java inner class's constructor takes its enclosing instance as its first
				/// parameter, which is why Code11 appears in the signature. The base call starts
				/// with a zero handle, so no Java object exists until the steps below run.
				/// </summary>
				[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/intermec/aidc/Symbology$Code11;)V", "")]
				public unsafe LengthMode (global::Com.Intermec.Aidc.Symbology.Code11 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// When the runtime type is LengthMode itself, DeclaringType is Code11, so the
					// built string equals the signature in the Register attribute.
					string __signature = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

					// A non-zero handle means a Java object is already attached to this wrapper,
					// so none is created.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (((object) __self) == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						// Passing the runtime type lets a managed subclass be created through its
						// own Java type. SetHandle takes over the returned local reference with
						// TransferLocalRef before FinishCreateInstance completes creation.
						var __r = _members.InstanceMethods.StartCreateInstance (__signature, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__signature, this, __args);
					} finally {
						// Only __self's raw handle went into the argument array. KeepAlive keeps
						// the wrapper reachable until the JNI calls finish, so its Java reference
						// is not released mid-call.
						global::System.GC.KeepAlive (__self);
					}
				}

				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code11$LengthMode", typeof (global::Com.Intermec.Aidc.Symbology.Code11.LengthMode));
			}

			[global::Android.Runtime.RegisterAttribute ("com/intermec/aidc/Symbology$Code11$VerifyCheckDigit", DoNotGenerateAcw = true)]
			public partial class VerifyCheckDigit : global::Java.Lang.Object
			{
				[global::Android.Runtime.RegisterAttribute ("ONE_DIGIT")]
				public const int OneDigit = 1;

				[global::Android.Runtime.RegisterAttribute ("TOW_DIGITS")]
				public const int TowDigits = 2;

				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				protected VerifyCheckDigit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Follows the same steps as the LengthMode constructor: it builds the signature
				/// from the declaring type, skips creation if a handle exists, creates the object
				/// with the outer Code11 as argument, and keeps __self alive throughout.
				/// </summary>
				[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/intermec/aidc/Symbology$Code11;)V", "")]
				public unsafe VerifyCheckDigit (global::Com.Intermec.Aidc.Symbology.Code11 __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					string __signature = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (((object) __self) == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance (__signature, ((object) this).GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (__signature, this, __args);
					} finally {
						global::System.GC.KeepAlive (__self);
					}
				}

				static readonly JniPeerMembers _members = new XAPeerMembers ("com/intermec/aidc/Symbology$Code11$VerifyCheckDigit", typeof (global::Com.Intermec.Aidc.Symbology.Code11.VerifyCheckDigit));
			}
		}
	}
}
